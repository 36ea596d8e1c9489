/*
 * A book row or tile named by its dams_id; BSBookThumbView finds each book by this text.
 */
using System.Windows.Controls;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for BSBookListItemView.xaml
    /// </summary>
    public partial class BSBookListItemView : UserControl
    {
        public BSBookListItemView(string dams_id)
        {
            InitializeComponent();
            bookName.Text = dams_id;
        }
    }
}
