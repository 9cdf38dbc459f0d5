namespace Valmetix.DataHandler
{
    /// <summary>
    /// Base of the data handlers of the practice systems the module runs in; dataHandler is the
    /// one in use, or null without a practice system.
    /// </summary>
    public abstract class PlatformSpecificDataHandler
    {
        public static PlatformSpecificDataHandler dataHandler;
    }

    /// <summary>
    /// Data handler used when the module runs under Noah.
    /// </summary>
    public class NoahHandler : PlatformSpecificDataHandler
    {
    }
}
