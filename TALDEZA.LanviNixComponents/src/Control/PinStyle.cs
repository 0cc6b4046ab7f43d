/*
 * Lists eight pin styles whose values line up as bits: Input is 1, Output 2 and Always 4, so Both
 * is 3 and BothAlways is 7.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum PinStyle
	{
		None,
		Input,
		Output,
		Both,
		Always,
		InputAlways,
		OutputAlways,
		BothAlways
	}
}
