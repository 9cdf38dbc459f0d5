/*
 * Contract for a connected device. It covers connection lifecycle, events that deliver raw data or
 * parsed reports, and methods that send commands and typed device settings.
 * HIDReportConfig.updateNextCalDate depends only on SendCommand.
 */
using System.Collections.Generic;

namespace Dorvera.CommunicationLayer
{
	public interface IDorveraDevice
	{
		event ConnectedDelegate Connected;
		event DisConnectedDelegate DisConnected;
		event DataReceivedDelegate DataReceived;
		/// <summary>
		/// The typed report events carry the parsed classes, such as HIDReportConfig for
		/// ConfigReportReceived and HIDReportCaltab for CalibReportReceived.
		/// </summary>
		event ReportAvailableDelegate ReportReceived;
		event ConfigReportAvailableDelegate ConfigReportReceived;
		event CalibReportAvailableDelegate CalibReportReceived;
		event TeoaeReportAvailableDelegate TeoaeReportReceived;
		event DpoaeReportAvailableDelegate DpoaeReportReceived;
		event AudioReportAvailableDelegate AudioReportReceived;

		bool Connect();
		void ConnectAndReTry();
		void Disconnect();
		bool initPump();

		bool IsDeviceConnected { get; }
		bool IsInstallingDrivers { get; }
		int Status { get;}
		int UsbId { get;}

		/// <summary>
		/// The overloads send a command alone, with one payload byte, or with a byte sequence.
		/// updateNextCalDate passes both byte[] and List&lt;byte&gt; to the sequence form.
		/// </summary>
		void SendCommand(byte command);
		void SendCommand(byte command, byte payload);
		void SendCommand(byte command, IEnumerable<byte> payload);
		void SendMessage(CommandMessage message);

		void sendPressureCommand(int pressure, int rate);
		void sendReflexToneCommand(short durationPulses, short level, short  frequency);
		void sendReflexToneDurationCommand(int duration, int level, int frequency);
		/// <summary>
		/// When omitted, tc is 11 and clipval is 8192.
		/// </summary>
		void sendTonegenCommand(int freq, bool mf, byte tc = 11, short clipval = 8192);

		void sendCalibrationToneGenCommand(int freq, int level);
		void sendLEDCommand(LedState mode, int extradata = 0);
	}
}
