/*
 * Drives MainForm through its controls and menus as a user would, then checks the headline list,
 * the pane text, the open forms and the bookmark file. ShowHeadline picks an edition inside
 * Modal.Dismissing, because a failed read shows a message box that would otherwise block the test.
 * Menu items are found by their text, so renaming a menu breaks these lookups.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace np4.Tests
{
	public class MainFormTests
	{
		static ToolStripMenuItem Menu(MainForm f, string text)
		{
			return f.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == text);
		}

		static string Pane(MainForm f) { return f.Controls.OfType<KryptonRichTextBox>().Single().Text; }

		static MainForm ShowHeadline(string edition, int headline)
		{
			MainForm f = new MainForm();
			f.Show();
			// Setting SelectedItem raises SelectedIndexChanged, which reads the edition's feed
			// before this assignment returns.
			Modal.Dismissing(() => f.Controls.OfType<ComboBox>().Single().SelectedItem = edition);
			// Index 1 is the second headline; the selection handler calls ShowNews, which fills
			// the pane and sets the chosen headline.
			f.Controls.OfType<ListBox>().Single().SelectedIndex = headline;
			return f;
		}

		[Fact]
		public void ChoosingAnEditionListsItsHeadlinesAndAHeadlineShowsItsOwnLink()
		{
			using (MainForm f = ShowHeadline("Reuters", 1))
			{
				Assert.Equal(new[] { "Reuters: IBN first headline", "Reuters: second headline" }, f.Controls.OfType<ListBox>().Single().Items.Cast<string>());
				Assert.Contains("Reuters: second headline", Pane(f));
				Assert.Contains("https://reuters.example/second", Pane(f));
			}
		}

		[Fact]
		public void HelpMenuOpensEachWindow()
		{
			using (MainForm f = new MainForm())
			{
				f.Show();
				foreach (ToolStripItem item in Menu(f, "Help").DropDownItems)
					item.PerformClick();
				var open = Application.OpenForms.Cast<Form>().ToList();
				// Forms are listed in the order they were opened, which is the order the Help
				// items were added.
				Assert.Equal(new[] { typeof(HELP), typeof(LSC), typeof(TNBHelp), typeof(AboutBox) },
					open.Select(o => o.GetType()).Where(t => t != typeof(MainForm)));
				open.ForEach(o => o.Close());
			}
		}

		[Fact]
		public void BookmarkNamedInBookmarkSettIsListedAtTheNextStart()
		{
			// Pointing BookmarkFile at a temp file keeps the test from reading or overwriting the
			// user's own bookmarks.
			MainForm.BookmarkFile = Path.Combine(Path.GetTempPath(), "tnb-test-bookmarks.json");
			File.Delete(MainForm.BookmarkFile);
			using (MainForm f = ShowHeadline("PH", 1))
			{
				Menu(f, "Tools").DropDownItems[0].PerformClick();
				BookmarkSett b = Application.OpenForms.OfType<BookmarkSett>().Single();
				List<string> said = new List<string>();
				// The name field is still empty, so Done shows exactly one message box and writes
				// no file.
				Modal.Dismissing(() => { b.kb.PerformClick(); return 0; }, said);
				Assert.Single(said);
				Assert.False(File.Exists(MainForm.BookmarkFile));
				b.tb.Text = "Morning read";
				b.kb.PerformClick();
				Assert.Empty(Application.OpenForms.OfType<BookmarkSett>());
			}
			// A new form loads the bookmark file in its constructor, so this checks that the
			// bookmark was saved.
			using (MainForm f = new MainForm())
			{
				f.Show();
				ToolStripItem mark = Menu(f, "Bookmarks").DropDownItems.Cast<ToolStripItem>().Single();
				Assert.Equal("Morning read", mark.Text);
				mark.PerformClick();
				Assert.Contains("https://ph.example/second", Pane(f));
			}
		}

		[Fact]
		public void ToolsNeedAChosenHeadlineAndShareOpensFB()
		{
			using (MainForm f = new MainForm())
			{
				f.Show();
				List<string> said = new List<string>();
				foreach (ToolStripItem item in Menu(f, "Tools").DropDownItems)
					Modal.Dismissing(() => { item.PerformClick(); return 0; }, said);
				Assert.Equal(2, said.Count);
				Assert.Equal(new[] { f }, Application.OpenForms.Cast<Form>());
			}
			using (MainForm f = ShowHeadline("PH", 1))
			{
				// Item 1 is Share On Facebook.
				Menu(f, "Tools").DropDownItems[1].PerformClick();
				FB share = Application.OpenForms.OfType<FB>().Single();
				share.Close();
			}
		}
	}
}
