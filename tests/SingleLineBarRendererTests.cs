/*
 * Tests SingleLineBarRenderer through TestControl, which serves both as the bar owner and as the
 * graphics provider. xUnit creates a new class instance for each test, so every test starts with
 * an empty bar. Expected values are derived from measured item sizes rather than fixed pixels,
 * because text measurement depends on the font. NarrowRenderer shrinks the display area and
 * records item 1's visibility after each layout.
 */
using System;
using System.Collections;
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

/// <summary>
/// A subclass that narrows the display area and records item 1 after each layout.
/// </summary>
class NarrowRenderer : SingleLineBarRenderer
{
	/// <summary>
	/// The width CorrectDisplayBounds removes; at 0 the bounds pass through unchanged.
	/// </summary>
	public float cut;
	public ArrayList seen = new ArrayList();

	public NarrowRenderer( IBarControl parent ) : base( parent )
	{
	}

	protected override RectangleF CorrectDisplayBounds( RectangleF bounds )
	{
		bounds.Width -= cut;
		return bounds;
	}

	public override void AfterComputeBarItemPositions( IGraphicsProvider gp )
	{
		// One entry is added per layout, so the list shows how item 1 changed from one layout to
		// the next.
		seen.Add( ( (IBarItemRenderer) BarItemRenderers[1] ).Visible );
	}
}

public class SingleLineBarRendererTests
{
	TestControl control = new TestControl();

	IBarItemRenderer At( SingleLineBarRenderer renderer, int index )
	{
		return (IBarItemRenderer) renderer.BarItemRenderers[index];
	}

	/// <summary>
	/// The base constructor creates item renderers from Bar.Items, so every item must be added
	/// before this call.
	/// </summary>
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

		// The expected 2 matches BarRenderer's padX.
		Assert.Equal( 2, At( renderer, 0 ).Bounds.X );
		Assert.False( At( renderer, 1 ).Visible );
		// Item 1 is not Visible, so item 2 is expected to start exactly where item 0 ends.
		Assert.Equal( At( renderer, 0 ).Bounds.Right, At( renderer, 2 ).Bounds.X );
		// Cut begins a group, so a gap of 6, the value of separatorAreaX, is expected before it.
		Assert.Equal( At( renderer, 2 ).Bounds.Right + 6, At( renderer, 3 ).Bounds.X );
		float height = At( renderer, 0 ).Bounds.Height;
		// Items are expected to be centred in the height left after padY; with an item 22 high, Y
		// = 2 + (56 - 22) / 2 = 19.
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
		// The width fits New plus Cut plus 1, but not the wide caption (item 3).
		renderer.Bounds = new RectangleF( 0, 0, At( renderer, 0 ).Bounds.Right + At( renderer, 4 ).Bounds.Width + 1, 30 );
		renderer.ComputeBarItemPositions( control );

		Assert.True( At( renderer, 0 ).Visible );
		Assert.False( At( renderer, 3 ).Visible );
		Assert.True( At( renderer, 4 ).Visible );
		// The item in HiddenItems and the item that had no room are listed; the item with Visible
		// false is not.
		Assert.Equal( new object[] { hidden, wide }, renderer.InvisibleBarItems.ToArray() );

