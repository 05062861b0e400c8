namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// The control that owns a bar and lays it out with a BarRenderer.
	/// </summary>
	public interface IBarControl
	{
		Bar Bar { get; }
		bool IsRightToLeft { get; }
		bool LargeIcons { get; }
	}
}
