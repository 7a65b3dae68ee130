/*
 * Calls each feed reader directly on the appSettings feed for its edition and checks that the
 * second item's title, link, date and description all come from that same item. RssReader.Read and
 * ReadHTP return typed items; the other three readers return an ArrayList holding lists of titles,
 * links and dates, which AssertPaired unpacks the same way MainForm.FromLists does.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace np4.Tests
{
	public class ReaderTests
	{
		[Fact]
		public void RssReadPairsEachItemsOwnFields()
		{
			List<string> said = new List<string>();
			// No message box may appear while reading; said collects the caption of any box the
			// timer closes.
			var news = Modal.Dismissing(() => RssReader.Read(Modal.Feed("The News Book")), said);
			Assert.Empty(said);
			Assert.Equal(2, news.Count);
			Assert.Equal("The News Book: second headline", news[1].Title);
			Assert.Equal("https://rss.example/second", news[1].Link);
			Assert.Equal("Sat, 12 Dec 2026 07:00:00 GMT", news[1].PublicationDate);
			Assert.Equal("The second story.", news[1].Description);
		}

		[Fact]
		public void AtomReadTakesLinkFromIdAndDateFromPublished()
		{
			List<string> said = new List<string>();
			var news = Modal.Dismissing(() => RssReader.ReadHTP(Modal.Feed("HTP")), said);
			Assert.Empty(said);
			Assert.Equal(2, news.Count);
			Assert.Equal("HTP: second headline", news[1].Title);
			Assert.Equal("https://htp.example/second", news[1].Link);
			Assert.Equal("2026-12-12T07:00:00Z", news[1].PublicationDate);
			Assert.Equal("The second story.", news[1].Content);
		}

		/// <summary>
		/// dates is the expected length of the date list; for Reuters it is 0, which FromLists
		/// turns into a null date on every item.
		/// </summary>
		static void AssertPaired(ArrayList id, string name, string host, int dates)
		{
			ArrayList t = (ArrayList)id[0], l = (ArrayList)id[1], dt = (ArrayList)id[2];
			Assert.Equal(2, t.Count);
			Assert.Equal(name + ": second headline", t[1]);
			Assert.Equal("https://" + host + ".example/second", l[1]);
			Assert.Equal(dates, dt.Count);
			if (dates > 0) Assert.Equal("Sat, 12 Dec 2026 07:00:00 GMT", dt[1]);
		}

		[Fact]
		public void ArrayListReadersDropTheChannelsOwnFields()
		{
			ArrayList digitalTrends = RssReader_DigitalTrends.Read(Modal.Feed("Digital Trends"));
			AssertPaired(digitalTrends, "Digital Trends", "digitaltrends", 2);
			Assert.Equal("Digital Trends: TNB first headline", ((ArrayList)digitalTrends[0])[0]);
			AssertPaired(RssReader_PH.Read(Modal.Feed("PH")), "PH", "ph", 2);
			AssertPaired(RssReader_reuters.Read(Modal.Feed("Reuters")), "Reuters", "reuters", 0);
		}

		[Fact]
		public void ArrayListReadersReturnNullWhenTheFeedIsUnreachable()
		{
			// Nothing is expected to answer on port 1 of localhost, so each ArrayList reader must
			// return null rather than throw; MainForm treats null as no connection.
			string url = "http://localhost:1/feed.xml";
			Assert.Null(RssReader_DigitalTrends.Read(url));
			Assert.Null(RssReader_PH.Read(url));
			Assert.Null(RssReader_reuters.Read(url));
		}
	}
}
