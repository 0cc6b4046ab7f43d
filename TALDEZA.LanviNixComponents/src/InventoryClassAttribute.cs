using System;

namespace TALDEZA.LanviNixComponents
{
	/// <summary>
	/// Marks a type as a class of inventory items; it carries no data.
	/// </summary>
	public class InventoryClassAttribute : Attribute
	{
	}
}
