/*
 * Tests for the device report decoding and Date16 packing. ConfigReport builds a raw configuration
 * report with a chosen build and two packed calibration dates, and Table builds a calibration
 * table of frequency/value entries. SentBy runs updateNextCalDate against the printing
 * DorveraDevice and returns what it printed, which shows the command and payload bytes sent.
 */
using System;
using System.IO;
using System.Linq;
using CommunicationLayer;
using Dorvera.CommunicationLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CommunicationLayerTests
{
	/// <summary>
	/// After the four-byte header, the fields follow the order the first test reads them back in:
	/// serial, build, hw_rev, adc_mid, processor id, six prom id bytes, last and next calibration
	/// Date16, p_scale, modules, counter, i_scale, d_scale. BitConverter writes them in the
	/// machine's byte order; the 16 in the header is read as gain.
	/// </summary>
	static byte[] ConfigReport(int build, ushort lastcal, ushort nextcal)
	{
		return new byte[] { 1, (byte)'C', 16, 0 }
			.Concat(BitConverter.GetBytes(12345)).Concat(BitConverter.GetBytes(build))
			.Concat(BitConverter.GetBytes((short)3)).Concat(BitConverter.GetBytes((short)2048))
			.Concat(BitConverter.GetBytes(0xDEADBEEF)).Concat(new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB })
			.Concat(BitConverter.GetBytes(lastcal)).Concat(BitConverter.GetBytes(nextcal))
			.Concat(BitConverter.GetBytes((short)100)).Concat(BitConverter.GetBytes(0x40010004u))
			.Concat(BitConverter.GetBytes(42u)).Concat(BitConverter.GetBytes((short)5)).Concat(BitConverter.GetBytes((short)7))
			.ToArray();
	}

	/// <summary>
	/// A 49-byte table: the type letter goes in byte 1, then from byte 4 there is one 3-byte entry
	/// per frequency/value pair. Table('T', 1000, -25) puts 1000 at bytes 4 and 5 and -25 as 0xE7
	/// at byte 6. Entries must come in pairs; unused slots stay zero.
	/// </summary>
	static byte[] Table(char type, params int[] entries)
	{
		byte[] raw = new byte[4 + 45];
		raw[1] = (byte)type;
		for (int i = 0; i < entries.Length; i += 2)
		{
			BitConverter.GetBytes((ushort)entries[i]).CopyTo(raw, 4 + i / 2 * 3);
			raw[4 + i / 2 * 3 + 2] = (byte)entries[i + 1];
		}
		return raw;
	}

	[Fact]
	public void DecodesConfigurationReport()
	{
		// 0x326F unpacks to year 2000+25, month (403 & 15) = 3, day 15, giving 2025-03-15; next
		// date 0 gives NotSet.
		var config = new HIDReportConfig(ConfigReport(870, 0x326F, 0));

		Assert.Equal(new object[] { 12345, 870, 3, 2048, 16, 0xDEADBEEF, "0123456789AB" },
			new object[] { config.serial, config.build, config.hw_rev, config.adc_mid, config.gain, config.processorID, config.promIDText() });
		Assert.Equal(new DateTime(2025, 3, 15), config.lastcaldate);
		Assert.Equal(Date16.NotSet, config.nextcaldate);
		Assert.Equal(new object[] { 100, 0x40010004u, 42u, 5, 7 }, new object[] { config.p_scale, config.modules, config.counter, config.i_scale, config.d_scale });
		Assert.True(config.IsLicenseSet(License.TYMP1K | License.SW_COM));
		Assert.False(config.IsLicenseSet(License.TYMP1K | 0x1));
		// A next date of NotSet does not count as expired.
		Assert.False(config.IsCalibrationExpired());
	}

	[Fact]
	public void OlderBuildsLeaveOutLaterFields()
	{
		// Build 650 is expected to read modules but leave the PID scales and counter at zero;
		// build 600 leaves modules zero too.
		var build650 = new HIDReportConfig(ConfigReport(650, 0, 0));
		Assert.Equal(0x40010004u, build650.modules);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { build650.p_scale, build650.i_scale, build650.d_scale });
		Assert.Equal(0u, build650.counter);

		Assert.Equal(0u, new HIDReportConfig(ConfigReport(600, 0, 0)).modules);
	}

	[Fact]
	public void CalibrationExpiresOnlyWithAPastDate()
	{
		// Yesterday counts as expired, two days ahead does not.
		Assert.True(new HIDReportConfig(ConfigReport(870, 0, Date16.ToDate16(DateTime.Today.AddDays(-1)))).IsCalibrationExpired());
		Assert.False(new HIDReportConfig(ConfigReport(870, 0, Date16.ToDate16(DateTime.Today.AddDays(2)))).IsCalibrationExpired());
	}

	/// <summary>
	/// Console.Out is process-wide; the finally restores it even if the call throws.
	/// </summary>
	static string SentBy(HIDReportConfig config)
	{
		TextWriter console = Console.Out;
		var sent = new StringWriter();
		Console.SetOut(sent);
		try
		{
			config.updateNextCalDate(new Stubs.DorveraDevice());
		}
		finally
		{
			Console.SetOut(console);
		}
		return sent.ToString().Trim();
	}

	[Fact]
	public void StoresNextCalibrationDateOnlyWhenNoneIsStored()
	{
		string next = BitConverter.ToString(BitConverter.GetBytes(Date16.ToDate16(DateTime.Now.AddYears(1))));

		// With last date 0x326F and no next date, build 862 is expected to send command 220 with
		// the next date alone, build 861 command 211 with the last date (6F-32) before it, and
		// build 870 with a next date stored sends nothing.
		Assert.Equal("send command 220, payload [" + next + "]", SentBy(new HIDReportConfig(ConfigReport(862, 0x326F, 0))));
		Assert.Equal("send command 211, payload [6F-32-" + next + "]", SentBy(new HIDReportConfig(ConfigReport(861, 0x326F, 0))));
		Assert.Equal("", SentBy(new HIDReportConfig(ConfigReport(870, 0x326F, 0x378D))));
	}

	[Fact]
	public void Date16PacksYearMonthDay()
	{
		// 2027 gives 27 << 9, December 12 << 5, day 13: 0x378D. The time of day is dropped.
		Assert.Equal(0x378D, Date16.ToDate16(new DateTime(2027, 12, 13, 17, 45, 0)));
		Assert.Equal(new DateTime(2027, 12, 13), Date16.FromDate16(0x378D));
		Assert.Equal(Date16.NotSet, Date16.FromDate16(0x0000));
		Assert.Equal(Date16.NotSet, Date16.FromDate16(0xFFFF));
		// February 2027 has 28 days, so day 1+29 = 30 is rejected.
		Assert.Equal(Date16.NotSet, Date16.FromDate16((ushort)(Date16.ToDate16(new DateTime(2027, 2, 1)) + 29)));
		Assert.Equal(0, Date16.ToDate16(Date16.NotSet));
	}

	[Fact]
	public void ReadsCorrectionsInTenthsOfADecibel()
	{
		var caltab = new HIDReportCaltab(Table('T', 1000, -25, 2000, 12));

		// Entries 12 and -25 are expected back as 1.2 and -2.5 dB, in the requested order; 500 Hz
		// is not in the table and yields 0. A 'T' table gives no maximum levels.
		Assert.Equal(new[] { 1.2, -2.5, 0 }, caltab.getCorrections(new ushort[] { 2000, 1000, 500 }));
		Assert.Empty(caltab.MaxLevels());
		Assert.Empty(caltab.MaxLevels5());
	}

	[Fact]
	public void ReadsMaximumLevelTable()
	{
		var caltab = new HIDReportCaltab(Table('M', 1000, 90, 4000, 100));

		// The 'M' entries 90 and 100 are expected as 82.5 and 85, and as 80 and 85 in MaxLevels5.
		Assert.Equal(new[] { 85, 82.5, 0 }, caltab.getMaxlevels(new ushort[] { 4000, 1000, 500 }));
		Assert.Equal(82.5, caltab.MaxLevels()[1000]);
		Assert.Equal(2, caltab.MaxLevels().Count);
		Assert.Equal(80, caltab.MaxLevels5()[1000]);
		Assert.Equal(85, caltab.MaxLevels5()[4000]);
	}
}
