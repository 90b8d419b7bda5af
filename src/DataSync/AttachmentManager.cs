using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Amazon;
using Amazon.Runtime;
using Amazon.CognitoIdentity;
using Amazon.S3;
using Amazon.S3.Transfer;
using Amazon.S3.Model;
using quaviVio.DataModel;

namespace quaviVio.DataSync
{
	/// <summary>
	/// Moves slip attachments between the local attachments folder and an S3 bucket folder named
	/// after the online database id.
	/// </summary>
	public class AttachmentManager : BaseClasses.BaseClass
	{
        static string bucketNameBase = "telvilin-attachments";
        static readonly RegionEndpoint bucketRegion = RegionEndpoint.USEast1;
        public static AttachmentManager Instance { get; } = new AttachmentManager();

		public delegate void DownloadProgress( int percentDone, bool isCompleted );
		public delegate void UploadProgress( int percentDone, bool fileIsCompleted, bool isCompleted );

		public DownloadProgress downloadProgress;
		public UploadProgress uploadProgress;

        private CognitoAWSCredentials credentials;
        private AttachmentManager() 
        {
            uploadList = new List<String>();
        }

        private String objectKey(String fileName)
        {
            // Each database gets its own prefix inside the shared bucket; the SDK sends a bucket
            // name with a slash in it as one encoded name, so the prefix goes into the key.
            return DataSyncManager.Instance.onlineDbId + "/" + fileName;
        }

        public bool uploading = false;
        private List<String> uploadList;
        private List<String> uploadedList;

        /// <summary>
        /// Names build up until the next upload, which clears them once every file is sent.
        /// </summary>
        public void addNameToUpload(String fileName)
        {
            uploadList.Add(fileName);
        }

        /// <summary>
        /// Does nothing when no names are queued, so uploading stays false. A failed transfer
        /// clears uploading and is thrown on to the caller.
        /// </summary>
        public async Task uploadImages()
        {
            if (uploadList.Count > 0)
            {
                credentials = new CognitoAWSCredentials("us-east-1:00000000-0000-0000-0000-000000000000", bucketRegion); //REPLACE WITH IDENTITY POOL ID

                AmazonS3Client s3Client = new AmazonS3Client(credentials, bucketRegion);
                TransferUtility fileTransferUtility = new TransferUtility(s3Client);

                credentials.GetIdentityId();

                try
                {
                    uploading = true;
                    // A fresh list per run; the progress handler compares it with uploadList to
                    // decide when every file is done.
                    uploadedList = new List<String>();

                    foreach (String fileName in uploadList)
                    {
                        TransferUtilityUploadRequest uploadRequest = new TransferUtilityUploadRequest();
                        uploadRequest.UploadProgressEvent += new EventHandler<UploadProgressArgs>(uploadDisplayProgress);
                        uploadRequest.BucketName = bucketNameBase;
                        uploadRequest.Key = objectKey(fileName);
                        uploadRequest.FilePath = imagePath(fileName);
                        await fileTransferUtility.UploadAsync(uploadRequest);
                    }
                    // Every queued name was sent, so the queue starts again empty.
                    uploadList = new List<String>();
                    uploading = false;
                }
                catch (Exception exception)
                {
                    System.Console.WriteLine(exception.Message,
                                         exception.InnerException);
                    // The names stay queued for the next run, and the caller gets the failure.
                    uploading = false;
                    throw;
                }
            }
        }

        /// <summary>
        /// Acts only on events at 100 percent, once a file has finished.
        /// </summary>
        private void uploadDisplayProgress(object sender, UploadProgressArgs args)
        {
            if (args.PercentDone == 100)
            {
                String fileName = System.IO.Path.GetFileName(args.FilePath);
                uploadedList.Add(fileName);
                // uploading is cleared when every queued name has sent its last byte, matched by
                // file name alone, or when uploadImages has seen every upload succeed. Events
                // arrive on background threads, possibly after UploadAsync has returned.
                if (uploadList.Count == uploadedList.Count)
                {
                    if (uploadList.All(uploadedList.Contains))
                    {
                        uploading = false;
                    }
                }
                if (uploadProgress != null)
                    uploadProgress( args.PercentDone, (args.PercentDone == 100), !uploading );
            }

            Console.WriteLine( args );
        }

