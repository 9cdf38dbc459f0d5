// Stand-in for the instrument (hardware, not on these machines): implements IDorveraDevice so that
// a caller can hand a device to the communication layer. SendCommand prints the command byte and
// the payload bytes it is given; every other member does nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Dorvera.CommunicationLayer;

namespace Stubs
{
	public class DorveraDevice : IDorveraDevice
	{
		public event ConnectedDelegate Connected { add { } remove { } }
		public event DisConnectedDelegate DisConnected { add { } remove { } }
		public event DataReceivedDelegate DataReceived { add { } remove { } }
		public event ReportAvailableDelegate ReportReceived { add { } remove { } }
		public event ConfigReportAvailableDelegate ConfigReportReceived { add { } remove { } }
		public event CalibReportAvailableDelegate CalibReportReceived { add { } remove { } }
		public event TeoaeReportAvailableDelegate TeoaeReportReceived { add { } remove { } }
		public event DpoaeReportAvailableDelegate DpoaeReportReceived { add { } remove { } }
		public event AudioReportAvailableDelegate AudioReportReceived { add { } remove { } }

		public bool Connect() { return false; }
		public void ConnectAndReTry() { }
		public void Disconnect() { }
		public bool initPump() { return false; }

		public bool IsDeviceConnected { get { return false; } }
		public bool IsInstallingDrivers { get { return false; } }
		public int Status { get { return 0; } }
		public int UsbId { get { return 0; } }

		public void SendCommand(byte command)
		{
			SendCommand(command, new byte[0]);
		}

		public void SendCommand(byte command, byte payload)
		{
			SendCommand(command, new[] { payload });
		}

		public void SendCommand(byte command, IEnumerable<byte> payload)
		{
			Console.WriteLine("send command {0}, payload [{1}]", command, BitConverter.ToString(payload.ToArray()));
		}

		public void SendMessage(CommandMessage message) { }

		public void sendPressureCommand(int pressure, int rate) { }
		public void sendReflexToneCommand(short durationPulses, short level, short frequency) { }
		public void sendReflexToneDurationCommand(int duration, int level, int frequency) { }
		public void sendTonegenCommand(int freq, bool mf, byte tc = 11, short clipval = 8192) { }
		public void sendCalibrationToneGenCommand(int freq, int level) { }
		public void sendLEDCommand(LedState mode, int extradata = 0) { }
	}
}
