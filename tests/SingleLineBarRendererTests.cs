using System.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Xunit;

/// <summary>
/// Plays the control that owns a bar, as the example does.
/// </summary>
class TestControl : IBarControl, IGraphicsProvider
{
	public Bar Bar { get; } = new Bar();
	public bool IsRightToLeft { get; set; }
	public bool LargeIcons { get { return false; } }
	public Graphics Graphics { get; } = Graphics.FromImage( new Bitmap( 1, 1 ) );

	public BarItem Add( string text )
	{
		BarItem item = new BarItem { Text = text };
		Bar.Items.Add( item );
		return item;
	}
}

public class SingleLineBarRendererTests
{
	TestControl control = new TestControl();

	IBarItemRenderer At( SingleLineBarRenderer renderer, int index )
	{
		return (IBarItemRenderer) renderer.BarItemRenderers[index];
	}

	SingleLineBarRenderer LaidOut( float width, float height )
	{
		SingleLineBarRenderer renderer = new SingleLineBarRenderer( control );
		renderer.Bounds = new RectangleF( 0, 0, width, height );
		renderer.ComputeBarItemPositions( control );
		return renderer;
	}

	[Fact]
	public void LaysItemsOutInOneLine()
	{
		control.Add( "New" );
		control.Add( "Gone" ).Visible = false;
		control.Add( "Open" );
		control.Bar.GroupBeginnings.Add( control.Add( "Cut" ) );
		SingleLineBarRenderer renderer = LaidOut( 500, 60 );

		Assert.Equal( 2, At( renderer, 0 ).Bounds.X );
		Assert.False( At( renderer, 1 ).Visible );
		Assert.Equal( At( renderer, 0 ).Bounds.Right, At( renderer, 2 ).Bounds.X );
		Assert.Equal( At( renderer, 2 ).Bounds.Right + 6, At( renderer, 3 ).Bounds.X );
		float height = At( renderer, 0 ).Bounds.Height;
		Assert.Equal( 2 + ( 56 - height ) / 2, At( renderer, 0 ).Bounds.Y );
		Assert.Empty( renderer.InvisibleBarItems );
	}

	[Fact]
	public void HidesAndListsItemsThatHaveNoRoom()
	{
		control.Add( "New" );
		BarItem hidden = control.Add( "Hid" );
		control.Bar.HiddenItems.Add( hidden );
		control.Add( "Gone" ).Visible = false;
		BarItem wide = control.Add( "A much wider caption" );
		BarItem last = control.Add( "Cut" );
		SingleLineBarRenderer renderer = LaidOut( 1000, 30 );
		renderer.Bounds = new RectangleF( 0, 0, At( renderer, 0 ).Bounds.Right + At( renderer, 4 ).Bounds.Width + 1, 30 );
		renderer.ComputeBarItemPositions( control );

		Assert.True( At( renderer, 0 ).Visible );
		Assert.False( At( renderer, 3 ).Visible );
		Assert.True( At( renderer, 4 ).Visible );
		Assert.Equal( new object[] { hidden, wide }, renderer.InvisibleBarItems.ToArray() );

		control.Bar.AllowItemsReorderOnShrunk = false;
		renderer.ComputeBarItemPositions( control );
		Assert.False( At( renderer, 4 ).Visible );
		Assert.Equal( new object[] { hidden, wide, last }, renderer.InvisibleBarItems.ToArray() );
	}
}
