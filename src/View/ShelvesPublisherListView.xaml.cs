using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using WinOfflineReader.Bootstrap;
using WinOfflineReader.ViewModel;
using WinOfflineReader.Enum;
using WinOfflineReader.Model;
using WinOfflineReader.Exceptions;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for ShelvesPublisherListView.xaml
    /// </summary>
    public partial class ShelvesPublisherListView : UserControl
    {
        public event ClickedEventHandler PublisherListViewClickedEvent;

        public delegate void ClickedEventHandler(object sender, EventArgs e, string type);
        public ShelvesPublisherListView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void publisherList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (OfflineModel.Instance.publisher_branding == ApplicationName.IPCReader.Value)
            {
                // Throws if the watermark template has no "txtSearch" TextBlock part.
                TextBlock tb= (TextBlock)BSToolBar.Instance.txtWatermark.Template.FindName("txtSearch", BSToolBar.Instance.txtWatermark);
                tb.Text = Properties.Resources.Search;
                tb.Width = 150;
            }
            // If there is code for the event, call it
            string publisherTtitle = this.Name;
            if (PublisherListViewClickedEvent != null)
            {
                // The shelf choice is reset to -1 only when a listener is attached; with no
                // subscriber the current shelf is kept.
                OfflineModel.Instance.currentShelfID = -1;
                // The string passed on is this control's own Name, not the selected list item.
                PublisherListViewClickedEvent(sender, e, publisherTtitle);
            }
        }


    }
}
