using System.Drawing;

namespace Syncfusion.Drawing
{
	/// <summary>
	/// Hands in the Graphics that bar items are measured with.
	/// </summary>
	public interface IGraphicsProvider
	{
		Graphics Graphics { get; }
	}
}
