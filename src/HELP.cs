/*
 * Displays fixed usage instructions below a black logo banner in a small non-resizable dialog,
 * with an OK button that closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace np4
{
    class HELP : KryptonForm
    {
	   Label lb;
	   KryptonButton kb;
	   PictureBox pc;
	   public HELP()
	   {
		this.ShowInTaskbar = false;
		 this.Icon=np4.Resource1.Slogo;	
		this.Size=new Size(320,370);
		this.ShowIcon=true;
		this.FormBorderStyle=FormBorderStyle.FixedSingle;
			this.PaletteMode=ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleBlue;
          this.MinimizeBox=false;
		  this.MaximizeBox=false;
			this.Text="The News Book - How Do I Text";
			pc=new PictureBox();
			pc.BackColor=Color.Black;
			pc.Size=new Size(320,70);
			pc.Image=np4.Resource1.logo2;
			this.Controls.Add(pc);
			lb=new Label();
			// A y of 72 puts the label two pixels under the 70-pixel banner. Its 230-pixel height
			// ends at 302, just above the button at 310.
			lb.Location=new Point(0,72);
			lb.BackColor=Color.White;
			lb.Size=new Size(315,230);
            lb.Font = new Font("Bold", 10, FontStyle.Bold);
             // Steps are separated by newline characters, and the sub-points of step six are
             // indented with leading spaces.
             lb.Text = "(1). At First Make Sure Your Sytsem Volume Is On.\n(2). Choose The News Edition From The Drop Down List.\n(3). Choose The News Type From Tree Control.\n(4). All The News Headlines Will Be Added In The List Box,Make Sure Your Internet Connection Is On.\n(5). Choose The News Headline You Want To Read About.\n(6). To On The Machine Reading Feature...\n - Go To The Tool, Select Read. Or\n  Click The Mike Icon In Toolbar,\n  Options For Cancel,Pause And Resume Also \n  Available There." ;
			this.Controls.Add(lb);
			kb=new  ComponentFactory.Krypton.Toolkit.KryptonButton();
			kb.Text="OK";
			kb.Location=new Point(5,310);
			kb.Click+=new EventHandler(kb_Click);
			this.Controls.Add(kb);
	   }
	   /// <summary>
	   /// Close disposes the form when it was shown modelessly with Show.
	   /// </summary>
	   void kb_Click(Object who,EventArgs e)
	   {
		   this.Close();
	   }
    }
}
