/*
 * Builds a fixed-size, non-resizable About window whose only content is a black 400-by-60 banner
 * showing the logo image across the top.
 */
using System.Windows.Forms;


using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace np4
{
    class AboutBox : KryptonForm
    {
	   PictureBox p;
	   public AboutBox()
	   {
		 this.FormBorderStyle=FormBorderStyle.FixedSingle;
		 this.MinimizeBox=false;
		 this.MaximizeBox=false;
		 this.Size=new Size(400,300);
		 this.Icon=np4.Resource1.Slogo;
		 this.Text="The News Book - About";
		 p=new PictureBox();
		 p.Size=new Size(400,60);
		 p.BackColor=Color.Black;
		 p.Image=np4.Resource1.logo2;
		 this.Controls.Add(p);
	   }
    }
}
