namespace Dorvera.CommunicationLayer
{
	/// <summary>
	/// Report and message types named by the delegates and IDorveraDevice; no code reads a member
	/// of them.
	/// </summary>
	public class TympHIDReport
	{
	}

	public class TeoaeHIDReport
	{
	}

	public class DpoaeHIDReport
	{
	}

	public class AudioHIDReport
	{
	}

	public class CommandMessage
	{
	}
}
