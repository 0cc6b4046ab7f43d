/*
 * Lists three text box styles, with Normal as 0 and the default.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum TextBoxStyle
	{
		Normal,
		Meter,
		NoBackground
	}
}
