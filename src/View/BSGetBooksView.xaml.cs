/*
 * When Sign In is clicked, collects the typed user name and password and passes them to whoever
 * listens on AuthRetailUserEvent. They are keyed "username" and "password".
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WinOfflineReader.View
{
    /// <summary>
    /// Interaction logic for BSGetBooksView.xaml
    /// </summary>
    public partial class BSGetBooksView : UserControl
    {
        public delegate void ClickedEventHandler(Dictionary<string, string> loginDetails);

        public event ClickedEventHandler AuthRetailUserEvent;

        public BSGetBooksView()
        {
            InitializeComponent();
        }

        private void btnSignIn_Click(object sender, RoutedEventArgs e)
        {
            Dictionary<string, string> loginDetails = new Dictionary<string, string>();
            // A new dictionary is built on each click, so a handler that keeps it never sees later
            // edits.
            loginDetails["username"] = txtUserName.Text;
            loginDetails["password"] = txtPassword.Password;
            // With no handler attached, the click does nothing.
            if (AuthRetailUserEvent != null)
            {
                AuthRetailUserEvent(loginDetails);
            }
        }
    }
}
