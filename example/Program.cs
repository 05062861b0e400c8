/*
 * Builds a six-item bar whose second group starts at the fourth item, then has a
 * SingleLineBarRenderer measure its preferred size. It lays the bar out twice, at that width and
 * at half of it, and prints each item's bounds, or "hidden", followed by the items the renderer
 * lists as not shown. Program is both the bar's owner and the graphics provider, and it measures
 * with a Graphics drawn from a 1x1 bitmap.
 */
using System;
using System.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools.XPMenus;

/// <summary>
/// Plays the control that owns a bar: lays the bar out at its preferred width and at half of it.
/// </summary>
class Program : IBarControl, IGraphicsProvider
{
	public Bar Bar { get; } = new Bar();
	public bool IsRightToLeft { get { return false; } }
	public bool LargeIcons { get { return false; } }
	public Graphics Graphics { get; } = Graphics.FromImage( new Bitmap( 1, 1 ) );

	static void Main()
	{
		Program control = new Program();
		foreach( string text in new string[] { "New", "Open", "Save", "Cut", "Copy", "Paste" } )
			control.Bar.Items.Add( new BarItem { Text = text } );
		// Items[3] is "Cut", so the gap before it splits the bar into two groups.
		control.Bar.GroupBeginnings.Add( control.Bar.Items[3] );

		SingleLineBarRenderer renderer = new SingleLineBarRenderer( control );
		SizeF size = new SizeF( 1, 1 );
		// The measured size comes back through the ref argument, so size holds the preferred width
		// and height after this call.
		renderer.GetPreferredSize( control, ref size );
		foreach( float width in new float[] { size.Width, size.Width / 2 } )
		{
			// Bounds must be set before each layout, because the item positions are computed
			// within them.
			renderer.Bounds = new RectangleF( 0, 0, width, size.Height );
			renderer.ComputeBarItemPositions( control );
			Console.WriteLine( "Width {0}:", width );
			foreach( IBarItemRenderer item in renderer.BarItemRenderers )
				Console.WriteLine( "  {0,-6} {1}", item.BarItem.Text, item.Visible ? item.Bounds.ToString() : "hidden" );
			Console.Write( "  Not shown:" );
			foreach( BarItem item in renderer.InvisibleBarItems )
				Console.Write( " " + item.Text );
			Console.WriteLine();
		}
	}
}
