/*
 * Contract for designer modules: a menu entry with nested menu placement and an optional WPF
 * keyboard shortcut with its display text.
 */
using System.Windows.Input;

namespace Designer.Modules.Common
{
	public interface IDesignerModule : IModule
	{
		string NestedMenu { get; }
		Key ShortcutKey { get; }
		ModifierKeys ModifierKey { get; }
		string ShortcutInputGestureText { get; }
	}
}