		public async Task downloadImage(string outputPath, string fileName)
		{
            credentials = new CognitoAWSCredentials("us-east-1:00000000-0000-0000-0000-000000000000", bucketRegion ); //REPLACE WITH IDENTITY POOL ID

			AmazonS3Client s3Client = new AmazonS3Client( credentials, bucketRegion );
			TransferUtility fileTransferUtility = new TransferUtility( s3Client );

			credentials.GetIdentityId();

			try
			{
				var downloadRequest = new TransferUtilityDownloadRequest();

				downloadRequest.WriteObjectProgressEvent += new EventHandler<WriteObjectProgressArgs>( displayProgress );
				downloadRequest.BucketName = bucketNameBase;
				downloadRequest.Key = objectKey(fileName);

				downloadRequest.FilePath = outputPath;

				// Awaited, so transfer failures reach the catch and the caller; progress arrives
				// through downloadProgress.
				await fileTransferUtility.DownloadAsync( downloadRequest );
			}
			catch( AmazonS3Exception amazonS3Exception )
			{
				System.Console.WriteLine( amazonS3Exception.Message, amazonS3Exception.InnerException );
				throw;
			}
		}

		private void displayProgress( object sender, WriteObjectProgressArgs args )
		{
			if( downloadProgress != null )
				downloadProgress( args.PercentDone, args.IsCompleted );
		}

		public async Task downloadImageForSlip( SlipDataClass slip )
		{
			// Slips with no attachment name are skipped.
			if( slip.attachmentName != null && slip.attachmentName.Length > 0 )
			{
				string savePath = filePathForSlip( slip );
				await downloadImage( savePath, slip.attachmentName );
			}
		}

        public void deleteFiles(List<String> fileNames)
        {
            credentials = new CognitoAWSCredentials("us-east-1:00000000-0000-0000-0000-000000000000", bucketRegion); //REPLACE WITH IDENTITY POOL ID

            AmazonS3Client s3Client = new AmazonS3Client(credentials, bucketRegion);

            credentials.GetIdentityId();

            // As for uploads, the bucket is the base name and the database id goes into each key.
            var multiObjectDeleteRequest = new DeleteObjectsRequest
            {
                BucketName = bucketNameBase,
            };

            foreach (String file in fileNames)
            {
                multiObjectDeleteRequest.AddKey(DataSyncManager.Instance.onlineDbId + "/" + file);
            }

            try
            {
                s3Client.DeleteObjects(multiObjectDeleteRequest);
            }
            catch (DeleteObjectsException e)
            {
                // Check the exception.
                DeleteObjectsResponse errorResponse = e.Response;

                foreach (DeletedObject deletedObject in errorResponse.DeletedObjects)
                {
                    System.Console.WriteLine("Deleted item " + deletedObject.Key);
                }
                foreach (DeleteError deleteError in errorResponse.DeleteErrors)
                {
                    System.Console.WriteLine("Error deleting item " + deleteError.Key);
                    System.Console.WriteLine(" Code - " + deleteError.Code);
                    System.Console.WriteLine(" Message - " + deleteError.Message);
                }
            }
        }
        public static string imagePath(string fileName )
        {
			return DataSyncManager.Instance.settings.attachmentsPath + "\\" + fileName;
		}

		/// <summary>
		/// With no attachment name, the name comes from the online id, otherwise the add-record id,
		/// with a .jpeg extension; with neither it stays null.
		/// </summary>
		public static string fileNameForSlip( SlipDataClass slip )
		{
			string fileName = slip.attachmentName;

			if( fileName == null )
				if( slip.onlineId != null )
					fileName = slip.onlineId + ".jpeg";
				else if( slip.addRecordId != null )
					fileName = slip.addRecordId + ".jpeg";

			return fileName;
		}

		public static string filePathForSlip( SlipDataClass slip )
		{
			return imagePath( fileNameForSlip( slip ) );
		}

		public static void copyFileAsAttachment( string sourcePath, string attachmentFileName )
		{
			string destPath = imagePath( attachmentFileName );
			// Deletes first so a read-only or stale copy at the destination does not block the
			// copy.
			File.Delete( destPath );
			File.Copy( sourcePath, destPath, true );
		}

        /// <summary>
        /// Returns false without changing anything when the source file is missing; File.Move
        /// throws if the target already exists.
        /// </summary>
        public static bool renameFile(string currentName, string newName)
        {
            string sourceFilePath = imagePath( currentName );
            if (File.Exists( sourceFilePath ))
            {
                File.Move( sourceFilePath, imagePath( newName ) );
                return true;
            }
            return false;
        }            

        public static void deleteAttachment( string fileName )
		{
			File.Delete( imagePath( fileName ) );
		}
	}
}
