/*
 * A WPF user control that holds a shelf list and a books area in a grid and passes calls from
 * other code on to the books area (BsBooksView). Most of these calls go through the dispatcher:
 * Invoke waits until the update has run, and BeginInvoke only queues it. A static field keeps the
 * most recently built instance, and Instance creates one if none exists yet. A get-books click on
 * the shelf view switches the books area to a screen chosen by branding. OpenCloseShelves hides or
 * shows the 200-wide shelf column and resizes the books area to match.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WinOfflineReader.Model;
using WinOfflineReader.Enum;
using System.Windows.Threading;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for BSShelvesBookPanelView.xaml
    /// </summary>
    public partial class BSShelvesBookPanelView : UserControl
    {
        /// <summary>
        /// Assigned only in time_Tick, which builds a new get-books view for grid column 1.
        /// </summary>
        private BSGetBooksView getbooksView;

        /// <summary>
        /// time_Tick stops this timer before doing any work, so each Start produces at most one
        /// extra view.
        /// </summary>
        DispatcherTimer time;
        /// <summary>
        /// Overwritten by every constructor call, so it points to the last control created, whether
        /// XAML or Instance created it.
        /// </summary>
        private static BSShelvesBookPanelView _instance;

        public BSShelvesBookPanelView()
        {
            InitializeComponent();
            // Setting the field here lets Instance return a control that XAML has already built
            // instead of creating a second one.
            _instance = this;

            // Both handlers are attached once per construction, and the auth handler also serves
            // views created later in time_Tick.
            shelvesView.GetBooksClickedEvent += new ShelvesView.GetBooksClickedEventHandler(shelvesView_GetBooksClickedEvent);
            BsBooksView.GetBookPanel.AuthRetailUserEvent += new BSGetBooksView.ClickedEventHandler(getbooksView_AuthRetailUserEvent);
        }

        void shelvesView_GetBooksClickedEvent()
        {
            // Added for PublisherReader
            if (OfflineModel.Instance.publisher_branding == ApplicationName.PublisherReader.Value)
            {
                // BeginInvoke only queues the switch, so the log line below prints before the
                // screen actually changes.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    BsBooksView.BooksView("ThumbnailView");

                }));
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    BsBooksView.BooksView("GetBooks");

                }));
            }
            Console.WriteLine(" *** shelvesView_GetBooksClickedEvent *** ");
        }

        public void SortRefresh()
        {
            BsBooksView.SortRefresh();
        }

        /// <summary>
        /// Builds a fresh get-books view, wires the same auth handler to it and places it in column
        /// 1, to the right of the shelf column 0.
        /// </summary>
        void time_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("time_Tick ----- ");
            // Stopping first prevents later ticks from adding another get-books view to the grid
            // each time.
            time.Stop();

            getbooksView = new BSGetBooksView();
            getbooksView.Loaded += new RoutedEventHandler(getbooksView_Loaded);
            getbooksView.AuthRetailUserEvent += new BSGetBooksView.ClickedEventHandler(getbooksView_AuthRetailUserEvent);

            Grid.SetColumn(getbooksView, 1);
            BookShelfGrid.Children.Add(getbooksView);
        }

        void getbooksView_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void time_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

        }

        /// <summary>
        /// The dictionary must contain a "username" key, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        void getbooksView_AuthRetailUserEvent(Dictionary<string, string> loginDetails)
        {
            Console.WriteLine("Auth User::" + loginDetails["username"]);
        }
       
        /// <summary>
        /// Toggles the shelf column between 200 and 0 and gives the book area the difference. For
        /// example, an 800-wide book panel becomes 1000 on collapse and 600 on expand. The inner
        /// list stays 15 narrower and item grids stay 20 narrower, and no width goes below 0.
        /// </summary>
        internal void OpenCloseShelves()
        {
            // Any exception inside is caught and discarded, so widths already set before the
            // failure keep their new values.
            try
            {
                // A width above 0 means the shelves are open, so this branch collapses them.
                if (BookShelfGrid.ColumnDefinitions[0].Width.Value > 0)
                {
                    double bookAreaWidth = BsBooksView.BookPanel.ActualWidth + 200;
                    // Only the first item of the thumbnail panel is resized. If that item is not a
                    // BSBookListView, only the two panels get the new width.
                    BSBookListView view = BsBooksView.BookThumbPanel.Items.Count > 0 ? (BsBooksView.BookThumbPanel.Items[0] as BSBookListView) : null;
                    BookShelfGrid.ColumnDefinitions[0].Width = new GridLength(0);
                    BsBooksView.BookPanel.Width = bookAreaWidth;
                    BsBooksView.BookThumbPanel.Width = bookAreaWidth;
                    if (view != null)
                    {
                        view.Width = bookAreaWidth;
                        view.InnerListView.Width = bookAreaWidth - 15;
                        for (int i = 0; i < view.InnerListView.Items.Count; i++)
                        {
                            BSBookListItemView itemView = view.InnerListView.Items[i] as BSBookListItemView;
                            itemView.itemGrid.Width = bookAreaWidth - 20;
                            itemView.UpdateLayout();
                        }
                    }
                    this.UpdateLayout();
                }
                else if (BookShelfGrid.ColumnDefinitions[0].Width.Value == 0)
                {
                    // For example, an ActualWidth of 1000 gives 800 for the books area once the
                    // shelf column is back.
                    double bookAreaWidth = BsBooksView.BookPanel.ActualWidth - 200;
                    // If BookPanel is narrower than 200, for example 0 while not laid out, the
                    // GetBooks panel width is used instead, and 0 if that is narrower than 200 too.
                    if (bookAreaWidth < 0) bookAreaWidth = Math.Max(0, BsBooksView.GetBookPanel.ActualWidth - 200);
                    BSBookListView view = BsBooksView.BookThumbPanel.Items.Count > 0 ? (BsBooksView.BookThumbPanel.Items[0] as BSBookListView) : null;

                    BookShelfGrid.ColumnDefinitions[0].Width = new GridLength(200);
                    BsBooksView.BookPanel.Width = bookAreaWidth;
                    BsBooksView.BookThumbPanel.Width = bookAreaWidth;
                    if (view != null)
                    {
                        view.Width = bookAreaWidth;
                        view.InnerListView.Width = Math.Max(0, bookAreaWidth - 15);
                        for (int i = 0; i < view.InnerListView.Items.Count; i++)
                        {
                            BSBookListItemView itemView = view.InnerListView.Items[i] as BSBookListItemView;
                            itemView.itemGrid.Width = Math.Max(0, bookAreaWidth - 20);
                            itemView.UpdateLayout();
                        }
                    }
                    this.UpdateLayout();
                }
            }
            catch { }
        }

        public void Downloading(string value, int per, string dams_id)
        {
            // Invoke blocks the calling thread until the books view has applied the progress
            // update on the UI thread.
            this.Dispatcher.Invoke(delegate { BsBooksView.DownloadingUpdates(value, per, dams_id); });

        }

        public void Downloaded(string value, String dams_id)
        {
            // Like Downloading, this waits for the UI-thread update to finish before returning.
            this.Dispatcher.Invoke(delegate { BsBooksView.DownloadedUpdates(value, dams_id); });
        }

        public void DownloadFailed(string value, string dams_id)
        {
            this.Dispatcher.Invoke(delegate { BsBooksView.DownloadFailed(value, dams_id); });
        }

        public void Queue(string value, string dams_id)
        {
            this.Dispatcher.Invoke(delegate { BsBooksView.DownloadQueueUpdates(value, dams_id); });
        }

        /// <summary>
        /// Passes the thumbnail file for one item to the books view and waits until it has been
        /// applied.
        /// </summary>
        public void updateThumb(string dams_id, string thumbFile)
        {
            this.Dispatcher.Invoke(delegate { BsBooksView.thumbCompleted(dams_id, thumbFile); });
        }

        public void BooksViews(string value)
        {            
            // The view switch is queued rather than waited on, so the caller continues before it
            // takes place.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                BsBooksView.BooksView(value);
            }));
        }

        public void BookListAdd()
        {
            // The header text is set on the calling thread before the list add is queued, so the
            // header is already in place when the item is added.
            BsBooksView.tag.Text = OfflineModel.Instance.bookHeader;

            Dispatcher.BeginInvoke(new Action(() =>
            {
                BsBooksView.ListAddItem();
            }));
        }
        public void getBooksViews()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                BsBooksView.getBooksScreen();
            }));
        }
        public void getBookPanelViews()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                BsBooksView.getBookshelfScreen();
            }));
        }

        public void getBooksLoadingClose()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                BsBooksView.loadingClosed();
            }));
        }

        /// <summary>
        /// Lazily creates a control when none has been built yet, and otherwise returns the last
        /// one the constructor stored.
        /// </summary>
        public static BSShelvesBookPanelView Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BSShelvesBookPanelView();
                }
                return _instance;
            }
        }

        internal void loadPaginationView(bool val)
        {
            // Unlike most forwarders here, this call skips the dispatcher and runs on the caller's
            // thread.
            BsBooksView.LoadPagination(val);
        }

        internal void loadBookshelfWait(String Books)
        {
            // Also calls straight through on the caller's thread, passing the text unchanged.
            BsBooksView.BookshelfWaiting(Books);
        }

    }
}
