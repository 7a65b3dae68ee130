/*
 * Reads a feed like the other readers but collects only titles, left unchanged, and links. The
 * third list returned is always empty because no dates are gathered.
 */
using System;
using System.Net;
using HtmlAgilityPack;
using System.Xml;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Collections;
using System.IO;

namespace np4
{
	public class RssReader_reuters
	{static WebClient wb;
	static JsonTextReader reader;
		public static ArrayList Read(string url)
		{
			try
			{
				ArrayList id = new ArrayList();
				ArrayList t = new ArrayList();
				ArrayList dt = new ArrayList();
				ArrayList l = new ArrayList();
				WebResponse response = WebRequest.Create(url).GetResponse();
				if (response == null)
				{
					return null;
				}
				StreamReader sr = new StreamReader(response.GetResponseStream());
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				string str;
				// The body is read into a string inside the using block, so the response is
				// disposed before parsing starts.
				using (response)
					str = sr.ReadToEnd();
				doc.LoadXml(str);
				string jsonText = JsonConvert.SerializeXmlNode(doc);
				reader = new JsonTextReader(new StringReader(jsonText));
				while (reader.Read())
				{
					if (reader.TokenType.ToString() == "PropertyName")
					{
						if (reader.Value.ToString() == "title")
						{
							reader.Read();

							t.Add(reader.Value);

						}
						if (Convert.ToString(reader.Value) == "link")
						{
							// A link token without a value makes ToString throw. The inner catch
							// skips that link, so the link list can fall out of step with the
							// titles.
							try
							{
							reader.Read();
							l.Add(reader.Value.ToString());
							}
							catch (Exception e) { }
						}

					}
				}
				t.RemoveAt(0);
				l.RemoveAt(0);
				id.Add(t);
				id.Add(l);
				id.Add(dt);
				return id;
			}
			catch (Exception e) { return null; }
		}
	}
}
