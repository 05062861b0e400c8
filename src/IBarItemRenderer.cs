using System.Drawing;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// Measures one bar item and holds where it is laid out.
	/// </summary>
	public interface IBarItemRenderer
	{
		BarItem BarItem { get; }
		bool NeedCenterVAlign { get; }
		RectangleF Bounds { get; set; }
		bool Visible { get; set; }
		SizeF GetPreferredSize( IGraphicsProvider gp );
	}
}
