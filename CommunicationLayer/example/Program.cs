/*
 * Decodes one device report given on the command line as hex and prints its contents. The hex text
 * is turned into bytes, and the second byte picks the decoder. A configuration report is printed
 * field by field. A calibration or maximum-level table is looked up at the frequencies given as
 * further arguments. Returns 0 for a known report type and 1 for no arguments or an unknown type.
 */
using System;
using System.Linq;
using CommunicationLayer;
using Dorvera.CommunicationLayer;

namespace DorveraExample
{
	/// <summary>
	/// Decodes one report given as hex, e.g. a configuration report ('C') or a calibration ('T')
	/// or maximum-level ('M') table followed by the frequencies to look up.
	/// </summary>
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("usage: DorveraExample <report as hex> [frequency ...]");
				return 1;
			}

			string hex = args[0].Replace("-", "").Replace(" ", "");
			// Each pair of hex digits becomes one byte, and an odd final digit is dropped, so
			// "0A-ff 3" gives 0x0A, 0xFF.
			byte[] rawdata = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();

			// The report type code sits in the second byte.
			switch (rawdata[1])
			{
				case Commands.TYMP_DTA_CONFREPORT:
					var config = new HIDReportConfig(rawdata);
					Console.WriteLine("serial {0}, build {1}, hardware revision {2}", config.serial, config.build, config.hw_rev);
					Console.WriteLine("ADC mid {0}, gain {1}, processor id {2:X8}, prom id {3}", config.adc_mid, config.gain, config.processorID, config.promIDText());
					Console.WriteLine("last calibration {0}, next calibration {1}", DateText(config.lastcaldate), DateText(config.nextcaldate));
					Console.WriteLine("p/i/d scale {0}/{1}/{2}, counter {3}, modules {4:X8}", config.p_scale, config.i_scale, config.d_scale, config.counter, config.modules);
					Console.WriteLine("licences: TYMP1K {0}, SW_COM {1}, PTA_4A {2}", config.IsLicenseSet(License.TYMP1K), config.IsLicenseSet(License.SW_COM), config.IsLicenseSet(License.PTA_4A));
					Console.WriteLine("calibration expired: {0}", config.IsCalibrationExpired());
					// The next line prints nextcaldate as it stands after updateNextCalDate has
					// run against a stub device.
					config.updateNextCalDate(new Stubs.DorveraDevice());
					Console.WriteLine("next calibration now {0}", DateText(config.nextcaldate));
					return 0;

				case Commands.TYMP_DTA_CALTAB:
				case Commands.TYMP_DTA_MAXLEVEL:
					var caltab = new HIDReportCaltab(rawdata);
					// Each argument after the hex becomes a frequency in Hz. With none, only the
					// table summaries are printed.
					ushort[] frequencies = args.Skip(1).Select(ushort.Parse).ToArray();
					double[] corrections = caltab.getCorrections(frequencies);
					double[] maxlevels = caltab.getMaxlevels(frequencies);
					for (int i = 0; i < frequencies.Length; i++)
					{
						Console.WriteLine("{0} Hz: correction {1} dB, maximum level {2} dB", frequencies[i], corrections[i], maxlevels[i]);
					}
					Console.WriteLine("MaxLevels: {0}", string.Join(", ", caltab.MaxLevels().Select(p => p.Key + " Hz " + p.Value)));
					Console.WriteLine("MaxLevels5: {0}", string.Join(", ", caltab.MaxLevels5().Select(p => p.Key + " Hz " + p.Value)));
					return 0;

				default:
					Console.WriteLine("unknown report type {0}", rawdata[1]);
					return 1;
			}
		}

		static string DateText(DateTime date)
		{
			// Date16.NotSet is what FromDate16 returns for a stored value that is no real date.
			return date == Date16.NotSet ? "not set" : date.ToString("yyyy-MM-dd");
		}
	}
}
