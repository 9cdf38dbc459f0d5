/*
 * Declares the delegate types behind IDorveraDevice's events, plus enums and constants shared by
 * device code. These cover LED colour bits and modes, signal and pump status codes, USB
 * identifiers, and the license bits tested by HIDReportConfig.IsLicenseSet.
 */
namespace Dorvera.CommunicationLayer
{
	public delegate void DataReceivedDelegate(byte[] data);
	public delegate void ReportAvailableDelegate(TympHIDReport report);
	public delegate void ConfigReportAvailableDelegate(HIDReportConfig report);
	public delegate void CalibReportAvailableDelegate(HIDReportCaltab report);
	public delegate void TeoaeReportAvailableDelegate(TeoaeHIDReport report);
	public delegate void DpoaeReportAvailableDelegate(DpoaeHIDReport report);
	public delegate void AudioReportAvailableDelegate(AudioHIDReport report);
	public delegate void ConnectedDelegate();
	public delegate void DisConnectedDelegate();
	public delegate void PatientButtonStateChangedDelegate(bool state);
	public delegate void PatientButtonAvailableChangedDelegate(bool state);


	/// <summary>
	/// Colour values are bit flags, and mixed colours are unions of them: Cyan is 0x200 | 0x40 =
	/// 0x240, and White is 0x340. Probe is a separate bit.
	/// </summary>
	public enum Led
	{
		Red = 0x100,
		Green = 0x40,
		Blue = 0x200,
		Cyan = Blue | Green,
		Magenta = Blue | Red,
		Yellow = Green | Red,
		White = Red | Green  |  Blue,
		
		Probe = 0x1000
	}

	public enum LedState
	{
		LED_OFF = 0,
		LED_STEADY,
		LED_BLINK_FAST,
		LED_HEARTBEAT,
		LED_OFF_DELAYED,
		LED_CUSTOM,
		LED_POSITVE,
		LED_NEGATIVE,
		LED_CUSTOM_EX,
		/// <summary>
		/// The preceding members count implicitly from 0 to 8, and this one jumps explicitly to 99.
		/// </summary>
		LED_AUTOSTATE = 99
	}

	

	public enum SignalType
	{
		Sine = 0x03,
		Pulsed = 0x7
	}

	/// <summary>
	/// Status values are character codes, so each member is the int value of its letter.
	/// TYMP_STAT_BOOTING alone is 0.
	/// </summary>
	public enum PumpState
	{
		TYMP_STAT_BOOTING = 0,
		TYMP_STAT_PUMPLIMIT_LO = 'L',
		TYMP_STAT_PUMPLIMIT_HI = 'H',
		TYMP_STAT_INIT_OK = 'O',
		TYMP_STAT_INIT_FAIL = 'F',
		TYMP_STAT_PRESSURE_LIMIT = 'V',
		TYMP_STAT_STALLED = 'S',
		TYMP_STAT_PRESOFFSET = 'P',
	}

	public static class IDs
	{
		public const int USB_VID = 0x0483;
		public const int PID_TYMP = 0xA2B4;
		public const int PID_AUDIO = 0xA4E1;
	}
	
	/// <summary>
	/// Masks compared against HIDReportConfig.modules, which is 0 for builds up to 600, so those
	/// builds report no license set.
	/// </summary>
	public static class License
	{
		public const uint TYMP1K = 0x10000;
		public const uint SW_COM = 0x40000000;
		public const uint PTA_4A = 0x4;
	}
}
