using System.Windows.Controls;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for BSBookListView.xaml
    /// </summary>
    public partial class BSBookListView : UserControl
    {
        public BSBookListView()
        {
            InitializeComponent();
        }
    }
}
