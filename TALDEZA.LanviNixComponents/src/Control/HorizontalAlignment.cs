/*
 * Orders Center, Left and Right from 0, unlike the Graphic enum, which starts at Left.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum HorizontalAlignment
	{
		Center,
		Left,
		Right
	}
}
