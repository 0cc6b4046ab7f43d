/*
 * Base for designer modules. Subclasses supply the nested menu, and ModuleBase's shortcut defaults
 * fill in the rest of IDesignerModule.
 */
namespace Designer.Modules.Common
{
    public abstract class DesignerModuleBase : ModuleBase, IDesignerModule
    {
		public abstract string NestedMenu { get; }
	}
}
