using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// An item of a bar: its text and image.
	/// </summary>
	public class BarItem
	{
		public string Text { get; set; }
		public bool Visible { get; set; } = true;
		public Image Image { get; set; }
		public Size ImageSize { get; set; } = new Size( 16, 16 );
		public ImageList ImageList { get; set; }
		public ImageList LargeImageList { get; set; }
		public BarManager Manager { get; set; }
	}
}
