/*
 * Lists four button looks, with Gloss as 0 and so the default.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum ButtonVisualStyle
	{
		Gloss,
		Flat,
		Image,
		None
	}
}
