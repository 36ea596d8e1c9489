namespace WinOfflineReader.Enum
{
    /// <summary>
    /// The brandings the program runs as, compared by their Value.
    /// </summary>
    public class ApplicationName
    {
        public static readonly ApplicationName PublisherReader = new ApplicationName("PublisherReader");
        public static readonly ApplicationName IPCReader = new ApplicationName("IPCReader");

        private ApplicationName(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
