/*
 * Lists eleven touch screen models numbered 0 to 10 in declaration order.
 */
namespace TALDEZA.LanviNixComponents
{
	public enum TouchScreenModel
	{
		Tsc8,
		Tsc7,
		Tsc3,
		Tsc7t,
		Tsc47,
		Tsc55,
		Tsc80,
		Tsc116,
		TscG35,
		TscG37,
		TscG310
	}
}
