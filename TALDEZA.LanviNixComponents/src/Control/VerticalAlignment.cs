/*
 * Orders Center, Top and Bottom from 0, the same order as the Graphic enum.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum VerticalAlignment
	{
		Center,
		Top,
		Bottom
	}
}
