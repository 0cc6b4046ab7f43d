/*
 * Lists four script access levels: None as 0, then External, Script and All.
 */
namespace TALDEZA.LanviNixComponents
{
	[InventoryClass]
	public enum ScriptAccessMode
	{
		None,
		External,
		Script,
		All
	}
}
