using System;
using System.Collections;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// How a bar lays out its items.
	/// </summary>
	[Flags]
	public enum BarStyle
	{
		MultiLine = 1
	}

	/// <summary>
	/// A toolbar or menu bar: its items, the items that begin a group and the items it hides.
	/// </summary>
	public class Bar
	{
		public ArrayList Items { get; } = new ArrayList();
		public ArrayList GroupBeginnings { get; } = new ArrayList();
		public ArrayList HiddenItems { get; } = new ArrayList();
		public bool AllowItemsReorderOnShrunk { get; set; } = true;
		public BarStyle BarStyle { get; set; }

		public bool IsGroupBeginning( BarItem item )
		{
			return GroupBeginnings.Contains( item );
		}
	}
}
