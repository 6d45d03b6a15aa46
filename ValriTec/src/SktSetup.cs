namespace ValriTec
{
    /// <summary>
    /// Setting keys for SktCyvotra.SetInt / SetStr.
    /// </summary>
    public static class SktSetup
    {
        public static class LocalMachine
        {
            public const string DISABLE_PORT80 = "ValriTec/Connection/DisablePort80";
        }
    }

    internal static class SKFP
    {
        // the byte that ends a list of event arguments ('z')
        internal const int CPO_END_OF_EVENT_PARAMETERS = 122;
    }
}
