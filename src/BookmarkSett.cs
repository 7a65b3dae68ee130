/*
 * Shows a small fixed-size dialog with a logo banner, a Name label, a text box and a Done button.
 * The box and the button are public so the caller can read the entered name and react to the
 * click.
 */
using System.Windows.Forms;


using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.Net.Mail;

namespace np4
{
	class BookmarkSett:KryptonForm
	{
		/// <summary>
		/// The form attaches no Click handler to kb itself, so closing the dialog or using tb.Text
		/// is left to whoever subscribes.
		/// </summary>
		public KryptonTextBox tb;public KryptonButton kb;
		PictureBox pc;
        Label name;
		public BookmarkSett()
		{
				this.ShowIcon = true;
				this.ShowInTaskbar = false;
		this.Size=new Size(300,200);
		 this.PaletteMode=ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleBlue;
            this.Text="The News Book - Bookmarks";
            this.FormBorderStyle=FormBorderStyle.FixedSingle;
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Icon=np4.Resource1.Slogo;	
			
			pc=new PictureBox();
			pc.BackColor=Color.FromArgb(250,Color.Black);
			pc.Size=new Size(500,60);
			pc.Location=new Point(0,0);
			pc.Image=np4.Resource1.logo2;
            name = new Label();
            name.Location=new Point(20,70);
            name.Text="Name";
            name.Size=new Size(60,30);
			this.Controls.Add(name);
			this.Controls.Add(pc);
			tb=new KryptonTextBox();
			tb.Size=new Size(150,20);
			tb.Location=new Point(100,70);
			this.Controls.Add(tb);
			kb=new KryptonButton();
			kb.Location=new Point(100,100);
			kb.Size=new Size(150,20);
			kb.Text="Done";
			this.Controls.Add(kb);
		}
	}	
}
