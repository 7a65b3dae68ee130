/*
 * Opens a fixed-size window filled by a web browser and loads the URL given to the constructor.
 */
using System;
using System.Windows.Forms;


using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.Net.Mail;

namespace np4
{
	class FB:KryptonForm
	{
		WebBrowser wb;
		PictureBox pc;
		string gt;
		public FB(string url)
		{
			gt=url;
				this.ShowIcon = true;
				this.ShowInTaskbar = false;
		this.Size=new Size(500,300);
		 this.PaletteMode=ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleBlue;
            this.Text="The News Book - Share On Facebook";
            this.FormBorderStyle=FormBorderStyle.FixedSingle;
            this.MinimizeBox=false;
            this.Icon=np4.Resource1.Slogo;	
			
			pc=new PictureBox();
			pc.BackColor=Color.FromArgb(250,Color.Black);
			pc.Size=new Size(500,60);
			pc.Location=new Point(0,0);
			pc.Image=np4.Resource1.logo2;
			// Navigation is deferred to Shown, so the page starts loading only once the window is
			// on screen, not while it is still being built.
			this.Shown+=new EventHandler(FB_Shown);
			wb=new WebBrowser();
			wb.Dock=DockStyle.Fill;
			this.Controls.Add(wb);
			
		}
		void FB_Shown(Object who,EventArgs e)
		{
			wb.Navigate(gt);
		}
	}	
}
