/*
 * Keeps one item view per dams_id and redraws a page of them, either as tiles or inside a list
 * view, and switches between the shelf and the GetBooks panel. Download and thumbnail updates find
 * a book by dams_id through book(), which creates and draws it the first time, then set its
 * status, progress or image. Every redraw goes through ListAddItem, which reads the shared layout
 * and currentPage fields. Sorting, page clicks and layout changes therefore all end there.
 * LoadPagination builds one button per page of Constants.bookshelfItems books.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using WinOfflineReader.ViewModel;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for BSBookThumbView.xaml
    /// </summary>
    public partial class BSBookThumbView : UserControl
    {
        /// <summary>
        /// Every book, in the order shown; ListAddItem pages through this list and SortRefresh
        /// reorders it in place.
        /// </summary>
        private List<BSBookListItemView> books = new List<BSBookListItemView>();
        /// <summary>
        /// One list view is reused for every ListView redraw, so its items are cleared each time
        /// instead of the view being rebuilt.
        /// </summary>
        private BSBookListView listView = new BSBookListView();
        private string layout = "ThumbnailView";
        /// <summary>
        /// Zero-based page index; page n starts at book n * Constants.bookshelfItems.
        /// </summary>
        private int currentPage = 0;

        public BSBookThumbView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The book shown for dams_id, made and drawn the first time a download names it.
        /// </summary>
        private BSBookListItemView book(string dams_id)
        {
            // Matches on the exact text of bookName, which the item's constructor sets to the
            // dams_id.
            BSBookListItemView item = books.Find(b => b.bookName.Text == dams_id);
            if (item == null)
            {
                item = new BSBookListItemView(dams_id);
                books.Add(item);
                // A new book redraws the current page, so it appears at once if it falls on that
                // page.
                ListAddItem();
            }
            return item;
        }

        public void DownloadQueueUpdates(string value, string dams_id)
        {
            book(dams_id).status.Text = value;
        }

        public void DownloadingUpdates(string value, int per, string dams_id)
        {
            BSBookListItemView item = book(dams_id);
            item.status.Text = value;
            item.progress.Value = per;
        }

        public void DownloadedUpdates(string value, string dams_id)
        {
            BSBookListItemView item = book(dams_id);
            item.status.Text = value;
            // Setting Value to Maximum fills the bar whatever range the XAML gives it.
            item.progress.Value = item.progress.Maximum;
        }

        public void DownloadFailed(string value, string dams_id)
        {
            BSBookListItemView item = book(dams_id);
            item.status.Text = value;
            item.progress.Value = 0;
        }

        public void thumbCompleted(string dams_id, string thumbFile)
        {
            book(dams_id).thumb.Source = new BitmapImage(new Uri(thumbFile, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// "GetBooks" shows the GetBooks screen; "ThumbnailView" and "ListView" show the shelf in
        /// that layout.
        /// </summary>
        public void BooksView(string value)
        {
            if (value == "GetBooks")
            {
                getBooksScreen();
                return;
            }
            layout = value;
            getBookshelfScreen();
            // Redraws so the current page's books move into the items control of the new layout.
            ListAddItem();
        }

        public void getBooksScreen()
        {
            GetBookPanel.Visibility = Visibility.Visible;
            BookPanel.Visibility = Visibility.Collapsed;
        }

        public void getBookshelfScreen()
        {
            BookPanel.Visibility = Visibility.Visible;
            GetBookPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Redraws the current page of books: as tiles in BookThumbPanel, or in the one list view
        /// it then holds.
        /// </summary>
        public void ListAddItem()
        {
            // Both are emptied first, so no book is still inside an ItemsControl when it is added.
            BookThumbPanel.Items.Clear();
            listView.InnerListView.Items.Clear();
            // Books go straight into the tiles panel, or into the inner list when the layout is
            // "ListView".
            ItemsControl target = layout == "ListView" ? (ItemsControl)listView.InnerListView : BookThumbPanel;
            // With 10 books per page and currentPage 2, indices 20 to 29 are drawn, or fewer if
            // books ends sooner; a page past the end draws none.
            int first = currentPage * Constants.bookshelfItems;
            for (int i = first; i < books.Count && i < first + Constants.bookshelfItems; i++)
            {
                target.Items.Add(books[i]);
            }
            if (layout == "ListView")
            {
                // In list layout the tiles panel holds only the list view, which in turn holds the
                // page's books.
                BookThumbPanel.Items.Add(listView);
            }
        }

        public void SortRefresh()
        {
            // Sorts by name, ignoring case, under the current culture; currentPage is kept, so the
            // same page may now show other books.
            books.Sort((a, b) => string.Compare(a.bookName.Text, b.bookName.Text, StringComparison.CurrentCultureIgnoreCase));
            ListAddItem();
        }

        public void LoadPagination(bool val)
        {
            // Old buttons are removed first, so hiding or rebuilding leaves no stale pages.
            pagination.pageListPanel.Children.Clear();
            pagination.Visibility = val ? Visibility.Visible : Visibility.Collapsed;
            if (!val)
            {
                return;
            }
            // One button per started page: 25 books at 10 per page give pages 0, 1 and 2, labelled
            // 1 to 3; no books give no buttons.
            for (int page = 0; page * Constants.bookshelfItems < books.Count; page++)
            {
                Button pageButton = new Button();
                pageButton.Content = (page + 1).ToString();
                pageButton.Tag = page;
                pageButton.Margin = new Thickness(2);
                pageButton.Click += new RoutedEventHandler(pageButton_Click);
                pagination.pageListPanel.Children.Add(pageButton);
            }
        }

        void pageButton_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the zero-based page that LoadPagination stored.
            currentPage = (int)((Button)sender).Tag;
            ListAddItem();
        }

        public void BookshelfWaiting(string Books)
        {
            waitingText.Text = Books;
            waitingText.Visibility = Visibility.Visible;
        }

        public void loadingClosed()
        {
            waitingText.Visibility = Visibility.Collapsed;
        }
    }
}
