/*
 * Contract every module shares: a description, a menu title, a parent name and the action it runs.
 */
using System;

namespace Designer.Modules.Common
{
	public interface IModule
	{
		string Description { get; }
		string MenuTitle { get; }
		string Parent { get; }
		Action Execute { get; }
	}
}
