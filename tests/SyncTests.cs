/*
 * Tests the data sync against a local server process started for each test. The constructor points
 * the online address setting at that server, resets the shared pause flag and records every
 * dataChanged notice in order through Raised. Dispose unhooks the handler and stops the process.
 * Tests call DataSyncManager.Instance to sign in and download, upload slips or upload the
 * customer. They then check both the local database and the server's state, which Request reads
 * through a separate sign-in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Xunit;
using quaviVio.DataModel;
using quaviVio.Managers;
using quaviVio.Online.Networking;

namespace quaviVio.Tests
{
    /// <summary>
    /// The sync against the stand-in server of stubs/OnlineServer, started for each test on a
    /// free port with the seed that ships beside it.
    /// </summary>
    public class SyncTests : TestDatabase, IDisposable
    {
        private Process server;
        private readonly string address;
        private readonly DataSyncManager sync = DataSyncManager.Instance;
        private readonly List<Tuple<string, List<BaseDataClass>>> raised = new List<Tuple<string, List<BaseDataClass>>>();

        public SyncTests()
        {
            // Binding to port 0 makes the system pick a free port. The listener is then stopped so
            // the server process can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            address = "http://127.0.0.1:" + port + "/";
            server = StartServer(port);

            settings["OnlineServiceAddress"] = address;
            SecurityManager.Instance.password = "demo";
            sync.pauseOnlineChanges = false;
            database.dataChanged += Raised;
        }

        private static Process StartServer(int port)
        {
            // The server folder is four levels above the directory the test binaries run from.
            string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/OnlineServer"));
            Process process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(folder, "server.py") + "\" " + port + " \"" + Path.Combine(folder, "seed.json") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // This read blocks until the server prints its first line, so no request is sent
            // before it accepts connections.
            process.StandardOutput.ReadLine(); // "Listening on ..." once the port is open
            // Reading the redirected error stream in the background keeps its pipe from filling up
            // and stalling the server.
            process.BeginErrorReadLine(); // the request log, dropped
            return process;
        }

        public void Dispose()
        {
            database.dataChanged -= Raised;
            // A test may have stopped the server already, so it is killed only if it is still
            // running. WaitForExit then waits for the process to end.
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit();
        }

        private void Raised(string tableName, IEnumerable<BaseDataClass> records)
        {
            // The records are copied into a list when the notice arrives. A null record list stays
            // null.
            raised.Add(Tuple.Create(tableName, records?.ToList()));
        }

        /// <summary>
        /// A request to the server as another sign-in of the seed's account.
        /// </summary>
        private JObject Request(string method, string path, object body = null)
        {
            using (WebClient web = new WebClient())
            {
                string token = JObject.Parse(web.UploadString(address + "login", "{\"email\":\"demo@example.com\",\"password\":\"demo\"}"))["access_token"].ToString();
                web.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                // Every call signs in again and sends the token as a Bearer header. GET downloads
                // the path, and any other method uploads the body's JSON text with that method.
                return JObject.Parse(method == "GET" ? web.DownloadString(address + path) : web.UploadString(address + path, method, body.ToString()));
            }
        }

        private JToken ServerSlip(string addRecordId)
        {
            // Slips are matched by addRecordId. Single throws if the server holds no slip with it,
            // or more than one.
            return Request("GET", "slips")["slips"].Single(s => (string)s["record_data"]["addRecordId"] == addRecordId);
        }

        [Fact]
        public void SignInDownloadsTheTablesAndAppliesTheCustomer()
        {
            // A sign-in downloads every table, applies the customer record to the settings and
            // security, and raises one notice per table in the order asserted below.
            sync.CheckForChanges();

            Assert.True(sync.internetAvailable);
            Assert.Equal("demo-db-1", sync.onlineDbId);
            Assert.True(SecurityManager.CanApproveSlips);
            Assert.True(settings.CustomerAdmin);
            Assert.Equal(1, settings.SettingDefaultUser);

            Assert.Equal(new[] { "Dana", "Sam" }, database.AllUsers(true).Select(u => u.NN1));
            Assert.Equal("YES", database.ClientByRecID(3).DEFNOCHARGE);
            Assert.Equal("Matter", database.termReference());
            SlipDataClass slip = database.AllSlips(null).Single();
            Assert.Equal("seed-slip-1", slip.addRecordId);
            Assert.Equal(1, slip.TID);
            Assert.Equal("Acme", slip._clientNN1);

            Assert.Equal(new[] { "CUSTOMER", "USER", "CLIENT", "REFERENCE", "ACTIVITY", "INFO", "ABBREVIATION", "SLIP" }, raised.Select(r => r.Item1));
            // The USER notice carries both downloaded users.
            Assert.Equal(2, raised[1].Item2.Count);
            Assert.Equal(slip.onlineId, raised.Last().Item2.Single().onlineId);
        }

        [Fact]
        public void SavedSettingsReachTheCustomerRecord()
        {
            sync.CheckForChanges();
            settings.SettingDecimalTime = true;
            settings.SettingNN2Client = true;

            // Wait blocks until the customer upload has finished, so the server can be read right
            // after.
            sync.UpdateCurrentCustomerAsync().Wait();

            JToken sent = Request("GET", "customer")["customer"].Single()["record_data"];
            Assert.True((bool)sent["settings"]["decimalTime"]);
            Assert.True((bool)sent["settings"]["clientNN2"]);
            Assert.False((bool)sent["settings"]["userNN2"]);
            Assert.True((bool)sent["security"]["canApproveSlips"]);
        }

        [Fact]
        public void UploadAssignsTheOnlineIdAndSendsLaterChanges()
        {
            sync.CheckForChanges();
            raised.Clear();
            SlipDataClass slip = AddSlip(2, new DateTime(2026, 3, 3), 600, s => s.Desc = "Made here");

            sync.UploadSlipChanges(true, true);

            // RefreshSlip reads the stored row again by RECID, so the asserts see what the upload
            // wrote back.
            SlipDataClass stored = database.RefreshSlip(new SlipDataClass { RECID = slip.RECID });
            JToken online = ServerSlip(slip.addRecordId);
            Assert.Equal((string)online["id"], stored.onlineId);
            Assert.Equal(2, stored.TID);
            Assert.Equal("Made here", (string)online["record_data"]["Desc"]);
            // The first upload raises exactly one notice, and that notice carries the slip with
            // its new onlineId.
            Assert.Equal(stored.onlineId, raised.Single().Item2.Single().onlineId);

            stored.Desc = "Changed here";
            // The fresh timestamp goes with the edit, so the second upload picks the slip up as
            // changed.
            stored.timestamp = DateTime.UtcNow;
            database.UpdateTable("SLIP", stored);
            sync.UploadSlipChanges(true, false);

            online = ServerSlip(slip.addRecordId);
            Assert.Equal("Changed here", (string)online["record_data"]["Desc"]);
            Assert.Equal(stored.onlineId, (string)online["id"]);
            Assert.Equal(2, (int)online["record_data"]["TID"]);
            // The server still holds two slips, the seeded one and this one, so the change updated
            // the existing record instead of adding a new one.
            Assert.Equal(2, Request("GET", "slips")["slips"].Count());
            Assert.Single(raised);
        }

        [Fact]
        public void DeletedSlipsLeaveBothSides()
        {
            sync.CheckForChanges();
            SlipDataClass slip = database.AllSlips(null).Single();
            // Flagging the seeded slip as deleted and uploading it marks it deleted on the server
            // and removes the local row. The notice still carries the flagged record.
            slip.remoteDeleted = true;
            slip.timestamp = DateTime.UtcNow;
            database.UpdateTable("SLIP", slip);

            sync.UploadSlipChanges(true, true);

            Assert.True((bool)ServerSlip("seed-slip-1")["is_deleted"]);
            Assert.Null(database.RefreshSlip(new SlipDataClass { RECID = slip.RECID }));
            Assert.True(raised.Last().Item2.Cast<SlipDataClass>().Single().remoteDeleted);

            // Deleting it once more is refused, and the service still counts as answering.
            Assert.False(quaraTorNetworkClient.Instance.DeleteSlip(slip));
            Assert.True(sync.internetAvailable);
        }

        [Fact]
        public void ServerChangesWaitWhilePausedAndLocalChangesWin()
        {
            sync.CheckForChanges();
            SlipDataClass seeded = database.AllSlips(null).Single();
            SlipDataClass local = AddSlip(1, new DateTime(2026, 3, 4), 60, s => s.Desc = "Local");
            sync.UploadSlipChanges(true, false);
            local = database.RefreshSlip(local);
            local.Desc = "Changed here, not sent";
            local.timestamp = DateTime.UtcNow;
            database.UpdateTable("SLIP", local);

            // Every server slip gets a new description and is posted back. A post to changes then
            // lets the next check find the edit.
            JObject slips = Request("GET", "slips");
            foreach (JToken slip in slips["slips"])
                slip["record_data"]["Desc"] = "Changed online";
            Request("POST", "slips", slips);
            Request("POST", "changes", new JObject { ["tables"] = new JArray("S") });
            raised.Clear();

            // While the pause flag is on, a check downloads nothing and raises no notice.
            sync.pauseOnlineChanges = true;
            sync.CheckForChanges();
            Assert.Equal("Kick-off meeting", database.RefreshSlip(seeded).Desc);
            Assert.Empty(raised);

            // After the pause, the seeded slip takes the server's text. The local slip keeps its
            // unsent edit, and only the seeded slip is reported.
            sync.pauseOnlineChanges = false;
            sync.CheckForChanges();
            Assert.Equal("Changed online", database.RefreshSlip(seeded).Desc);
            Assert.Equal("Changed here, not sent", database.RefreshSlip(local).Desc);
            Assert.Equal(seeded.onlineId, raised.Single(r => r.Item1 == "SLIP").Item2.Single().onlineId);
        }

        [Fact]
        public void SlipsChangedWithoutTheServiceAreSentAtTheNextSignIn()
        {
            // With the server gone, the sign-in and upload fail without throwing. The slip gets no
            // onlineId, internetAvailable turns false, and no notice is raised.
            server.Kill();
            server.WaitForExit();
            sync.CheckForChanges();
            SlipDataClass slip = AddSlip(1, new DateTime(2026, 3, 4), 60);
            sync.UploadSlipChanges(true, true);

            Assert.False(sync.internetAvailable);
            Assert.Null(database.RefreshSlip(slip).onlineId);
            Assert.Empty(raised);

            // The server is restarted on the same port because the settings still point at that
            // address. The next sign-in sends the slip that is still waiting.
            server = StartServer(new Uri(address).Port);
            sync.CheckForChanges();

            Assert.True(sync.internetAvailable);
            Assert.Equal((string)ServerSlip(slip.addRecordId)["id"], database.RefreshSlip(slip).onlineId);
        }
    }
}
