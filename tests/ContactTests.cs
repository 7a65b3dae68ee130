using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace np4.Tests
{
	public class ContactTests
	{
		static readonly string Mailbox = Path.Combine(Path.GetTempPath(), "newsbook-mail.txt");

		/// <summary>
		/// Fills TNBHelp's two fields, clicks Submit and waits for the message box it shows (on
		/// Send's worker thread after a send), returning its caption.
		/// </summary>
		static List<string> Submit(string address, string question)
		{
			File.Delete(Mailbox);
			// Makes a control touched from another thread than its own throw, as Send's worker thread must not.
			Control.CheckForIllegalCrossThreadCalls = true;
			List<string> said = new List<string>();
			using (TNBHelp f = new TNBHelp())
			{
				f.Show();
				f.Controls.OfType<KryptonTextBox>().Single().Text = address;
				f.Controls.OfType<KryptonRichTextBox>().Single().Text = question;
				Modal.Dismissing(() =>
				{
					f.Controls.OfType<KryptonButton>().Single().PerformClick();
					for (int i = 0; i < 300 && said.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(100); }
					return 0;
				}, said);
			}
			return said;
		}

		[Fact]
		public void SubmitMailsTheAddressAndQuestion()
		{
			Assert.Single(Submit("reader@mail.example", "When is the next edition?"));
			string mail = File.ReadAllText(Mailbox);
			Assert.Contains("reader@mail.example", mail);
			Assert.Contains("When is the next edition?", mail);
		}

		[Fact]
		public void AnEmptyFieldSendsNothing()
		{
			Assert.Single(Submit("reader@mail.example", ""));
			Assert.False(File.Exists(Mailbox));
		}
	}
}
