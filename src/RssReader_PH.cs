/*
 * Reads an RSS feed URL and returns an ArrayList holding three ArrayLists: titles, links and
 * publication dates, in that order. It returns null if anything throws.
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
	public class RssReader_PH
	{static WebClient wb;
	static JsonTextReader reader;
		/// <summary>
		/// Same scan as RssReader_DigitalTrends, stripping the first title, link and date.
		/// </summary>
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
				using (response)
					doc.LoadXml(sr.ReadToEnd());
				string jsonText = JsonConvert.SerializeXmlNode(doc);
				reader = new JsonTextReader(new StringReader(jsonText));
				while (reader.Read())
				{

					if (reader.TokenType.ToString() == "PropertyName")
					{
						// A title element that has attributes, or that repeats, serializes to an
						// object or an array. The next token then has no value, and
						// Convert.ToString yields an empty string.
						if (reader.Value.ToString() == "title")
						{
							reader.Read();
							string s = Convert.ToString(reader.Value).Replace("IBN", "TNB").Replace("CNN", "");
							t.Add(s);

						}
						if (Convert.ToString(reader.Value) == "link")
						{
							reader.Read();

							l.Add(reader.Value);
						}
						if (Convert.ToString(reader.Value) == "pubDate")
						{
							reader.Read();

							dt.Add(reader.Value);
						}

					}
				}
				// Drops the channel's own title, link and date.
				dt.RemoveAt(0);
				// The removal order does not matter, since each list loses only its own first
				// entry. The date list is emptied first, so a feed without any pubDate fails
				// there.
				l.RemoveAt(0);
				t.RemoveAt(0);
				id.Add(t);
				id.Add(l);
				id.Add(dt);
				return id;
			}
			catch (Exception e) { return null; }
		}
	}
}
