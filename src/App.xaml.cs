using System.Configuration;
using System.Windows;
using WinOfflineReader.Model;

namespace WinOfflineReader
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Read before MainWindow opens, so every view sees the branding.
            OfflineModel.Instance.publisher_branding = ConfigurationManager.AppSettings["publisher_branding"];
        }
    }
}
