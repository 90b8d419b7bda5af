using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using quaviVio.Database;
using quaviVio.DataModel;
using quaviVio.Managers;
using quaviVio.Online.Networking;

namespace quaviVio
{
    /// <summary>
    /// Keeps the local database in step with the online service. Start signs in and downloads
    /// every table, then asks every few seconds which tables other sign-ins changed and downloads
    /// those. A slip's timestamp marks a local change not yet sent: UploadSlipChanges sends such
    /// slips and sets it back to DateTime.MinValue, which downloaded slips carry too.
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

        /// <summary>
        /// The synced tables: the code the service reports a change under, the local table and
        /// the service's resource, in the order they are downloaded (slips after what they name).
        /// </summary>
        private static readonly string[,] tables =
        {
            { "U", "USER", "users" },
            { "C", "CLIENT", "clients" },
            { "R", "REFERENCE", "references" },
            { "A", "ACTIVITY", "activities" },
            { "I", "INFO", "info" },
            { "B", "ABBREVIATION", "abbreviations" },
            { "S", "SLIP", "slips" },
        };

        private const int pollInterval = 5000;
        private readonly object syncLock = new object();
        private readonly HashSet<string> waitingTables = new HashSet<string>();
        private readonly Dictionary<string, string> lastModified = new Dictionary<string, string>();
        private CustomerOnlineContainerClass customer;
        private Timer pollTimer;

        /// <summary>
        /// Starts syncing on a timer thread: the first tick signs in and downloads everything.
        /// </summary>
        public void Start()
        {
            pollTimer = new Timer(state => CheckForChanges(), null, 0, pollInterval);
        }

        /// <summary>
        /// Stops the timer; a tick already running finishes on its own.
        /// </summary>
        public void Stop()
        {
            pollTimer?.Dispose();
            pollTimer = null;
        }

        /// <summary>
        /// One tick: signs in when not signed in (every table then waits to be downloaded, and
        /// the slips changed meanwhile are sent), or else collects the tables the service reports
        /// changed; then, unless changes are paused, downloads the waiting tables. A tick that
        /// finds another one or an upload running is skipped.
        /// </summary>
        public void CheckForChanges()
        {
            if (!Monitor.TryEnter(syncLock))
                return;
            try
            {
                // A service that no longer knows the sign-in (it restarted) clears it, and the
                // sign-in below then starts over.
                quaraTorNetworkClient client = quaraTorNetworkClient.Instance;
                List<string> changed = client.signedIn ? client.ChangedTables() : null;
                if (!client.signedIn)
                {
                    if (!SignIn())
                        return;
                    for (int i = 0; i < tables.GetLength(0); i++)
                        waitingTables.Add(tables[i, 0]);
                    // Slips changed while signed out (the program closed or the service out of
                    // reach) are sent now.
                    UploadSlipChanges(true, true);
                }
                else if (changed != null)
                {
                    waitingTables.UnionWith(changed);
                }
                if (pauseOnlineChanges)
                    return;
                for (int i = 0; i < tables.GetLength(0); i++)
                {
                    if (waitingTables.Contains(tables[i, 0]) && DownloadTable(tables[i, 1], tables[i, 2]))
                        waitingTables.Remove(tables[i, 0]);
                }
            }
            finally
            {
                Monitor.Exit(syncLock);
            }
        }

        /// <summary>
        /// Signs in with the account's email and password and applies the customer record: the
        /// online database id and the security flags.
        /// </summary>
        private bool SignIn()
        {
            // The plain settings: the attachments folder that the settings property makes is not
            // needed here.
            Properties.Settings settings = Properties.Settings.Default;
            quaraTorNetworkClient client = quaraTorNetworkClient.Instance;
            if (!client.SignIn(settings.onlineEmail, SecurityManager.Instance.password))
                return false;
            customer = client.CurrentCustomer();
            if (customer == null || customer.record_data == null)
                return false;

            CustomerDataClass record = customer.record_data;
            onlineDbId = record.tsDatabaseId;
            settings.CustomerAdmin = record.admin;
            if (record.security != null)
            {
                SecurityManager.CanApproveSlips = record.security.canApproveSlips;
                settings.SecurityHideSlips = record.security.hideSlips;
                settings.SecuritySetRates = record.security.setRates;
                settings.SecuritySeeRates = record.security.seeRates;
                settings.SecurityAddEditClients = record.security.addEditClients;
                if (record.security.defaultUser > 0)
                    settings.SettingDefaultUser = record.security.defaultUser;
            }
            settings.Save();
            lastModified.Clear();
            DatabaseManager.Instance.dataChanged?.Invoke("CUSTOMER", null);
            return true;
        }

