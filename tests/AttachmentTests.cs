/*
 * Tests the attachment manager on the local attachments folder and, through a local S3 server, on
 * the remote bucket. AttachmentTests work only on files: copying into the folder, renaming,
 * deleting and choosing a slip's file name. xUnit's class fixture gives AttachmentTransferTests
 * one LocalS3 for all its tests. Its constructor points the program's S3 clients at the local
 * server through an environment variable before any transfer runs. The transfer test is one
 * ordered sequence, because each step depends on the bucket and upload queue left by the step
 * before.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Xunit;
using quaviVio.DataModel;
using quaviVio.DataSync;

namespace quaviVio.Tests
{
    public class AttachmentTests : TestDatabase
    {
        [Fact]
        public void LocalCopyRenameAndDeleteActOnTheAttachmentsFolder()
        {
            // The folder is removed first so the later assertions see only the files this test
            // makes; passing true also deletes its contents.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "quaviVio", "Attachments");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            // GetTempFileName creates the source file outside the attachments folder, so the copy
            // is the only file that lands in it.
            string source = Path.GetTempFileName();
            File.WriteAllText(source, "picture");

            AttachmentManager.copyFileAsAttachment(source, "copy.jpeg");
            Assert.Equal("picture", File.ReadAllText(Path.Combine(folder, "copy.jpeg")));

            Assert.True(AttachmentManager.renameFile("copy.jpeg", "renamed.jpeg"));
            // GetFiles returning only the renamed path shows the file was moved, with no copy left
            // under the old name.
            Assert.Equal(new[] { Path.Combine(folder, "renamed.jpeg") }, Directory.GetFiles(folder));

            AttachmentManager.deleteAttachment("renamed.jpeg");
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void RenameOfAMissingFileGivesFalseAndMakesNothing()
        {
            Assert.False(AttachmentManager.renameFile("missing.jpeg", "other.jpeg"));
            // Checks that no file appeared at the path imagePath gives for the new name.
            Assert.False(File.Exists(AttachmentManager.imagePath("other.jpeg")));
        }

        [Fact]
        public void FileNameForSlipPrefersAttachmentThenOnlineIdThenAddRecordId()
        {
            // All three names are set at first and cleared one at a time, so each assertion shows
            // which name wins while the earlier ones are still present. attachmentName is used as
            // it stands, onlineId and addRecordId get ".jpeg" added, and with none left the result
            // is null.
            var slip = new SlipDataClass { attachmentName = "scan.png", onlineId = "on1", addRecordId = "add1" };
            Assert.Equal("scan.png", AttachmentManager.fileNameForSlip(slip));
            slip.attachmentName = null;
            Assert.Equal("on1.jpeg", AttachmentManager.fileNameForSlip(slip));
            slip.onlineId = null;
            Assert.Equal("add1.jpeg", AttachmentManager.fileNameForSlip(slip));
            slip.addRecordId = null;
            Assert.Null(AttachmentManager.fileNameForSlip(slip));
        }
    }

    /// <summary>
    /// A local S3 (moto, from the machine's python3) on a free port, with the attachments bucket
    /// made; the program's S3 clients find it through AWS_ENDPOINT_URL_S3.
    /// </summary>
    public class LocalS3 : IDisposable
    {
        public const string Bucket = "telvilin-attachments";
        public readonly AmazonS3Client client;
        private readonly Process moto;

        public LocalS3()
        {
            // Binding to port 0 lets the system choose a free port; the listener is stopped at
            // once so the server can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // UseShellExecute must be false to redirect standard error, and BeginErrorReadLine
            // reads that stream in the background so the server does not stall on a full pipe.
            moto = Process.Start(new ProcessStartInfo("python3", "-m moto.server -H 127.0.0.1 -p " + port) { UseShellExecute = false, RedirectStandardError = true });
            moto.BeginErrorReadLine();
            // Set before the client below is built, so this client and the program's clients send
            // requests to the same local endpoint.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", "http://127.0.0.1:" + port);
            client = new AmazonS3Client(new BasicAWSCredentials("test", "test"), RegionEndpoint.USEast1);
            // Retries until the server answers. While tries is below 60, each
            // AmazonServiceException waits 250 ms, about 15 seconds in all. Once tries reaches 60
            // the filter is false, the exception leaves the constructor and the fixture fails.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    client.PutBucket(Bucket);
                    break;
                }
                catch (AmazonServiceException) when (tries < 60)
                {
                    Thread.Sleep(250);
                }
            }
        }

        /// <summary>
        /// A single ListObjectsV2 call returns only one page of keys, which is enough for the one
        /// or two objects these tests create.
        /// </summary>
        public List<string> Keys()
        {
            return client.ListObjectsV2(new Amazon.S3.Model.ListObjectsV2Request { BucketName = Bucket }).S3Objects.Select(o => o.Key).ToList();
        }

        /// <summary>
        /// Waiting after Kill makes sure the server process has ended before the fixture is done.
        /// </summary>
        public void Dispose()
        {
            moto.Kill();
            moto.WaitForExit();
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit build one LocalS3 for all tests in this class and dispose of it
    /// after the last one.
    /// </summary>
    public class AttachmentTransferTests : TestDatabase, IClassFixture<LocalS3>
    {
        private readonly LocalS3 s3;

        public AttachmentTransferTests(LocalS3 s3)
        {
            this.s3 = s3;
            // The online database id becomes the key prefix, as the expected key "db1/slip1.jpeg"
            // shows.
            DataSyncManager.Instance.onlineDbId = "db1";
        }

        [Fact]
        public async Task UploadDownloadAndDeleteRoundTrip()
        {
            AttachmentManager manager = AttachmentManager.Instance;
            string path = AttachmentManager.imagePath("slip1.jpeg");
            File.WriteAllText(path, "picture");
            var uploaded = new ManualResetEventSlim();
            // Only the call with allDone set signals the event, so the 10-second wait below ends
            // when the whole queue is done.
            manager.uploadProgress = (percent, fileDone, allDone) => { if (allDone) uploaded.Set(); };

            manager.addNameToUpload("slip1.jpeg");
            await manager.uploadImages();
            Assert.True(uploaded.Wait(10000));
            Assert.False(manager.uploading);
            Assert.Equal(new[] { "db1/slip1.jpeg" }, s3.Keys());

            // The queue was emptied, so a later upload does not look for the file again.
            AttachmentManager.deleteAttachment("slip1.jpeg");
            await manager.uploadImages();
            Assert.False(manager.uploading);

            var downloaded = new ManualResetEventSlim();
            manager.downloadProgress = (percent, done) => { if (done) downloaded.Set(); };
            // Only attachmentName is set, so the download lands on the path the upload read from,
            // and the loop below reads that path.
            await manager.downloadImageForSlip(new SlipDataClass { attachmentName = "slip1.jpeg" });
            Assert.True(downloaded.Wait(10000));
            // Completion is reported just before the SDK closes the file.
            string text = null;
            // Polls up to 50 times, 100 ms apart (about 5 seconds), until the text is complete; an
            // IOException from a file that is still open is swallowed and the read is tried again.
            for (int tries = 0; text != "picture" && tries < 50; tries++)
            {
                Thread.Sleep(100);
                try
                {
                    text = File.ReadAllText(path);
                }
                catch (IOException)
                {
                }
            }
            Assert.Equal("picture", text);

            // Deleting by name removes the remote object, so the bucket is left empty.
            manager.deleteFiles(new List<string> { "slip1.jpeg" });
            Assert.Empty(s3.Keys());

            // A failed upload clears uploading and reaches the caller; the name stays queued.
            s3.client.DeleteBucket(LocalS3.Bucket);
            manager.addNameToUpload("slip1.jpeg");
            await Assert.ThrowsAsync<AmazonS3Exception>(() => manager.uploadImages());
            Assert.False(manager.uploading);
            // The second upload runs without queueing the name again, so the object that appears
            // proves the name stayed queued after the failure.
            s3.client.PutBucket(LocalS3.Bucket);
            await manager.uploadImages();
            Assert.Equal(new[] { "db1/slip1.jpeg" }, s3.Keys());
        }
    }
}
