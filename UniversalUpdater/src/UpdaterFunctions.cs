/*
 * Reads a remote text file to see whether a newer version exists, then downloads the new file into
 * the temp folder and starts it. CheckForUpdate must run before DownloadFile, because it fills the
 * version, page and link fields and takes the saved file name from the link's content-disposition
 * header. DownloadFile starts an asynchronous download on the shared WebClient. Its events update
 * the owning form's progress bar and title, and when the download finishes they start the file and
 * close the form.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mime;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

namespace UniversalUpdater
{
    class UpdaterFunctions
    {
        #region Properties

        /// <summary>
        /// GetTempPath returns a path ending in a separator, so plain concatenation with fileName
        /// gives the full target path.
        /// </summary>
        private string tempPath = Path.GetTempPath();

        private Version _InstalledVersion;
        public Version InstalledVersion
        {
            get
            {
                return _InstalledVersion;
            }
        }

        private string _AppUpdateUrl;
        public string AppUpdateUrl
        {
            get
            {
                return _AppUpdateUrl;
            }
        }

        private Version _CurrentVersion;
        public Version CurrentVersion
        {
            get
            {
                return _CurrentVersion;
            }
        }

        private string _AppWebPage;
        public string AppWebPage
        {
            get
            {
                return _AppWebPage;
            }
        }
        
        private string _DownloadLink;
        public string DownloadLink
        {
            get
            {
                return _DownloadLink;
            }
        }

        /// <summary>
        /// Only CheckForUpdate sets this, from the server's header, reduced by Path.GetFileName to
        /// a bare name.
        /// </summary>
        private string fileName;


        UpdaterForm form;

        WebClient webClient;
        #endregion
        #region Constructor
        /// <summary>
        /// Class constructor 
        /// </summary>
        /// <param name="InstalledVersion">The installed version.</param>
        /// <param name="AppUpdateUrl">The update Url where text file is placed.</param>
        public UpdaterFunctions(UpdaterForm form, Version InstalledVersion, string AppUpdateUrl)
        {
            webClient = new WebClient();
            this.form = form;
            _InstalledVersion = InstalledVersion;
            _AppUpdateUrl = AppUpdateUrl;
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Check for application update.
        /// </summary>
        /// <returns>True if update is available.</returns>
        public bool CheckForUpdate()
        {
            try
            {
                WebRequest wrGETURL = WebRequest.Create(AppUpdateUrl);
                WebResponse rspResponse = wrGETURL.GetResponse();

                StreamReader reader = new StreamReader(rspResponse.GetResponseStream());
                // The update file's lines are the latest version, such as "2.1.0", then the web
                // page, then the download link. A missing or malformed first line makes Version
                // throw.
                _CurrentVersion = new Version(reader.ReadLine());
                _AppWebPage = reader.ReadLine();
                _DownloadLink = reader.ReadLine();      
                rspResponse.Close();
                // Opening and at once closing the link fills ResponseHeaders, which supply the
                // file name without reading the body.
                webClient.OpenRead(DownloadLink).Close();
                fileName = Path.GetFileName(new ContentDisposition(webClient.ResponseHeaders["content-disposition"]).FileName);
                if (string.IsNullOrEmpty(fileName))
                {
                    throw new Exception("No file name");
                }
                // Versions compare component by component, so a server version 1.10 against an
                // installed 1.9 returns true.
                return CurrentVersion > InstalledVersion;
            }
            catch
            {
                // Every failure in the try, including the missing file name, surfaces with this
                // one message.
                throw new Exception("Cannot contact update server.");
            }
        }

        /// <summary>
        /// Starts file download
        /// </summary>
        public void DownloadFile()
        {
            if (string.IsNullOrEmpty(DownloadLink))
            {
                throw new Exception("No download link");
            }
            // This returns at once; progress and completion arrive through the handlers wired in
            // the constructor.
            webClient.DownloadFileAsync(new Uri(DownloadLink), tempPath + fileName);

        }
        /// <summary>
        /// Stop file download
        /// </summary>
        public void CancelDownload()
        {
            webClient.CancelAsync();
        }
        #endregion
        #region Events
        /// <summary>
        /// Called after file download.
        /// </summary>
        void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancelled downloads are ignored here. Otherwise an error is shown or the saved file
            // is started, and the form closes in both cases.
            if (!e.Cancelled)
            {
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, "Error");
                }
                else
                {
                    Process.Start(tempPath + fileName);
                }
                form.Close();
            }
        }
        /// <summary>
        /// Change program title while downloading file
        /// </summary>
        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which fits the bar's default range, and the
            // title mirrors it.
            form.DownloadProgress.Value = e.ProgressPercentage;
            form.Text = e.ProgressPercentage.ToString() + "%";
        }
        #endregion
    }
}
