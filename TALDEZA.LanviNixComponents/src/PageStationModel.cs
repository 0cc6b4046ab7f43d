/*
 * Numbers five page station models from 1 to 5, so no member is 0.
 */
namespace TALDEZA.LanviNixComponents
{
	public enum PageStationModel
	{
		Keypad4PresetBeta = 1,
		Keypad4Preset,
		NoKeypad4Preset,
		NoKeypad8Preset,
		NoKeypad16Preset
	}
}
