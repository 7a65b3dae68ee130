using System.Drawing;
using System.IO;

namespace np4
{
	/// <summary>
	/// The program's art, embedded in the exe from src/art (blank placeholders).
	/// </summary>
	class Resource1
	{
		static Stream Art(string name)
		{
			return typeof(Resource1).Assembly.GetManifestResourceStream("np4." + name);
		}
		internal static Icon Slogo { get { return new Icon(Art("Slogo.ico")); } }
		internal static Image logo2 { get { return Image.FromStream(Art("logo2.png")); } }
		internal static Image wait { get { return Image.FromStream(Art("wait.png")); } }
	}
}
