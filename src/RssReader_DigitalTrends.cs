/*
 * Fetches an RSS feed, converts the XML to JSON with Json.NET and walks the tokens. It collects
 * the value after every title, link and pubDate property into three parallel lists. Any failure,
 * including a network or parse error, ends in null.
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
	public class RssReader_DigitalTrends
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
				using (response)
					doc.LoadXml(sr.ReadToEnd());
				string jsonText = JsonConvert.SerializeXmlNode(doc);
				reader = new JsonTextReader(new StringReader(jsonText));
				// Values are collected by property name anywhere in the document, so the three
				// lists stay index-aligned only while each item carries all three elements.
				while (reader.Read())
				{

					if (reader.TokenType.ToString() == "PropertyName")
					{
						if (reader.Value.ToString() == "title")
						{
							reader.Read();

							// For example, "CNN-IBN News" becomes "CNN-TNB News" after the first
							// Replace and "-TNB News" after the second.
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
				 // Drops the first title, link and date, taken to be the channel's. An empty list
				 // makes RemoveAt throw, which the outer catch turns into null.
				 t.RemoveAt(0);
				 l.RemoveAt(0);
				 dt.RemoveAt(0);
				id.Add(t);
				id.Add(l);
				id.Add(dt);
				return id;
			}
			catch (Exception e) { return null; }
		}
	}
}
