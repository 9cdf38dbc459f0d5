/*
 * Decodes a device configuration report from fixed byte offsets into public fields. Fields added
 * in later firmware are read only when build exceeds a threshold. The object answers license
 * checks against the modules bitmask and reports calibration expiry from nextcaldate.
 * updateNextCalDate writes a missing next-calibration date back through an IDorveraDevice. It
 * picks the opcode and payload by build.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommunicationLayer;

namespace Dorvera.CommunicationLayer
{
	public class HIDReportConfig
	{
		public int serial;
		public int build;  // sw_revision
		public int hw_rev;
		public int adc_mid;
		public int gain;
		public byte[] promID;
		public uint processorID;
		public DateTime lastcaldate;
		public DateTime nextcaldate;
		public uint modules;
		public uint counter;
		public int p_scale; // build 701+
		public int i_scale;
		public int d_scale;

		public string promIDText()
		{
			// Formats the six bytes as 12 uppercase hex digits, so { 0x01, 0xAB, ... } starts
			// "01AB". promID must be non-null with six bytes, which only the byte-array
			// constructor guarantees.
			return String.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}",
				promID[0],
				promID[1],
				promID[2],
				promID[3],
				promID[4],
				promID[5]);
		}

		public HIDReportConfig()
		{
		}

		public bool IsLicenseSet(uint license)
		{
			// Every bit of the mask must be present. With modules 0x10004, PTA_4A (0x4) is true
			// and TYMP1K | SW_COM is false. A mask of 0 is always true.
			return ((modules & license) == license);
		}

		public bool IsCalibrationExpired()
		{
			// An unset date counts as not expired.
			if (nextcaldate == Date16.NotSet) return false;

			return (nextcaldate < DateTime.Now);
		}
		public void updateNextCalDate(IDorveraDevice Device)
		{
			// update only if not set
			if (nextcaldate == Date16.NotSet)
			{
				// One year from the local clock. The field changes before sending, so the object
				// holds the new date even if the send fails.
				nextcaldate = DateTime.Now.AddYears(1);
				if (build > 861)
				{
					Device.SendCommand(Commands.SET_NEXT_CAL_DATE, BitConverter.GetBytes(Date16.ToDate16(nextcaldate)));
				} else
				{
					var data = new List<byte>();
					data.AddRange(BitConverter.GetBytes(Date16.ToDate16(lastcaldate)));
					data.AddRange(BitConverter.GetBytes(Date16.ToDate16(nextcaldate)));
					Device.SendCommand(Commands.TYMP_STORE_CALTAB, data);
				}
			}
		}

		public HIDReportConfig(byte[] rawdata)
		{
			gain = rawdata[2];
			// Offsets are fixed: serial 4, build 8, hw_rev 12, adc_mid 14, processorID 16, promID
			// 20, dates 26 and 28, p_scale 30, modules 32, counter 36, i_scale 40, d_scale 42.
			int start_address = 4;

			serial = BitConverter.ToInt32(rawdata, start_address);
			start_address += 4;

			build = BitConverter.ToInt32(rawdata, start_address);
			start_address += 4;

			hw_rev = BitConverter.ToInt16(rawdata, start_address);
			start_address += 2;

			adc_mid = BitConverter.ToInt16(rawdata, start_address);
			start_address += 2;

			processorID = BitConverter.ToUInt32(rawdata, start_address);
			start_address += 4;

			promID = new byte[6];
			Array.Copy(rawdata, start_address, promID, 0, 6);
			start_address += 6;

			lastcaldate = Date16.FromDate16(BitConverter.ToUInt16(rawdata, start_address));
			start_address += 2;

			nextcaldate = Date16.FromDate16(BitConverter.ToUInt16(rawdata, start_address));
			start_address += 2;

			// start_address advances even when a field is skipped, so later offsets do not shift
			// between builds. Full parsing for build above 700 needs at least 44 bytes.
			p_scale = (build > 700) ? BitConverter.ToInt16(rawdata, start_address) : 0;
			start_address += 2;

			modules = (build > 600) ? BitConverter.ToUInt32(rawdata, start_address) : 0;
			start_address += 4;

			counter = (build > 700) ? BitConverter.ToUInt32(rawdata, start_address) : 0;
			start_address += 4;

			i_scale = (build > 700) ? BitConverter.ToInt16(rawdata, start_address) : 0;
			start_address += 2;

			d_scale = (build > 700) ? BitConverter.ToInt16(rawdata, start_address) : 0;
		}
	}
}
