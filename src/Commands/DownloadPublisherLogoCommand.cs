/*
 * Downloads one publisher logo into a PublisherLogos folder beside the program and names the file
 * by site id plus the URL's extension. It raises CompleteEvent on success, or ErrorEvent with the
 * exception message if anything fails.
 */
using System;
using System.IO;
using System.Net;

namespace WinOfflineReader.Commands
{
    /// <summary>
    /// Saves a publisher's logo as PublisherLogos\{site_id}{extension} under the program's folder.
    /// </summary>
    public class DownloadPublisherLogoCommand : AbstractCommand
    {
        private int site_id;
        private string site_logo;

        public DownloadPublisherLogoCommand(int site_id, string site_logo)
        {
            this.site_id = site_id;
            this.site_logo = site_logo;
        }

        public override void execute()
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublisherLogos");
                // CreateDirectory does nothing when the folder already exists, so every call can
                // run it.
                Directory.CreateDirectory(folder);
                using (WebClient client = new WebClient())
                {
                    // For site 11 and a URL ending in a.png, GetExtension gives ".png" and the
                    // file saved is 11.png.
                    client.DownloadFile(site_logo, Path.Combine(folder, site_id + Path.GetExtension(site_logo)));
                }
            }
            catch (Exception ex)
            {
                OnError(ex.Message);
                // Returning here skips OnComplete, so a failed download raises only ErrorEvent.
                return;
            }
            OnComplete();
        }
    }
}
