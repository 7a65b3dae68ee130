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
		KryptonLabel lUsername, lOld;
		KryptonTextBox tUsername;
		KryptonRichTextBox tOld;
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
				lUsername = new KryptonLabel();
				lUsername.Location = new Point(10, 70);
				lUsername.Text = "Your E-Mail Id:";
                lUsername.PaletteMode = PaletteMode.SparkleBlue;
				this.Controls.Add(lUsername);
				tUsername = new KryptonTextBox();
				tUsername.Location = new Point(120, 70);
				tUsername.Size = new Size(250, 20);
                tUsername.PaletteMode = PaletteMode.SparkleBlue;
				this.Controls.Add(tUsername);
				lOld = new KryptonLabel();
				lOld.Location = new Point(10, 100);
				lOld.Text = "Question:";
                lOld.PaletteMode = PaletteMode.SparkleBlue;
				this.Controls.Add(lOld);
				Font f = new Font("Bold", 12, FontStyle.Bold);
				tOld = new KryptonRichTextBox();
				tOld.Location = new Point(120, 100);
				tOld.Size = new Size(250, 130);
                tOld.PaletteMode = PaletteMode.SparkleBlue;
				tOld.Font = f;
				this.Controls.Add(tOld);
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
			if ((tUsername.Text != "") && (tOld.Text != ""))
			{
				tUsername.Enabled = false;
				tOld.Enabled = false;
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
				ui.Send(delegate { body = "UserEmailId=  " + tUsername.Text + "\n   Question= " + tOld.Text; }, null);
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
				tOld.Enabled = true;
				tUsername.Enabled = true;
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
