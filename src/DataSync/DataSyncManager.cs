using System;
using System.IO;
using System.Threading.Tasks;

namespace quaviVio
{
    /// <summary>
    /// Keeps the local database in step with the online service.
    /// </summary>
    public class DataSyncManager
    {
        public static DataSyncManager Instance { get; } = new DataSyncManager();

        /// <summary>
        /// The plain settings that hold the online account and the attachments folder. An empty
        /// attachmentsPath becomes quaviVio/Attachments in the user's local application data, and
        /// the folder is made when missing, so attachments always have a place.
        /// </summary>
        internal Properties.Settings settings
        {
            get
            {
                Properties.Settings settings = Properties.Settings.Default;
                if (string.IsNullOrEmpty(settings.attachmentsPath))
                    settings.attachmentsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "quaviVio", "Attachments");
                Directory.CreateDirectory(settings.attachmentsPath);
                return settings;
            }
        }

        /// <summary>
        /// The online database id of the current customer; attachments are kept under it.
        /// </summary>
        public string onlineDbId;

        /// <summary>
        /// Whether the online service answered the last request.
        /// </summary>
        public bool internetAvailable;

        /// <summary>
        /// While set, changes arriving from the service wait, and are applied once it clears.
        /// </summary>
        public bool pauseOnlineChanges;

        // Issue 4 fills these in.
        public void UploadSlipChanges()
        {
        }

        public void UploadSlipChanges(bool waitForUpload, bool publishChange)
        {
        }

        public Task UpdateCurrentCustomerAsync()
        {
            return Task.CompletedTask;
        }

        public void PublishTableChanged(string table)
        {
        }
    }
}
