using System;
using System.Windows.Forms;


using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.Net.Mail;
using System.Net;
using System.Threading;
using System.Configuration;

namespace np4
{
	/// <summary>
	/// The contact form emails the user's address and question on a background thread, with a wait
	/// image showing while it sends.
	/// </summary>
	class TNBHelp : KryptonForm
	{
		PictureBox pc;
		PictureBox wait;
		KryptonLabel lEmail, lQuestion;
		KryptonTextBox tEmail;
		KryptonRichTextBox tQuestion;
		KryptonButton Confirm;
		SynchronizationContext ui;
		public TNBHelp()
		{
		// This only builds the controls and makes no network call, so the internet message shown
		// on an exception only reflects whatever failed while the form was being built.
		try
		{
				this.ShowIcon = true;
				this.ShowInTaskbar = false;
				this.Size = new Size(500, 300);
                this.PaletteMode = PaletteMode.SparkleBlue;
				this.Text = "The News Book - Contact Me";
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Icon = np4.Resource1.Slogo;
				pc = new PictureBox();
				pc.BackColor = Color.FromArgb(250,Color.Black);
				pc.Size = new Size(500, 60);
				pc.Location = new Point(0, 0);
				pc.Image = np4.Resource1.logo2;
				this.Controls.Add(pc);
				lEmail = new KryptonLabel();
				lEmail.Location = new Point(10, 70);
				lEmail.Text = "Your E-Mail Id:";
                lEmail.PaletteMode = PaletteMode.SparkleBlue;
				this.Controls.Add(lEmail);
				tEmail = new KryptonTextBox();
				tEmail.Location = new Point(120, 70);
				tEmail.Size = new Size(250, 20);
                tEmail.PaletteMode = PaletteMode.SparkleBlue;
				this.Controls.Add(tEmail);
				lQuestion = new KryptonLabel();
				lQuestion.Location = new Point(10, 100);
				lQuestion.Text = "Question:";
                lQuestion.PaletteMode = PaletteMode.SparkleBlue;
				this.Controls.Add(lQuestion);
				Font f = new Font("Bold", 12, FontStyle.Bold);
				tQuestion = new KryptonRichTextBox();
				tQuestion.Location = new Point(120, 100);
				tQuestion.Size = new Size(250, 130);
                tQuestion.PaletteMode = PaletteMode.SparkleBlue;
				tQuestion.Font = f;
				this.Controls.Add(tQuestion);
				Confirm = new KryptonButton();
				Confirm.Location = new Point(120, 240);
				Confirm.Text = "Submit";
				Confirm.Size = new Size(150,20);
                Confirm.PaletteMode = PaletteMode.Office2010Blue;
				Confirm.Click += new EventHandler(Confirm_Click);
				this.Controls.Add(Confirm);
				wait = new PictureBox();
				wait.Location = new Point(280,245);
				wait.Size = new Size(30, 30);
				this.Controls.Add(wait);}
				
				catch( Exception  e){KryptonMessageBox.Show("You May Be Not Connected To The Internet","The News Book Client");}
				}
		void Confirm_Click(Object who,EventArgs e)
		{
			// Only checks that both fields are non-empty; the address format is never validated.
			// The fields are disabled so they can't be edited while the worker thread reads them.
			if ((tEmail.Text != "") && (tQuestion.Text != ""))
			{
				tEmail.Enabled = false;
				tQuestion.Enabled = false;
				wait.Image = np4.Resource1.wait;
				// Send hands each read and change of the controls back to this, the UI thread.
				ui = SynchronizationContext.Current;
				// A foreground thread, so an SMTP send that is still running keeps the process
				// alive after the form closes, for up to the one-million-millisecond timeout.
				Thread t = new Thread(Send);
				t.Start();
				
			}
			else
			{
				KryptonMessageBox.Show("Email Id  May Be Incorrect", "The News Book Client");
			}
		}
		/// <summary>
		/// Runs off the UI thread, and touches the controls and shows its message boxes on the UI
		/// thread through ui. It sends to the SmtpHost and SmtpPort appSettings with EnableSsl, which
		/// is STARTTLS, logged in as the SmtpUser and SmtpPassword appSettings.
		/// </summary>
		public  void Send()
		{
			try
			{
				SmtpClient smtpClient = new SmtpClient();
				smtpClient.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"]);
				smtpClient.Host = ConfigurationManager.AppSettings["SmtpHost"];
				smtpClient.EnableSsl = true;
				smtpClient.Timeout = 1000000;
				smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
				smtpClient.UseDefaultCredentials = false;
				smtpClient.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["SmtpUser"], ConfigurationManager.AppSettings["SmtpPassword"]);
				string body = null;
				ui.Send(delegate { body = "UserEmailId=  " + tEmail.Text + "\n   Question= " + tQuestion.Text; }, null);
				MailMessage mail = new MailMessage("newsbook.sender@mail.example", "newsbook.support@mail.example", "TNB Client", body);
				mail.BodyEncoding = System.Text.Encoding.UTF8;
				mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
				using (smtpClient)
				using (mail)
					smtpClient.Send(mail);
				ui.Send(delegate
				{
					wait.Image =null;
					KryptonMessageBox.Show("Done", "The News Book Client");
				}, null);
			}
			catch (Exception e)
			{
				ui.Send(delegate
				{
					wait.Image =null;
					KryptonMessageBox.Show("Try Again", "The News Book Client");
				}, null);
			}
			// The inputs are re-enabled after the message, on success and after a failure alike.
			ui.Send(delegate
			{
				tQuestion.Enabled = true;
				tEmail.Enabled = true;
			}, null);

		}
		/// <summary>
		/// Draws a 20-pixel black strip along the top of the client area with a Graphics from
		/// CreateGraphics rather than e.Graphics; the brush and the graphics object are disposed after.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{base.OnPaint(e);
		using (Graphics g = this.CreateGraphics())
		using (Brush b = new SolidBrush(Color.FromArgb(250, Color.Black)))
		g.FillRectangle(b, new Rectangle(0, 0,500,20));
		}
	}
}
