using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace np4.Tests
{
	static class Modal
	{
		/// <summary>
		/// Runs act while a timer closes each modal form that opens (the message boxes), and returns
		/// act's result with the captions of the forms it closed.
		/// </summary>
		public static T Dismissing<T>(Func<T> act, List<string> captions = null)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					if (captions != null) captions.Add(f.Text);
					f.Close();
				}
			};
			timer.Start();
			try { return act(); }
			finally { timer.Stop(); }
		}

		public static string Feed(string edition) { return ConfigurationManager.AppSettings[edition]; }
	}
}
