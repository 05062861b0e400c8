/*
 * Measures one bar item for layout: the text in the menu font, widened by the image width and
 * raised to the image height when the item has an Image or ImageList, then padded by PadX and PadY
 * on each side. Bounds and Visible hold where a layout placed the item.
 */
using System;
using System.Drawing;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// Measures a bar item's text, with its image beside it, and pads each side.
	/// </summary>
	public class BarItemRenderer : IBarItemRenderer
	{
		public static int PadX = 3;
		public static int PadY = 3;

		public BarItemRenderer( BarItem barItem )
		{
			BarItem = barItem;
		}

		public BarItem BarItem { get; }
		public virtual bool NeedCenterVAlign { get { return true; } }
		public RectangleF Bounds { get; set; }
		public bool Visible { get; set; }

		public bool ShouldDrawImage()
		{
			return BarItem.Image != null || BarItem.ImageList != null;
		}

		public SizeF GetPreferredSize( IGraphicsProvider gp )
		{
			SizeF size = gp.Graphics.MeasureString( BarItem.Text, SystemFonts.MenuFont );
			if( ShouldDrawImage() )
				size = new SizeF( size.Width + BarItem.ImageSize.Width, Math.Max( size.Height, BarItem.ImageSize.Height ) );
			return size + new SizeF( PadX * 2, PadY * 2 );
		}
	}
}