        /// <summary>
        /// Downloads the table's records changed since the last download, stores them and raises
        /// dataChanged with them. False when the service did not answer.
        /// </summary>
        private bool DownloadTable(string table, string resource)
        {
            string since;
            lastModified.TryGetValue(table, out since);
            List<Tuple<BaseOnlineContainerClass, BaseDataClass>> records = Download(resource, since);
            if (records == null)
                return false;

            List<BaseDataClass> changed = new List<BaseDataClass>();
            foreach (var record in records)
            {
                if (Store(table, record.Item1, record.Item2))
                    changed.Add(record.Item2);
                if (string.CompareOrdinal(record.Item1.modified_at, since) > 0)
                    since = record.Item1.modified_at;
            }
            lastModified[table] = since;
            if (changed.Count > 0)
                DatabaseManager.Instance.dataChanged?.Invoke(table, changed);
            return true;
        }

        private static List<Tuple<BaseOnlineContainerClass, BaseDataClass>> Download(string resource, string since)
        {
            quaraTorNetworkClient client = quaraTorNetworkClient.Instance;
            switch (resource)
            {
                case "users":
                    return Records(client.Download<OnlineUsersClass>(resource, since)?.users, c => c.record_data);
                case "clients":
                    return Records(client.Download<OnlineClientsClass>(resource, since)?.clients, c => c.record_data);
                case "references":
                    return Records(client.Download<OnlineReferencesClass>(resource, since)?.references, c => c.record_data);
                case "activities":
                    return Records(client.Download<OnlineActivitiesClass>(resource, since)?.activities, c => c.record_data);
                case "info":
                    return Records(client.Download<OnlineInfosClass>(resource, since)?.info, c => c.record_data);
                case "abbreviations":
                    return Records(client.Download<OnlineAbbreviationsClass>(resource, since)?.abbreviations, c => c.record_data);
                default:
                    return Records(client.Download<OnlineSlipsClass>(resource, since)?.slips, c => c.record_data);
            }
        }

        private static List<Tuple<BaseOnlineContainerClass, BaseDataClass>> Records<T>(List<T> containers, Func<T, BaseDataClass> recordData) where T : BaseOnlineContainerClass
        {
            return containers?.Select(c => Tuple.Create((BaseOnlineContainerClass)c, recordData(c))).ToList();
        }

        /// <summary>
        /// Writes one downloaded record into its table; true when the table changed. Users,
        /// clients, references, activities, info and abbreviations keep the service's RECIDs,
        /// which slips name. A slip is matched to its local row by online id or addRecordId and
        /// keeps that row's RECID; a row with a local change not yet sent is left for the upload.
        /// Deleted slips leave the table; other deleted records stay, marked remoteDeleted.
        /// </summary>
        private static bool Store(string table, BaseOnlineContainerClass container, BaseDataClass record)
        {
            record.onlineId = container.id;
            record.remoteDeleted = container.is_deleted;
            if (table == "SLIP")
            {
                SlipDataClass local = DatabaseManager.Instance.RefreshSlip(new SlipDataClass { onlineId = container.id, addRecordId = record.addRecordId });
                if (local != null && local.timestamp != DateTime.MinValue)
                    return false;
                record.RECID = local != null ? local.RECID : 0;
                record.timestamp = DateTime.MinValue;
                if (container.is_deleted)
                {
                    if (local != null)
                        DatabaseManager.Instance.DeleteFromTable("SLIP", "WHERE RECID == " + local.RECID);
                    return local != null;
                }
            }
            DatabaseManager.Instance.UpdateTable(table, record);
            return true;
        }

        /// <summary>
        /// Sends the local slip changes in the background, and raises dataChanged with the slips
        /// it changed so the open lists show their new ids.
        /// </summary>
        public void UploadSlipChanges()
        {
            UploadSlipChanges(false, true);
        }

