/*
 * Downloads an XML feed, lets DataSet.ReadXml infer tables from it, and maps the rows of one
 * inferred table to plain objects. Read handles item rows from RSS feeds, and ReadHTP handles
 * entry rows from Atom-style feeds. Neither method catches exceptions, so network, parse and
 * missing-table errors reach the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Data;
using HtmlAgilityPack;
using System.Xml;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;

namespace np4
{
	public class Format
	{
		public string Title;
		public string Date;
		public string Topic;
	}

	public class RssReader
	{
		public static List<RssNews> Read(string url)
		{
			WebResponse response = WebRequest.Create(url).GetResponse();
			if (response == null)
			{
				return null;
			}
			DataSet dataSet = new DataSet();
			
			// The response is disposed once the whole stream has been read into the DataSet. DTDs
			// are skipped and no external resources are resolved.
			using (response)
				dataSet.ReadXml(XmlReader.Create(response.GetResponseStream(), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
			// If the feed has no item elements, the table lookup yields null and the query throws.
			// A missing column also makes Field throw, while an absent value on a row comes back
			// as null.
			List<RssNews> rssItems = (from row in dataSet.Tables["item"].AsEnumerable()
									  select
										  new RssNews
										  {
											  Title = row.Field<string>("title"),
											  PublicationDate = row.Field<string>("pubDate"),
											  Description = row.Field<string>("description"),
											  Link = row.Field<string>("link")
										  }).ToList();
			return rssItems;
		}

		public static List<RssNewsHTP> ReadHTP(string url)
		{
			WebResponse response = WebRequest.Create(url).GetResponse();
			if (response == null)
			{
				return null;
			}
			DataSet dataSet = new DataSet();
			
			using (response)
				dataSet.ReadXml(XmlReader.Create(response.GetResponseStream(), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
			// The Atom fields map across under other names: published becomes PublicationDate and
			// id becomes Link.
			List<RssNewsHTP> rssItems = (from row in dataSet.Tables["entry"].AsEnumerable()
									  select
										  new RssNewsHTP
										  {
											  Title = row.Field<string>("title"),
											  PublicationDate = row.Field<string>("published"),
											  Content = row.Field<string>("content"),
											  Link = row.Field<string>("id")
										  }).ToList();
			return rssItems;
		}
	}


	public class RssNews
	{
		public string Title;
		public string PublicationDate;
		public string Description;
		public string Link;
	}

	public class RssNewsHTP
	{
		public string Title;
		public string PublicationDate;
		public string Content;
		public string Link;
	}
}
