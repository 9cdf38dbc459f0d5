/*
 * Single-byte codes exchanged with the device: outgoing command opcodes in decimal, and report
 * type codes written as ASCII characters, all declared as constants.
 */
namespace Dorvera.CommunicationLayer
{
	public static class Commands
	{
		/// <summary>
		/// Opcodes are passed as the byte command argument of IDorveraDevice.SendCommand. For
		/// example, HIDReportConfig.updateNextCalDate sends SET_NEXT_CAL_DATE or TYMP_STORE_CALTAB
		/// this way.
		/// </summary>
		public const byte TYMP_PUMP_INIT = 105;
		public const byte TYMP_SET_PRESSURE = 112;
		public const byte TYMP_SET_REFLEX_TONE = 116;

		public const byte TYMP_SET_MULITFREQ		= 109;
		public const byte TYMP_SET_MULITFREQ_EX		= 110;
		public const byte TYMP_ADJUST_CAL			= 97;

		public const byte TYMP_PREPARE_OFF			= 113;
		public const byte TYMP_RESTART				= 114;
        public const byte TYMP_SET_TONEGEN_ENA		= 102;

		public const byte TYMP_PUMP_GAIN_SET		= 103;
		public const byte TYMP_VALVE_OPEN			= 111;
		public const byte TYMP_SET_LED				= 108;
		public const byte TYMP_VALVE_CLOSE			= 118;
		public const byte TYMP_POS_HOLD				= 120;

		public const byte TYMP_POS_SWING			= 115;
		public const byte TYMP_QUERY_CONFIG			= 208;
		public const byte TYMP_QUERY_CALTAB			= 209;
		public const byte TYMP_QUERY_MAXLEVELS		= 210;
		/// <summary>
		/// HIDReportConfig.updateNextCalDate uses this opcode for builds 861 and below, with a
		/// 4-byte payload: the last Date16 followed by the next Date16.
		/// </summary>
		public const byte TYMP_STORE_CALTAB			= 211;
		public const byte TYMP_SET_LICENSEKEY		= 212;
		public const byte TYMP_USAGE_COUNTER_INC	= 117;

		/// <summary>
		/// Report type codes are character literals cast to byte, so their case matters: 'S' and
		/// 's' are distinct codes.
		/// </summary>
		public const byte TYMP_DTA_STATUS = (byte) 'S';
		public const byte TYMP_DTA_STATUS16 = (byte)'s';
		public const byte TYMP_DTA_CONFREPORT = (byte) 'C';
		public const byte TYMP_DTA_CALTAB = (byte) 'T';
		/// <summary>
		/// HIDReportCaltab recognises a maximum-level table by this type.
		/// </summary>
		public const byte TYMP_DTA_MAXLEVEL = (byte) 'M';
		public const byte TYMP_DTA_DEBUG = (byte) 'D';

		public const byte DTA_TEOAE = (byte)'E';
		public const byte DTA_DPOAE = (byte)'O';

		public const byte DTA_AUDIOMETRY = 0xC0;

		public const byte TYMP_ENTER_BOOTLOADER		= 176;
		public const byte TYMP_SET_SERIAL			= 177;
		public const byte TYMP_CALIBRATE_PRESSURE	= 178;
		public const byte TYMP_SET_PID				= 179;
		public const byte TYMP_TEST_PID				= 180;

		public const byte TYMP_JUMP					= 189;
		public const byte TYMP_SET_MOTORVOLTAGE		= 190;

		public const byte TYMP_FW_UPDATE_START		= 240;
		public const byte TYMP_FW_UPDATE_DATA		= 241;
		public const byte TYMP_FW_UPDATE_DONE		= 242;

		public const byte TEOAE_START				= 160;
		public const byte DPOAE_START				= 161;
		public const byte OAE_STOP					= 162;

		public const byte AUDIO_SET_TONE			= 170;
		public const byte AUDIO_CAL_TONE			= 172;

		public const byte GET_RAW_EEPROM			= 218;
		public const byte SET_RAW_EEPROM			= 219;

		/// <summary>
		/// Sent by HIDReportConfig.updateNextCalDate only when build is above 861. The payload is
		/// the 2-byte Date16 of the next calibration.
		/// </summary>
		public const byte SET_NEXT_CAL_DATE			= 220; 

	}
}
