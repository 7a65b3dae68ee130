using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace np4.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void ChoosingAnEditionListsItsHeadlinesAndAHeadlineShowsItsOwnLink()
		{
			using (MainForm f = new MainForm())
			{
				f.Show();
				ComboBox edition = f.Controls.OfType<ComboBox>().Single();
				ListBox headlines = f.Controls.OfType<ListBox>().Single();
				Modal.Dismissing(() => edition.SelectedItem = "Reuters");
				Assert.Equal(new[] { "Reuters: IBN first headline", "Reuters: second headline" }, headlines.Items.Cast<string>());
				headlines.SelectedIndex = 1;
				string pane = f.Controls.OfType<KryptonRichTextBox>().Single().Text;
				Assert.Contains("Reuters: second headline", pane);
				Assert.Contains("https://reuters.example/second", pane);
			}
		}

		[Fact]
		public void HelpMenuOpensEachWindow()
		{
			using (MainForm f = new MainForm())
			{
				f.Show();
				foreach (ToolStripItem item in ((ToolStripMenuItem)f.MainMenuStrip.Items[0]).DropDownItems)
					item.PerformClick();
				var open = Application.OpenForms.Cast<Form>().ToList();
				Assert.Equal(new[] { typeof(HELP), typeof(LSC), typeof(TNBHelp), typeof(AboutBox) },
					open.Select(o => o.GetType()).Where(t => t != typeof(MainForm)));
				open.ForEach(o => o.Close());
			}
		}
	}
}
