/*
 * Contract for developer modules that form a tree, each exposing its child modules and a way to
 * add one.
 */
using System.Collections.ObjectModel;

namespace Designer.Modules.Common
{
	public interface IDeveloperModule : IModule
	{
		ObservableCollection<IDeveloperModule> Children { get; }
		void AddChild(IDeveloperModule child);
	}
}
