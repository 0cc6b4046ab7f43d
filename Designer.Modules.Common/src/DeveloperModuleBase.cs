/*
 * Base for developer modules that can nest, holding child developer modules in an observable
 * collection that reports each change.
 */
using System.Collections.ObjectModel;

namespace Designer.Modules.Common
{
    public abstract class DeveloperModuleBase : ModuleBase, IDeveloperModule
    {
		public void AddChild(IDeveloperModule child)
		{
			Children.Add(child);
		}
		/// <summary>
		/// The private setter keeps one collection per instance, so anything observing it stays
		/// valid. AddChild does not check for duplicates.
		/// </summary>
		public ObservableCollection<IDeveloperModule> Children { get; private set; } = new ObservableCollection<IDeveloperModule>();
	}
}