		// Without reordering, Cut comes after the wide item that failed to fit, so it is expected
		// to be dropped as well.
		control.Bar.AllowItemsReorderOnShrunk = false;
		renderer.ComputeBarItemPositions( control );
		Assert.False( At( renderer, 4 ).Visible );
		Assert.Equal( new object[] { hidden, wide, last }, renderer.InvisibleBarItems.ToArray() );
	}

	[Fact]
	public void MirrorsTheLayoutWhenRightToLeft()
	{
		control.IsRightToLeft = true;
		control.Add( "New" );
		control.Add( "Open" );
		BarItem wide = control.Add( "A much wider caption" );
		SingleLineBarRenderer renderer = LaidOut( 1000, 30 );

		// In right-to-left layout, the first item is expected to end at the right edge and the
		// next to end where it starts.
		Assert.Equal( 1000, At( renderer, 0 ).Bounds.Right );
		Assert.Equal( At( renderer, 0 ).Bounds.X, At( renderer, 1 ).Bounds.Right );
		Assert.True( At( renderer, 2 ).Visible );

		// The width equals exactly the span that items 0 and 1 took before, which leaves no room
		// for item 2.
		renderer.Bounds = new RectangleF( 0, 0, 1000 - At( renderer, 1 ).Bounds.X, 30 );
		renderer.ComputeBarItemPositions( control );
		Assert.True( At( renderer, 1 ).Visible );
		Assert.False( At( renderer, 2 ).Visible );
		Assert.Equal( new object[] { wide }, renderer.InvisibleBarItems.ToArray() );
	}

	[Fact]
	public void MeasuresThePreferredSize()
	{
		control.Add( "New" );
		control.Bar.GroupBeginnings.Add( control.Add( "Open" ) );
		BarItem hidden = control.Add( "Cut" );
		hidden.Visible = false;
		control.Bar.GroupBeginnings.Add( hidden );
		control.Add( "Paste" );
		SingleLineBarRenderer renderer = new SingleLineBarRenderer( control );
		SizeF first = At( renderer, 0 ).GetPreferredSize( control );
		// The width counts padX and items 0, 1 and 3; item 2 is not Visible, and the group gaps
		// are added below.
		float drawn = 2 + first.Width + At( renderer, 1 ).GetPreferredSize( control ).Width + At( renderer, 3 ).GetPreferredSize( control ).Width;
		// The height is expected to be padY plus the item height, with a minimum of 22.
		float height = Math.Max( 22, 4 + first.Height );

		SizeF size = SizeF.Empty;
		renderer.GetPreferredSize( control, ref size );
		// With SizeF.Empty passed in, only the first item is expected to be counted, with a
		// minimum width of 10.
		Assert.Equal( new SizeF( Math.Max( 10, 2 + first.Width ), height ), size );

		foreach( BarManager manager in new BarManager[] { null, new MainFrameBarManager(), new BarManager() } )
		{
			hidden.Manager = manager;
			// Open's group gap always counts; the invisible Cut's gap also counts unless its
			// manager is exactly BarManager, so null or MainFrameBarManager give 2 gaps, which
			// adds 12.
			int gaps = manager != null && manager.GetType() == typeof( BarManager ) ? 1 : 2;
			size = new SizeF( 1, 1 );
			renderer.GetPreferredSize( control, ref size );
			Assert.Equal( new SizeF( drawn + gaps * 6, height ), size );

			renderer.Bounds = new RectangleF( 0, 0, 1000, 30 );
			renderer.ComputeBarItemPositions( control );
			// In layout, the gap between items 1 and 3 is expected to be 6 when Cut's gap counts,
			// and 0 otherwise.
			Assert.Equal( At( renderer, 1 ).Bounds.Right + ( gaps - 1 ) * 6, At( renderer, 3 ).Bounds.X );
		}

		hidden.Image = new Bitmap( 1, 1 );
		hidden.ImageSize = new Size( 64, 64 );
		size = new SizeF( 1, 1 );
		renderer.GetPreferredSize( control, ref size );
		// The invisible item's image is expected to set the height: 64 plus padY 4 plus 2 * PadY 3
		// gives 74.
		Assert.Equal( 64 + 4 + 3 * 2, size.Height );

		control.Bar.BarStyle = BarStyle.MultiLine;
		size = new SizeF( 1, 1 );
		renderer.GetPreferredSize( control, ref size );
		// MultiLine style is expected to give only the minimums, 10 by 22.
		Assert.Equal( new SizeF( 10, 22 ), size );
	}

	[Fact]
	public void MeasuresAgainAfterNewBounds()
	{
		control.Add( "New" );
		BarItem hidden = control.Add( "Cut" );
		hidden.Visible = false;
		hidden.Image = new Bitmap( 1, 1 );
		hidden.ImageSize = new Size( 64, 64 );
		SingleLineBarRenderer renderer = LaidOut( 500, 60 );
		// The Y from the first layout, made before any preferred size was measured.
		float estimated = At( renderer, 0 ).Bounds.Y;

		SizeF size = new SizeF( 1, 1 );
		renderer.GetPreferredSize( control, ref size );
		renderer.ComputeBarItemPositions( control );
		// After measuring, the layout is expected to centre in the preferred height less 4 instead
		// of in Bounds.
		Assert.Equal( 2 + ( size.Height - 4 - At( renderer, 0 ).Bounds.Height ) / 2, At( renderer, 0 ).Bounds.Y );

		// Assigning Bounds, even to the same value, calls OnBoundsAffected, and the first Y is
		// expected to return.
		renderer.Bounds = renderer.Bounds;
		renderer.ComputeBarItemPositions( control );
		Assert.Equal( estimated, At( renderer, 0 ).Bounds.Y );
	}

	[Fact]
	public void LetsSubclassesNarrowTheAreaAndFollowEachLayout()
	{
		control.Add( "New" );
		control.Add( "Open" );
		NarrowRenderer renderer = new NarrowRenderer( control );
		renderer.Bounds = new RectangleF( 0, 0, 1000, 30 );
		renderer.ComputeBarItemPositions( control );

		// This leaves room for item 0 only, so seen is expected to record item 1 as visible and
		// then hidden.
		renderer.cut = 1000 - At( renderer, 0 ).Bounds.Right;
		renderer.ComputeBarItemPositions( control );
		Assert.True( At( renderer, 0 ).Visible );
		Assert.Equal( new object[] { true, false }, renderer.seen.ToArray() );
	}
}
