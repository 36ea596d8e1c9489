/*
 * Tests logo downloads against a local HttpListener that serves bytes from the files dictionary by
 * URL path and answers 404 for any other path. The constructor picks a free port, starts the
 * server on a background thread and deletes the PublisherLogos folder, so each test sees only its
 * own downloads. Dispose closes the listener, which ends the serving loop. Rows built by Table
 * pair a site id with a URL, and the tests compare the saved files byte for byte.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WinOfflineReader.Commands;
using WinOfflineReader.Managers;
using Xunit;

namespace WinOfflineReader.Tests
{
    public class PublisherLogoDownloadTests : IDisposable
    {
        private HttpListener listener = new HttpListener();
        private string baseUrl;
        private Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        private string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublisherLogos");

        public PublisherLogoDownloadTests()
        {
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the listener to take.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // GetContext blocks until a request arrives; closing the listener makes it
                    // throw, which ends the loop through the catch.
                    HttpListenerContext context = listener.GetContext();
                    byte[] body;
                    // AbsolutePath keeps the leading slash, so the keys are "/a.png" and not
                    // "a.png".
                    if (files.TryGetValue(context.Request.Url.AbsolutePath, out body))
                    {
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // the listener was closed
            }
        }

        /// <summary>
        /// Takes flat pairs: Table(11, "a.png") gives one row with site_id 11 and site_logo set to
        /// baseUrl + "a.png".
        /// </summary>
        private DataTable Table(params object[] rows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("site_id");
            table.Columns.Add("site_logo");
            for (int i = 0; i < rows.Length; i += 2)
            {
                table.Rows.Add(rows[i], baseUrl + rows[i + 1]);
            }
            return table;
        }

        public void Dispose()
        {
            listener.Close();
        }

        [Fact]
        public void AddMultipleSavesEachPublishersLogo()
        {
            files["/a.png"] = new byte[] { 1, 2, 3 };
            files["/b.png"] = new byte[] { 4, 5, 6, 7 };
            DataTable table = Table(11, "a.png", 12, "b.png");

            PublisherLogoDownloadManager.Instance.addMultiple(ref table);

            Assert.Equal(files["/a.png"], File.ReadAllBytes(Path.Combine(folder, "11.png")));
            Assert.Equal(files["/b.png"], File.ReadAllBytes(Path.Combine(folder, "12.png")));
        }

        [Fact]
        public void MissingLogoRaisesErrorAndLaterRowsStillDownload()
        {
            files["/a.png"] = new byte[] { 1 };
            files["/c.png"] = new byte[] { 3 };
            string error = null;
            // Site 22 points at a path the server does not hold, so the download gets a 404.
            DownloadPublisherLogoCommand cmd = new DownloadPublisherLogoCommand(22, baseUrl + "missing.png");
            cmd.ErrorEvent += new AbstractCommand.Error(delegate(string msg) { error = msg; });
            cmd.execute();
            // The test expects the error message to contain the status code.
            Assert.Contains("404", error);

            DataTable table = Table(21, "a.png", 22, "missing.png", 23, "c.png");
            PublisherLogoDownloadManager.Instance.addMultiple(ref table);

            // Row 23 is still saved even though row 22 failed before it.
            Assert.Equal(files["/c.png"], File.ReadAllBytes(Path.Combine(folder, "23.png")));
        }
    }
}
