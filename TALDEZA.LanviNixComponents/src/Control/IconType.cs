/*
 * Lists three icon sources, Icon, Image and Svg, numbered 0 to 2.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum IconType
	{
		Icon,
		Image,
		Svg
	}
}
