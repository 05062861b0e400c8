using System;

namespace Syncfusion.Documentation
{
	/// <summary>
	/// Marks a type that the documentation leaves out.
	/// </summary>
	public sealed class DocumentationExcludeAttribute : Attribute
	{
	}
}
