/*
 * Relays the get-books button click to subscribers and reacts to publisher clicks by updating the
 * shared model and the book panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WinOfflineReader.Model;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for ShelvesView.xaml
    /// </summary>
    public partial class ShelvesView : UserControl
    {
        public delegate void GetBooksClickedEventHandler();

        public event GetBooksClickedEventHandler GetBooksClickedEvent;

        public ShelvesView()
        {
            InitializeComponent();
            // Subscribing here ties publisher clicks to the handler below for as long as this
            // control exists.
            publisherListView.PublisherListViewClickedEvent += new ShelvesPublisherListView.ClickedEventHandler(publisherListView_PublisherListViewClickedEvent);
        }

        private void btnGetBooks_Click(object sender, RoutedEventArgs e)
        {
            // With no subscribers, the click does nothing.
            if (GetBooksClickedEvent != null)
            {
                GetBooksClickedEvent();
            }
        }

        void publisherListView_PublisherListViewClickedEvent(object sender, EventArgs e, string publisherTitle)
        {
            // Writes the clicked title into the shared model singleton before the panel's
            // BookListAdd is called.
            OfflineModel.Instance.bookHeader = publisherTitle;
            BSShelvesBookPanelView.Instance.BookListAdd();
        }
    }
}
