/*
 * Shows the program's licence notice as bold text under a black logo banner in a fixed-size dialog
 * that the OK button closes.
 */
using System;
using System.Windows.Forms;


using System.Drawing;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

namespace np4
{
    class LSC : KryptonForm
    {
	   Label lb;
	   KryptonButton kb;
	   PictureBox pc;
	   public LSC()
	   {
            // The five pieces are joined without separators. Only s2 and s4 begin with a newline,
            // so s3 follows s2 and s5 follows s4 on the same line, and word wrap breaks the rest
            // to fit the label width.
            String s1 = "Copyright [2013] [Pridavo Belvito]";
            String s2 = " \nLicensed under the Apache License, Version 2.0 (the \"License\")";
            String s3 = " you may not use this file except in compliance with the License.";
            String s4 = " \nYou may obtain a copy of the License at";
           String s5 = " Unless required by applicable law or agreed to in writing, software distributed under the License is distributed on an \"AS IS \" BASIS,WITHOUT WARRANTIES OR CONDITIONS OF ANY KIND, either express or implied.See the License for the specific language governing permissions and limitations under the License";
		this.ShowInTaskbar = false;
		 this.Icon=np4.Resource1.Slogo;	
		this.Size=new Size(320,350);
		this.ShowIcon=true;
		this.FormBorderStyle=FormBorderStyle.FixedSingle;
		  this.MinimizeBox=false;
		  this.MaximizeBox=false;
			this.Text="The News Book - Licence Text";
            this.PaletteMode = PaletteMode.SparkleBlue;
			pc=new PictureBox();
			pc.BackColor=Color.Black;
			pc.Size=new Size(320,70);
			pc.Image=np4.Resource1.logo2;
			this.Controls.Add(pc);
			lb=new Label();
			lb.Location=new Point(0,72);
			lb.BackColor=Color.White;
			// The label spans y 72 to 272, so the button at y 280 sits just below it.
			lb.Size=new Size(315,200);
            lb.Font = new Font("Bold", 10, FontStyle.Bold);
            lb.Text = s1 + s2+s3+s4+s5;
			this.Controls.Add(lb);
			kb=new  ComponentFactory.Krypton.Toolkit.KryptonButton();
			kb.Text="OK";
			kb.Location=new Point(5,280);
			kb.Click+=new EventHandler(kb_Click);
			this.Controls.Add(kb);
	   }
	   void kb_Click(Object who,EventArgs e)
	   {
		   this.Close();
	   }
    }
}
