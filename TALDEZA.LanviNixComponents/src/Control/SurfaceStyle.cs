/*
 * Lists twelve surface kinds, from EqResponse at 0 to ColorPicker at 11.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum SurfaceStyle
	{
		EqResponse,
		Dynamics,
		MatrixPanner,
		Rta,
		Response,
		FIR,
		GainSignalHistory,
		LeqMeter,
		IIR,
		Plotter,
		MicrophoneBeamformer,
		ColorPicker
	}
}
