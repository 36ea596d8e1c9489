/*
 * WPF user control code-behind that loads its XAML markup and exposes a static one-item filter
 * list.
 */
namespace WinOfflineReader.View
{
    using System.Collections.Generic;
    using System.Windows.Controls;

    public partial class BSPaginationElements : UserControl
    {
        public BSPaginationElements()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each read builds a new list holding only "...", so changes a caller makes never reach
        /// other callers.
        /// </summary>
        public static List<string> FilterList => new List<string> { "..." };
    }
}
