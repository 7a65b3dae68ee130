/*
 * Enables visual styles, then runs MainForm until that window closes.
 */
using System;
using System.Windows.Forms;

namespace np4
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
