/*
 * Abstract base for all modules. Subclasses must supply the text and the action, while the
 * shortcut members default to none.
 */
using System;
using System.Windows.Input;

namespace Designer.Modules.Common
{
	public abstract class ModuleBase : IModule
	{
		public abstract string Description { get; }
		public abstract string MenuTitle { get; }
		public abstract string Parent { get; }
		public abstract Action Execute { get; }
		/// <summary>
		/// Through these virtual defaults, DesignerModuleBase subclasses meet IDesignerModule's
		/// shortcut members without overriding them.
		/// </summary>
		public virtual Key ShortcutKey => Key.None;
		public virtual ModifierKeys ModifierKey => ModifierKeys.None;
		/// <summary>
		/// Unlike the members above, this empty text is stored once per instance rather than
		/// computed on each read.
		/// </summary>
		public virtual string ShortcutInputGestureText { get; } = "";
	}
}
