namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for EpubToolTipPopup.xaml
    /// </summary>
    public partial class EpubToolTipPopup
    {
        public EpubToolTipPopup()
        {
            // Builds ChapterName and PageNo from the XAML; both are null until this runs.
            InitializeComponent();
        }
    }
}
