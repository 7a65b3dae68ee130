using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;


using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;

namespace np4
{
	/// <summary>
	/// The main window: an edition drop-down whose choice fills the headline list from that
	/// edition's feed (its URL is the appSettings entry named after it), and a pane that shows the
	/// chosen headline, which the Tools menu bookmarks or shares. Bookmarks are kept by name in
	/// BookmarkFile and listed in the Bookmarks menu.
	/// </summary>
	class MainForm : KryptonForm
	{
		static readonly string[] editions = { "The News Book", "HTP", "Digital Trends", "PH", "Reuters" };
		MenuStrip menu;
		PictureBox pc;
		ComboBox edition;
		ListBox headlines;
		KryptonRichTextBox pane;
		List<RssNews> news = new List<RssNews>();
		RssNews chosen;
		public static string BookmarkFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TheNewsBook"), "bookmarks.json");
		Dictionary<string, RssNews> bookmarks = new Dictionary<string, RssNews>();
		ToolStripMenuItem marks = new ToolStripMenuItem("Bookmarks");
		public MainForm()
		{
			this.Size = new Size(700, 520);
			this.PaletteMode = PaletteMode.SparkleBlue;
			this.Text = "The News Book";
			this.Icon = np4.Resource1.Slogo;
			menu = new MenuStrip();
			ToolStripMenuItem tools = new ToolStripMenuItem("Tools");
			tools.DropDownItems.Add("Bookmark", null, new EventHandler(bookmark_Click));
			tools.DropDownItems.Add("Share On Facebook", null, delegate { if (HeadlineChosen()) new FB("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString(chosen.Link ?? "")).Show(this); });
			menu.Items.Add(tools);
			if (File.Exists(BookmarkFile))
				bookmarks = JsonConvert.DeserializeObject<Dictionary<string, RssNews>>(File.ReadAllText(BookmarkFile));
			ListBookmarks();
			menu.Items.Add(marks);
			ToolStripMenuItem help = new ToolStripMenuItem("Help");
			help.DropDownItems.Add("How Do I", null, delegate { new HELP().Show(); });
			help.DropDownItems.Add("Licence", null, delegate { new LSC().Show(); });
			help.DropDownItems.Add("Contact Me", null, delegate { new TNBHelp().Show(); });
			help.DropDownItems.Add("About", null, delegate { new AboutBox().Show(); });
			menu.Items.Add(help);
			this.MainMenuStrip = menu;
			this.Controls.Add(menu);
			pc = new PictureBox();
			pc.BackColor = Color.Black;
			pc.Size = new Size(700, 60);
			pc.Location = new Point(0, 24);
			pc.Image = np4.Resource1.logo2;
			this.Controls.Add(pc);
			edition = new ComboBox();
			edition.DropDownStyle = ComboBoxStyle.DropDownList;
			edition.Location = new Point(10, 95);
			edition.Size = new Size(250, 20);
			edition.Items.AddRange(editions);
			edition.SelectedIndexChanged += new EventHandler(edition_SelectedIndexChanged);
			this.Controls.Add(edition);
			headlines = new ListBox();
			headlines.Location = new Point(10, 125);
			headlines.Size = new Size(250, 340);
			headlines.SelectedIndexChanged += delegate { if (headlines.SelectedIndex >= 0) ShowNews(news[headlines.SelectedIndex]); };
			this.Controls.Add(headlines);
			pane = new KryptonRichTextBox();
			pane.ReadOnly = true;
			pane.Location = new Point(270, 95);
			pane.Size = new Size(410, 370);
			pane.PaletteMode = PaletteMode.SparkleBlue;
			this.Controls.Add(pane);
		}
		void edition_SelectedIndexChanged(Object who, EventArgs e)
		{
			headlines.Items.Clear();
			pane.Text = "";
			chosen = null;
			string url = ConfigurationManager.AppSettings[edition.Text];
			try { news = Read(edition.SelectedIndex, url); }
			catch (Exception) { news = null; }
			if (news == null)
			{
				news = new List<RssNews>();
				KryptonMessageBox.Show("You May Be Not Connected To The Internet", "The News Book Client");
			}
			foreach (RssNews n in news)
				headlines.Items.Add(n.Title);
		}
		/// <summary>
		/// Reads the feed with the reader of the edition at that index, as RssNews items.
		/// </summary>
		static List<RssNews> Read(int index, string url)
		{
			switch (index)
			{
				case 0: return RssReader.Read(url);
				case 1: return RssReader.ReadHTP(url).ConvertAll(h => new RssNews { Title = h.Title, PublicationDate = h.PublicationDate, Description = h.Content, Link = h.Link });
				case 2: return FromLists(RssReader_DigitalTrends.Read(url));
				case 3: return FromLists(RssReader_PH.Read(url));
				default: return FromLists(RssReader_reuters.Read(url));
			}
		}
		/// <summary>
		/// Pairs the titles, links and dates of an ArrayList reader by index; a list shorter than the
		/// titles leaves the rest without that field.
		/// </summary>
		static List<RssNews> FromLists(ArrayList id)
		{
			if (id == null)
				return null;
			ArrayList t = (ArrayList)id[0], l = (ArrayList)id[1], dt = (ArrayList)id[2];
			List<RssNews> list = new List<RssNews>();
			for (int i = 0; i < t.Count; i++)
				list.Add(new RssNews { Title = Convert.ToString(t[i]), Link = i < l.Count ? Convert.ToString(l[i]) : null, PublicationDate = i < dt.Count ? Convert.ToString(dt[i]) : null });
			return list;
		}
		bool HeadlineChosen()
		{
			if (chosen == null)
				KryptonMessageBox.Show("Choose A News Headline First", "The News Book Client");
			return chosen != null;
		}
		/// <summary>
		/// Opens BookmarkSett for the chosen headline; its Done saves the bookmark under the name
		/// typed in, and refuses an empty one.
		/// </summary>
		void bookmark_Click(Object who, EventArgs e)
		{
			if (!HeadlineChosen())
				return;
			RssNews n = chosen;
			BookmarkSett b = new BookmarkSett();
			b.kb.Click += delegate
			{
				if (b.tb.Text == "")
				{
					KryptonMessageBox.Show("Name The Bookmark", "The News Book Client");
					return;
				}
				bookmarks[b.tb.Text] = n;
				Directory.CreateDirectory(Path.GetDirectoryName(BookmarkFile));
				File.WriteAllText(BookmarkFile, JsonConvert.SerializeObject(bookmarks));
				ListBookmarks();
				b.Close();
			};
			b.Show(this);
		}
		void ListBookmarks()
		{
			marks.DropDownItems.Clear();
			foreach (KeyValuePair<string, RssNews> m in bookmarks)
			{
				RssNews n = m.Value;
				marks.DropDownItems.Add(m.Key, null, delegate { ShowNews(n); });
			}
		}
		void ShowNews(RssNews n)
		{
			chosen = n;
			pane.Text = string.Join("\n\n", new[] { n.Title, n.PublicationDate, n.Description, n.Link }.Where(s => !string.IsNullOrEmpty(s)));
		}
	}
}
