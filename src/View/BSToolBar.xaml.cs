using System.Windows.Controls;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for BSToolBar.xaml
    /// </summary>
    public partial class BSToolBar : UserControl
    {
        private static BSToolBar _instance;

        public BSToolBar()
        {
            InitializeComponent();
            // The last toolbar constructed is the one on screen.
            _instance = this;
        }

        public static BSToolBar Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BSToolBar();
                }
                return _instance;
            }
        }
    }
}
