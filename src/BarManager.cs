namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// Manages the bars and items of a form.
	/// </summary>
	public class BarManager
	{
	}

	/// <summary>
	/// The bar manager of a main frame.
	/// </summary>
	public class MainFrameBarManager : BarManager
	{
	}
}
