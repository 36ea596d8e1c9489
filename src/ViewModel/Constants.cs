/*
 * A static class of compile-time constants and one settable static property. It holds file-system
 * path fragments, keys and identifiers, service addresses, image resource paths, sort-option
 * labels and colour strings. Nothing in it runs logic. Because these are const, their values are
 * copied into every assembly that references them at compile time, so changing one means
 * rebuilding those callers too.
 */
namespace WinOfflineReader.ViewModel
{
    public static class Constants
    {
        /// <summary>
        /// The leading backslash (a single character after C# escaping) lets this be appended
        /// straight onto a folder path with no separator of its own. ELS_FOLDER_NAME follows the
        /// same pattern and also ends with a backslash.
        /// </summary>
        public const string DB_FILE = "\\content.db";
        /// <summary>
        /// Uses forward slashes, unlike the backslash file-system fragments around it.
        /// </summary>
        public const string THUMBNAIL_PATH = "/images/";
        public const string ELS_FOLDER_NAME = "\\els\\com.microsoft\\";
        public const string Local = "en_IN";
        public const string deviceId = "DEVICE_ID_PLACEHOLDER";
        public const string appVer = "1";
        public const string devID = "5";
        public const string apiKey = "API_KEY_PLACEHOLDER";
        

        /// <summary>
        /// Declared static readonly rather than const, so its value is read at run time instead of
        /// being copied into callers. It is always false as written.
        /// </summary>
        public static readonly bool localSetting = false;
        public const string SaltKey = "SALT_KEY_PLACEHOLDER";
        public const string SecretKey = "SECRET_KEY_PLACEHOLDER";
        public const string SecretMessage = "SECRET_MESSAGE_PLACEHOLDER";
        public const string PDFTronLicenceKey = "PDFTRON_LICENSE_KEY_PLACEHOLDER";
        public const string elsEncryptionKey = "ELS_ENCRYPTION_KEY_PLACEHOLDER";
        /// <summary>
        /// The only mutable member; it stays null until some code assigns it.
        /// </summary>
        public static string version { get; set; }
        public const string PublisherListXMLPath = "http://offline.reader.example/ipcreader/publisherList.xml";
        /// <summary>
        /// A relative path with no host, so it needs a base address before it can be requested.
        /// </summary>
        public const string printUrl = "api/v2.0/epub/getOfflinePrintConfiguration";
        public const string PublisherListUrl = "https://tls-offline.reader.example/ipcreader/json/publisherListAsJSON.json";
        public const string Thumbnail_Image = "/Images/icon_thubnail.png";
        public const string ListView_Image = "/Images/icon_list-view.png";
        public const string Thumbnail_Selected_Image = "/Images/icon_thubnail_selected.png";
        public const string ListView_Selected_Image = "/Images/icon_list-view_selected.png";
        /// <summary>
        /// WPF pack URIs resolve against resources built into the application assembly. The plain
        /// relative image paths above do not use that scheme.
        /// </summary>
        public const string pdfIcon = @"pack://application:,,,/Images/pdf_icon.png";
        public const string epubIcon = @"pack://application:,,,/Images/e-pub_icon.png";
        public const string ImgGigyaSettings = @"/Images/imgGigyaSettings.png";
        public const string vdpIcon = "\\assets\\css\\logo.png";
        public const string muteIcon = "/Images/mute.png";
        public const string volumeIcon = "/Images/Volume.png";

        //Sorting
        public const string AllBooks = "All Books";
        public const string AZ = "Title (A-Z)";
        public const string ZA = "Title (Z-A)";
        public const string downloadTime = "Time of Download";
        public const string mostRead = "Most Read";
        public const string lastRead = "Last Read";
        public const string expiryDate = "Expiry Date";
        public const string BookFormat = "Book Format";

        //color
        public const string PlayerControlsColor = "#4d4d4d";
        /// <summary>
        /// Colours mix #rrggbb hex strings with named colours such as White and Gray.
        /// </summary>
        public const string PlayerBackColor = "#666666";
        public const string srtForeColor = "#ffeb3b";
        public const string backColor = "#ffffff";
        public const string backColorLight = "#f2f2f2";
        public const string alternateColor = "#f2f2f2";
        public const string backselectedcolor = "#dadada";
        public const string border = "White";
        public const string foreColor = "#333333";
        public const string foreColorSemi = "Gray";
        public const string foreColorLight = "#808080";

        public const string BackgroundColor = "#f2f2f2";
        public const string BackgroundLightColor = "#ffffff";
        public const string ForegroundColor = "#333333";
        public const string ForegroundLightColor = "#919191";

        //MetaData
        public const string bmClassKey = "IPCPGMAPPER_";

        //Insight Profile
        public const string InsightProfile = "default";


        //bookshelf
        public const int bookshelfItems = 20;

        public const string LLPkey = "LLP_API_KEY_PLACEHOLDER";
        public const string LLPparam = "llp-api-key";


    }
}
