using System;
using System.Diagnostics.CodeAnalysis;

namespace Designer.Modules.Common
{
	/// <summary>
	/// Execute returns the action to run rather than running it, so callers can fetch it first.
	/// </summary>
	public interface IModule
	{
		string Description { get; }
		string MenuTitle { get; }
		string Parent { get; }
		[SuppressMessage("Style", "IDE1006:命名样式", Justification = "<Pending>")]
		Action Execute { get; }
	}
}
