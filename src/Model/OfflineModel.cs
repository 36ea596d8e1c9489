namespace WinOfflineReader.Model
{
    /// <summary>
    /// The program's shared state: the branding it runs as, the header of the books area and the
    /// shelf chosen.
    /// </summary>
    public class OfflineModel
    {
        private static OfflineModel instance = null;

        public string publisher_branding { get; set; }

        public string bookHeader { get; set; }

        public int currentShelfID { get; set; }

        public static OfflineModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OfflineModel();
                }
                return instance;
            }
        }
    }
}