        /// <summary>
        /// Sends the slips changed locally since they were last sent: remoteDeleted ones are
        /// deleted online and then locally, the others are stored online, new ones getting their
        /// online id and TID. The other sign-ins are then told that slips changed. waitForUpload
        /// runs it on the caller's thread, else on a worker task; raiseDataChanged raises
        /// dataChanged with the slips it changed.
        /// </summary>
        public void UploadSlipChanges(bool waitForUpload, bool raiseDataChanged)
        {
            if (!waitForUpload)
            {
                Task.Run(() => UploadSlipChanges(true, raiseDataChanged));
                return;
            }
            lock (syncLock)
            {
                quaraTorNetworkClient client = quaraTorNetworkClient.Instance;
                if (!client.signedIn)
                    return;
                List<SlipDataClass> slips = DatabaseManager.Instance.Select<SlipDataClass>("SLIP", "timestamp <> '0001-01-01 00:00:00' OR onlineId IS NULL OR onlineId == ''");
                List<BaseDataClass> changed = new List<BaseDataClass>();
                foreach (SlipDataClass slip in slips.Where(s => s.remoteDeleted))
                {
                    if (!string.IsNullOrEmpty(slip.onlineId))
                    {
                        client.DeleteSlip(slip);
                        if (!internetAvailable)
                            return;
                    }
                    DatabaseManager.Instance.DeleteFromTable("SLIP", "WHERE RECID == " + slip.RECID);
                    changed.Add(slip);
                }

                List<SlipDataClass> sent = slips.Where(s => !s.remoteDeleted).ToList();
                List<SlipOnlineContainerClass> result = null;
                if (sent.Count > 0)
                {
                    OnlineSlipsClass upload = new OnlineSlipsClass { slips = sent.Select(s => new SlipOnlineContainerClass { id = s.onlineId, db_id = onlineDbId, record_data = s }).ToList() };
                    result = client.UploadSlips(upload)?.slips;
                }
                for (int i = 0; result != null && i < result.Count && i < sent.Count; i++)
                {
                    // The row is read again: a change made during the upload keeps its timestamp
                    // and is sent next time.
                    SlipDataClass stored = DatabaseManager.Instance.RefreshSlip(new SlipDataClass { RECID = sent[i].RECID });
                    if (stored == null)
                        continue;
                    stored.onlineId = result[i].id;
                    stored.TID = result[i].record_data.TID;
                    if (stored.timestamp == sent[i].timestamp)
                        stored.timestamp = DateTime.MinValue;
                    DatabaseManager.Instance.UpdateTable("SLIP", stored);
                    changed.Add(stored);
                }

                if (changed.Count > 0)
                {
                    client.PublishTableChanged("S");
                    if (raiseDataChanged)
                        DatabaseManager.Instance.dataChanged?.Invoke("SLIP", changed);
                }
            }
        }

        /// <summary>
        /// Sends the customer's settings (the ones InfoDataClass.getSettings names) to the service.
        /// </summary>
        public Task UpdateCurrentCustomerAsync()
        {
            return Task.Run(() =>
            {
                Properties.Settings settings = Properties.Settings.Default;
                CustomerOnlineContainerClass current = customer;
                if (current == null || current.record_data == null)
                    return;
                SettingsDataClass sent = current.record_data.settings ?? new SettingsDataClass();
                sent.timeIncrement = settings.SettingRounding;
                sent.decimalTime = settings.SettingDecimalTime;
                sent.multipleTimer = settings.SettingAllowMultipleTimers;
                sent.useTimer = settings.SettingUseTimer;
                sent.userNN2 = settings.SettingNN2User;
                sent.clientNN2 = settings.SettingNN2Client;
                sent.refNN2 = settings.SettingNN2Reference;
                sent.actNN2 = settings.SettingNN2Activity;
                current.record_data.settings = sent;
                customer = quaraTorNetworkClient.Instance.UpdateCustomer(current) ?? current;
            });
        }

        /// <summary>
        /// Tells the other sign-ins that a table changed ("S" for slips).
        /// </summary>
        public void PublishTableChanged(string table)
        {
            quaraTorNetworkClient.Instance.PublishTableChanged(table);
        }
    }
}
