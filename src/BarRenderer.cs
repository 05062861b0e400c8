using System.Collections;
using System.Drawing;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// Base of the renderers that lay out the items of a bar control's bar.
	/// </summary>
	public abstract class BarRenderer
	{
		protected IBarControl parent;
		protected ArrayList barItemRenderers = new ArrayList();
		protected RectangleF tdbounds;
		protected int padX = 2;
		protected int padY = 4;
		protected int separatorAreaX = 6;

		protected BarRenderer( IBarControl parent )
		{
			this.parent = parent;
			foreach( BarItem item in parent.Bar.Items )
				barItemRenderers.Add( new BarItemRenderer( item ) );
		}

		public Bar Bar { get { return parent.Bar; } }
		public ArrayList BarItemRenderers { get { return barItemRenderers; } }
		public ArrayList InvisibleBarItems { get; } = new ArrayList();

		public RectangleF Bounds
		{
			get { return tdbounds; }
			set
			{
				tdbounds = value;
				OnBoundsAffected();
			}
		}

		protected virtual void OnBoundsAffected()
		{
		}

		/// <summary>
		/// False for an item that is not Visible and, when checkBarHidden is true, for an item the bar hides.
		/// </summary>
		protected bool ShouldDrawVisible( BarItem item, bool checkBarHidden )
		{
			return item.Visible && !( checkBarHidden && Bar.HiddenItems.Contains( item ) );
		}

		public abstract void ComputeBarItemPositions( IGraphicsProvider gp );
		public abstract void GetPreferredSize( IGraphicsProvider gp, ref SizeF preferredSize );
	}
}
