/*
 * Fills a publisher list from an XML file when the control loads, passes the same table to a logo
 * download manager, and raises an event with the chosen publisher's title on selection. For one
 * branding, selection first resets the toolbar search box's text and width.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using WinOfflineReader.ViewModel;
using WinOfflineReader.Enum;
using WinOfflineReader.Model;
using WinOfflineReader.Managers;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for ShelvesPublisherListView.xaml
    /// </summary>
    public partial class ShelvesPublisherListView : UserControl
    {
        public event ClickedEventHandler PublisherListViewClickedEvent;

        /// <summary>
        /// Adds the selected publisher's title to the usual sender and event arguments.
        /// </summary>
        public delegate void ClickedEventHandler(object sender, EventArgs e, string publisherTitle);
        public ShelvesPublisherListView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DataSet publishers = new DataSet();
            // The path comes from the app setting when present, otherwise from a constant.
            publishers.ReadXml(ConfigurationManager.AppSettings["PublisherListXMLPath"] ?? Constants.PublisherListXMLPath);
            // Only the first table is read, and each row must have a site_name column.
            DataTable table = publishers.Tables[0];
            foreach (DataRow row in table.Rows)
            {
                publisherList.Items.Add(row["site_name"].ToString());
            }
            PublisherLogoDownloadManager.Instance.addMultiple(ref table);
        }

        private void publisherList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (OfflineModel.Instance.publisher_branding == ApplicationName.IPCReader.Value)
            {
                TextBlock tb= (TextBlock)BSToolBar.Instance.txtWatermark.Template.FindName("txtSearch", BSToolBar.Instance.txtWatermark);
                tb.Text = Properties.Resources.Search;
                tb.Width = 150;
            }
            // If there is code for the event, call it
            string publisherTitle = Convert.ToString(publisherList.SelectedItem);
            if (PublisherListViewClickedEvent != null)
            {
                // The shelf ID is reset only when a handler is attached, just before it runs.
                OfflineModel.Instance.currentShelfID = -1;
                PublisherListViewClickedEvent(sender, e, publisherTitle);
            }
        }


    }
}
