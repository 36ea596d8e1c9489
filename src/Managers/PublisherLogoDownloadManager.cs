/*
 * Starts one logo download per row of a data table, building each command from the row's site id
 * and logo value, then running it. A shared instance is created on first use and handed out from
 * then on.
 */
using System;
using WinOfflineReader.Commands;
using System.Data;

namespace WinOfflineReader.Managers
{
    class PublisherLogoDownloadManager
    {
        public static PublisherLogoDownloadManager instance = null;

        /// <summary>
        /// Overwritten on every loop pass, so after a batch it refers only to the last row's
        /// command.
        /// </summary>
        DownloadPublisherLogoCommand cmd;

        public PublisherLogoDownloadManager()
        {
        }



        public void addMultiple(ref DataTable result)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                // Convert.ToInt32 throws if site_id is DBNull or not numeric, which stops the
                // remaining rows.
                cmd = new DownloadPublisherLogoCommand(Convert.ToInt32(result.Rows[i]["site_id"]), result.Rows[i]["site_logo"].ToString());

                // Handlers are attached before execute so the command's completion or error is not
                // missed.
                cmd.CompleteEvent+=new AbstractCommand.Complete(cmd_CompleteEvent);
                cmd.ErrorEvent+=new AbstractCommand.Error(cmd_ErrorEvent);
                
                cmd.execute();
            }
        }

        void cmd_ErrorEvent(string msg)
        {
        }

        void cmd_CompleteEvent(object sender, EventArgs e)
        {
        }



    /// <summary>
    /// The instance is built lazily on the first read and that same object is returned on every
    /// later read.
    /// </summary>
    public static PublisherLogoDownloadManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PublisherLogoDownloadManager();
                }
                return instance;
            }
        }
    }
}
