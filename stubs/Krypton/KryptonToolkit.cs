// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no package registry
// serves: each control is the Windows Forms control it stands for, with the members the program uses.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public enum PaletteMode { SparkleBlue, Office2010Blue }

	public class KryptonForm : Form { public PaletteMode PaletteMode { get; set; } }

	public class KryptonLabel : Label { public PaletteMode PaletteMode { get; set; } }

	public class KryptonTextBox : TextBox { public PaletteMode PaletteMode { get; set; } }

	public class KryptonRichTextBox : RichTextBox { public PaletteMode PaletteMode { get; set; } }

	public class KryptonButton : Button
	{
		public PaletteMode PaletteMode { get; set; }

		// Draws its own face and text, as Mono's Button draws no text under 22 pixels high.
		protected override void OnPaint(PaintEventArgs e)
		{
			ControlPaint.DrawButton(e.Graphics, ClientRectangle, ButtonState.Normal);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}

	public static class KryptonMessageBox
	{
		public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
	}
}
