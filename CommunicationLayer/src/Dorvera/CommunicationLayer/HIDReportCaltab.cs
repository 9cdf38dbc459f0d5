/*
 * Wraps a raw calibration or maximum-level report. Byte 1 holds the report type, and the bytes
 * from offset 4 onward form a packed table of 15 three-byte entries. Each entry is a 16-bit
 * frequency read with BitConverter, followed by one value byte. The lookup methods scan this table
 * linearly. A value byte is read as signed tenths for corrections, or as unsigned quarter steps
 * above 60 for maximum levels. The table must hold at least 45 bytes, or the scans throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorvera.CommunicationLayer
{
	public class HIDReportCaltab
	{
		public byte type;
		public byte[] packed_table;

		public HIDReportCaltab(byte[] rawdata)
		{
			// The two bytes between the type byte and offset 4 are skipped and never read.
			type = rawdata[1];
			packed_table = rawdata.Skip(4).ToArray();
		}


		public double[] getCorrections(ushort[] frequencies)
		{
			double[] result = new double[frequencies.Length];

			for (int ix = 0; ix < frequencies.Length; ix++)
			{
				result[ix] = 0;

				// The first matching entry wins because of break. A frequency with no entry stays
				// 0.
				for (int i = 0; i < 45; i += 3)
				{
					if (BitConverter.ToUInt16(packed_table, i) == frequencies[ix])
					{
						// The byte is reinterpreted as signed, so 0xF6 gives -10 and a correction
						// of -1.0.
						sbyte corr = (sbyte)packed_table[i + 2];
						result[ix] = ((double)corr) / 10;
						break;
					}
				}
			}

			return result;
		}

		public Dictionary<int, double> MaxLevels()
		{
			Dictionary<int, double> result = new Dictionary<int, double>();

			if (type == Commands.TYMP_DTA_MAXLEVEL)
			{
				for (int i = 0; i < 45; i += 3)
				{
					ushort freq = BitConverter.ToUInt16(packed_table, i);
					if (freq == 0) continue;

					byte maxlevel = packed_table[i + 2];

					// Example: a stored byte of 40 gives 60 + 10 = 70.0. If a frequency appears
					// twice, the later entry overwrites the earlier one.
					result[freq] = 60.0 + (maxlevel / 4.0);
				}
			}

			return result;
		}

		public Dictionary<int, int> MaxLevels5()
		{
			Dictionary<int, int> result = new Dictionary<int, int>();

			if (type == Commands.TYMP_DTA_MAXLEVEL)
			{
				for (int i = 0; i < 45; i += 3)
				{
					ushort freq = BitConverter.ToUInt16(packed_table, i);
					if (freq == 0) continue;

					byte maxlevel = packed_table[i + 2];
					// Rounds down to a multiple of 5. Example: byte 63 gives 75.75, divided by 5
					// is 15.15, floored to 15, times 5 is 75.
					result[freq] = ((int)Math.Floor((60.0 + (maxlevel / 4.0)) / 5.0) * 5);
				}
			}

			return result;
		}

		/// <summary>
		/// Unlike MaxLevels, this does not check the type or skip zero frequencies. It decodes
		/// whatever table was received.
		/// </summary>
		public double[] getMaxlevels(ushort[] frequencies)
		{
			double[] result = new double[frequencies.Length];

			for (int ix = 0; ix < frequencies.Length; ix++)
			{
				result[ix] = 0;
				for (int i = 0; i < 45; i += 3)
				{
					if (BitConverter.ToUInt16(packed_table, i) == frequencies[ix])
					{
						byte maxlevel = packed_table[i + 2];
						result[ix] = 60.0 + (maxlevel / 4.0);
						break;
					}
				}
			}

			return result;
		}
	}
}
