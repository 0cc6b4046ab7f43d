/*
 * Lists nineteen port domains numbered 0 to 18, with Unknown first and IR last.
 */
namespace TALDEZA.LanviNixComponents.Port
{
	public enum Domain
	{
		Unknown,
		Audio,
		Control,
		DataPort,
		Speaker,
		Paging,
		Mux,
		Serial,
		Mediacast,
		AVH,
		HDMISRC,
		HDMIDSP,
		USB,
		UNUSED,
		USBC,
		USBCMST,
		UnknownAV,
		CallSync,
		IR
	}
}
