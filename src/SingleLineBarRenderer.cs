/*
 * Lays out a bar's item renderers in a single row, left to right or mirrored for right-to-left
 * bars, and hides items that do not fit, recording them in InvisibleBarItems. The preferred size
 * is cached in lastKnownPreferredSize. ComputeBarItemPositions fills that cache first when it is
 * empty, and OnBoundsAffected clears it. GetPreferredSize has two modes: an empty incoming size
 * yields a minimal size from the first renderer only, while any other value sums the visible items
 * plus separator gaps. Subclasses can narrow the fitting area through CorrectDisplayBounds and can
 * act after layout through AfterComputeBarItemPositions.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    using Rectangle = System.Drawing.Rectangle;

	/// <summary>
	/// Summary description for SingleLineBarRenderer. Layout the bar items in one line only.
	/// </summary>
    /// <exclude/>
    [Syncfusion.Documentation.DocumentationExclude]
    public class SingleLineBarRenderer: BarRenderer
	{
		/// <summary>
		/// Actual preferred size of the renderer including nested renderers.
		/// This member take care of at least one bar item in the render list to produce size > 0;
		/// </summary>
		protected SizeF lastKnownPreferredSize = SizeF.Empty;

		public SingleLineBarRenderer(IBarControl parent) : base( parent )
		{
		}

		protected override void OnBoundsAffected()
		{
			// Clearing the cache makes the next ComputeBarItemPositions call recompute the size
			// through GetPreferredSize before placing items.
			lastKnownPreferredSize = SizeF.Empty;
			base.OnBoundsAffected ();
		}
        /// <summary>
        /// Resizes the area of display region.
        /// </summary>
        /// <param name="bounds">The bounds.</param>
        /// <returns></returns>
        protected virtual RectangleF CorrectDisplayBounds(RectangleF bounds)
        {
            // The default keeps the full area. An override that returns a narrower rectangle makes
            // the overflow test in ComputeBarItemPositions hide items sooner.
            return bounds;
        }
        /// <summary>
        /// Called after the bar item positions have been computed.
        /// </summary>
        /// <param name="gp">The IGraphicsProvider</param>
        public virtual void AfterComputeBarItemPositions(IGraphicsProvider gp)
        {
        }
        /// <summary>
        /// Computes the bar Item positions.
        /// </summary>
        /// <param name="gp">The IGraphicsProvider</param>
		public override void ComputeBarItemPositions( IGraphicsProvider gp )
		{
            // With no renderers, InvisibleBarItems keeps its old contents and
            // AfterComputeBarItemPositions is not called.
            if (barItemRenderers.Count <= 0)
                return;


            // Reset invalidate bar items.
            InvisibleBarItems.Clear();

			// Make sure we have the preferred size computed.
			if( lastKnownPreferredSize == Size.Empty )
				GetPreferredSize( gp );


			// This is the height used for vertical centering. For example, a cached height of 22,
			// a bounds height of 26 and padY of 4 give 22.
			float maxHeight	= Math.Max( lastKnownPreferredSize.Height, tdbounds.Height ) - padY;
			float x			= tdbounds.X + padX;

			//Prevent aliasing
			x = (float)Math.Round(x); 
			
	
			float y			= tdbounds.Y + padY/2;
			bool  sinceSeparatorX = false;
			bool  prevItemDrawn = false;
			bool  limitedSpace = false;

			foreach( IBarItemRenderer iber in barItemRenderers )
			{
                bool visible = ShouldDrawVisible(iber.BarItem, true);
                bool isRightToLeft = this.parent.IsRightToLeft;

                // A gap is added at most once per run of group starts, and only after some item
                // was drawn, so a group at the very front gets no leading gap.
                if (this.Bar.IsGroupBeginning(iber.BarItem) && sinceSeparatorX == false)
                {
                    if (prevItemDrawn == true)
                    {


                        // A hidden group start still adds the gap when its manager is null or a
                        // MainFrameBarManager. This matches the gap rule in GetPreferredSize.
                        if (visible || (iber.BarItem.Manager == null) || iber.BarItem.Manager is MainFrameBarManager)
                        {
                            // When we encounter a new group, and the items so far have been draw,
                            // add extra spacing before this group.
                            sinceSeparatorX = true;
                            x += this.separatorAreaX;
                        }
                    }
                }
				SizeF iberSize = iber.GetPreferredSize( gp );

				float ibery	  = y;
				float iberyExt= iberSize.Height;

				if( iberyExt < maxHeight && iber.NeedCenterVAlign )
				{
					// For example, maxHeight 22 and an item 16 high move the item down by 3.
					ibery += (maxHeight-iberyExt)/2;
					// If the centered item would pass tdbounds.Height, it falls back to the top
					// position.
					if( ibery + iberyExt > tdbounds.Height )
						ibery = y;
				}
	
				float iberxExt= iberSize.Width;
                // In right-to-left mode, x is measured from the right edge. With width 200, x 10,
                // item width 30 and padX 4, iberx is 200-10-30+4=164.
                float iberx = (isRightToLeft) ? ((tdbounds.Width - x) - iberxExt + padX) : x;
				
				iber.Bounds = new RectangleF( iberx, ibery, iberxExt, iberyExt );
                bool limitedRect = false;
                RectangleF displayBounds = CorrectDisplayBounds(tdbounds);
                if ((isRightToLeft && (iberx < displayBounds.Left)) || (iberx + iberxExt > displayBounds.Right))
                {
                    if (visible)
                    {
                        limitedRect = true;
                        // limitedSpace stays true for the rest of the loop. Unless
                        // AllowItemsReorderOnShrunk is set, every later item is then hidden, even
                        // a small one that would fit.
                        limitedSpace = true;
                    }
                    visible = false;
                    
                }
                if (limitedSpace && !this.Bar.AllowItemsReorderOnShrunk)
                {
                    if (visible)
                    {
                        limitedRect = true;
                    }
                    visible = false;
                }
                // Items cut for space are recorded, along with hidden items for which
                // ShouldDrawVisible with false returns true.
                if (limitedRect || (!visible && ShouldDrawVisible(iber.BarItem, false)))
                {
                    // add invisible barItems.
                    InvisibleBarItems.Add(iber.BarItem); 

                }
				if( visible )
				{
					prevItemDrawn=true;
					sinceSeparatorX=false;
					iber.Visible = true;
					// Only visible items move x forward, so hidden items take up no room in the
					// row.
					x+= iberxExt;
				}
				else 
					iber.Visible = false;
			}
            // Runs after every renderer's Bounds and Visible have been set.
            AfterComputeBarItemPositions(gp);


		}

		protected SizeF GetPreferredSize( IGraphicsProvider gp )
		{
			SizeF result = SizeF.Empty;
			// Passing SizeF.Empty selects the minimal mode, which is based on the first renderer
			// only.
			GetPreferredSize( gp, ref result );
			return result;
		}

		public override void GetPreferredSize(IGraphicsProvider gp, ref SizeF preferredSize )
		{
			bool	hasImages = false; // GroupBars
			Size    maxImageSize = Size.Empty; // GroupBars
			
			if( preferredSize == SizeF.Empty )
			{
				// The first renderer is measured whether or not it is visible.
				preferredSize = new SizeF( padX, padY );

				if( barItemRenderers.Count > 0 )
				{
					IBarItemRenderer iber = (IBarItemRenderer) barItemRenderers[0];
					preferredSize += iber.GetPreferredSize( gp ) ;
				}
			}
			else
			{
				int		nSeperations = 0;
				bool	sinceSeparatorX = false;

				preferredSize = new SizeF( padX, padY );

				// MultiLine bars skip the summing, so the width stays padX until the minimum of 10
				// is applied.
				if( ( (this.Bar.BarStyle & BarStyle.MultiLine) == 0 )
					&& barItemRenderers.Count > 0 )
				{
					foreach( IBarItemRenderer iber in barItemRenderers )
					{
						BarItem iberCommand = iber.BarItem;

						bool gapCounted = false;
						// sinceSeparatorX is never reset here. After the first visible item, every
						// group start counts as a gap.
						if( sinceSeparatorX && this.Bar.IsGroupBeginning( iberCommand ) )
						{
							nSeperations++;
							gapCounted = true;
						}

						if( !hasImages ) // GroupBars
							hasImages = (iber as BarItemRenderer).ShouldDrawImage(); // GroupBars

						if( ShouldDrawVisible( iberCommand, true ) )
						{
							sinceSeparatorX = true;
							SizeF iberSize = iber.GetPreferredSize( gp );
							
							preferredSize.Width += iberSize.Width;
							if( preferredSize.Height < iberSize.Height + padY )
								preferredSize.Height = iberSize.Height + padY;
						}
						else 
						{
							// GroupBars
							bool imageSizeTaken = false;
							// Hidden items still count toward the tallest image. A size that is
							// larger in either dimension replaces the whole stored size.
							if( iberCommand.Image != null )
							{
								if( maxImageSize.Width < iberCommand.ImageSize.Width
									|| maxImageSize.Height < iberCommand.ImageSize.Height )
								{
									maxImageSize = iberCommand.ImageSize;
									imageSizeTaken = true;
								}
							}

							if( !imageSizeTaken )
							{
								ImageList imgList = null;
								if (parent.LargeIcons)
									imgList = iberCommand.LargeImageList;
								else 
									imgList = iberCommand.ImageList;

								if (imgList != null)
								{
									if (maxImageSize.Width < imgList.ImageSize.Width
										|| maxImageSize.Height < imgList.ImageSize.Height)
									{
										maxImageSize = imgList.ImageSize;
									}
								}
							}

							// GroupBars...
						}

						if( !this.ShouldDrawVisible( iber.BarItem, true ) )
						{
							// A gap counted for a hidden group start is taken back, except when
							// the manager is null or a MainFrameBarManager.
							if( gapCounted
								&& iber.BarItem.Manager != null
								&& !(iber.BarItem.Manager is MainFrameBarManager) )
								nSeperations --;
						}
					}

					// For example, 2 gaps with separatorAreaX of 6 add 12.
					preferredSize.Width += nSeperations*separatorAreaX;
				}

				if( preferredSize.Width < 10 )
					preferredSize.Width = 10;
			}

			if( preferredSize.Width < 10 )
				preferredSize.Width = 10;

			//	GroupBars...
			if( hasImages && parent != null )
			{
				// For example, a 32-pixel image, padY of 4 and BarItemRenderer.PadY of 3 raise the
				// height to 42.
				if( preferredSize.Height < maxImageSize.Height + padY + BarItemRenderer.PadY * 2 )
					preferredSize.Height = maxImageSize.Height + padY + BarItemRenderer.PadY * 2;
			}
			// GroupBars

			if( preferredSize.Height < 22 )
				preferredSize.Height = 22;

			// ComputeBarItemPositions reads this cached value when it works out maxHeight.
			lastKnownPreferredSize = preferredSize;
		}
	}
}
