namespace Valmetix
{
    /// <summary>
    /// How the module was started.
    /// </summary>
    public enum ApplicationMode
    {
        Standalone
    }

    /// <summary>
    /// Settings shared by the whole module.
    /// </summary>
    public static class Global
    {
        public static ApplicationMode ApplicationMode;
    }
}
