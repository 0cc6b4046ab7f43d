/*
 * Offers two LED styles, Normal as 0 and TriColor as 1.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum LedStyle
	{
		Normal,
		TriColor
	}
}
