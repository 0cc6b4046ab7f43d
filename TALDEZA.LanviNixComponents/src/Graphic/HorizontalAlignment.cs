/*
 * Orders Left, Center and Right from 0, so Left is the default.
 */
namespace TALDEZA.LanviNixComponents.Graphic
{
	public enum HorizontalAlignment
	{
		Left,
		Center,
		Right
	}
}
