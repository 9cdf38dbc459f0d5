using System;

namespace CommunicationLayer
{
	/// <summary>
	/// A date packed in 16 bits as the device stores it: bits 15..9 years since 2000, bits 8..5
	/// month, bits 4..0 day. The time of day is not kept.
	/// </summary>
	public static class Date16
	{
		/// <summary>
		/// Read for a value that is no real date, such as 0x0000 or 0xFFFF from erased memory.
		/// </summary>
		public static readonly DateTime NotSet = DateTime.MinValue;

		public static DateTime FromDate16(ushort value)
		{
			int year = 2000 + (value >> 9);
			int month = (value >> 5) & 0x0F;
			int day = value & 0x1F;

			if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month)) return NotSet;

			return new DateTime(year, month, day);
		}

		public static ushort ToDate16(DateTime date)
		{
			if (date == NotSet) return 0;

			return (ushort)(((date.Year - 2000) << 9) | (date.Month << 5) | date.Day);
		}
	}
}
