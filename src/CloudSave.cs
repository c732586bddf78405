/*
 * Tracks the state of cloud uploads and downloads in static flags and starts those transfers
 * through a UnityCloudSave component fetched from the "XNAEntry" GameObject. The parameterless
 * Upload and Download open the wait overlay and hand off to that component. Outcomes arrive later
 * through the Declare…SuccessStatus methods, which also clear both in-progress flags, and Reset
 * clears the result flags and closes the overlay. _StringUpload is a separate path that writes a
 * string to an S3 bucket under the signed-in player's ID and sets the success flags itself.
 */
using System;
using UnityEngine;
using System.IO.Compression;

namespace PrilaTro
{
    public static class CloudSave
    {
        static bool mIsUploading;
        static bool mIsUploadingSuccessful;
        static bool mHasUploadingFailed;

        static bool mIsDownloading;
        static bool mIsDownloadingSuccessful;
        static bool mHasDownloadingFailed;

        static float mSavedFileVersionNumber;

        internal static bool PerformingSecretAUtoBackUpSave = false;

        /// <summary>
        /// Failure is set as the inverse of success, so after this call exactly one of
        /// IsUploadingSuccessful and HasUploadingFailed is true.
        /// </summary>
        public static void DeclareUploadingSuccessStatus(bool _success)
        {
            mIsUploadingSuccessful = _success;
            mHasUploadingFailed = !mIsUploadingSuccessful;
            mIsUploading = false; // now done loading
            mIsDownloading = false;
        }

        /// <summary>
        /// Like the upload version, this clears both in-progress flags, not just the download one.
        /// </summary>
        public static void DeclareDownloadingSuccessStatus(bool _success)
        {
            mIsDownloadingSuccessful = _success;
            mHasDownloadingFailed = !mIsDownloadingSuccessful;
            mIsDownloading = false; // now done loading
            mIsUploading = false;
        }

        public static void SetSavedFileVersionNumber(float version)
        {
            mSavedFileVersionNumber = version;
        }

        public static bool IsUploading
        {
            get { return mIsUploading; }
        }

        public static bool IsUploadingSuccessful
        {
            get { return mIsUploadingSuccessful; }
        }

        public static bool HasUploadingFailed
        {
            get { return mHasUploadingFailed; }
        }

        public static bool IsDownloading
        {
            get { return mIsDownloading; }
        }

        public static bool IsDownloadingSuccessful
        {
            get { return mIsDownloadingSuccessful; }
        }

        public static bool HasDownloadingFailed
        {
            get { return mHasDownloadingFailed; }
        }

        /// <summary>
        /// For example, a game version of 1.2 against a saved version of 1.3 gives true; equal
        /// versions give false.
        /// </summary>
        public static bool IsSavedFileVersionNewerThanGameVersion()
        {
            // return whether the file we just downloaded had a newer version number than our game stats
            return Game1.VersionNumber < mSavedFileVersionNumber;
        }

        /// <summary>
        /// mSavedFileVersionNumber is not cleared, so the last recorded file version survives a
        /// reset.
        /// </summary>
        public static void Reset()
        {
            mIsUploading = false;
            mIsUploadingSuccessful = false;
            mHasUploadingFailed = false;

            mIsDownloading = false;
            mIsDownloadingSuccessful = false;
            mHasDownloadingFailed = false;

            Game1.iapoverlay.DeactivateCLoudSaveScreen();
        }

        /// <summary>
        /// Calls UploadFile directly, without first writing the save string or showing the wait
        /// screen as the parameterless Upload does.
        /// </summary>
        public static void Upload(ref GZipStream gZStream, Player localplayer)
        {
            UnityCloudSave unitycloudSave = UnityEngine.GameObject.Find("XNAEntry").GetComponent<UnityCloudSave>();

            unitycloudSave.UploadFile();
        }

        public static void Upload()
        {
            DebugLabel.Log("trying to save to RAM...");
            // The save is serialised into a static string before UploadFile is called.
            SaveLoad.SaveScoresToStaticString(Game1.g_self.localplayer);
            DebugLabel.Log("saved to static string.");
            UnityCloudSave unitycloudSave = UnityEngine.GameObject.Find("XNAEntry").GetComponent<UnityCloudSave>();

            // The wait screen holds the game until the result arrives (Reset closes it).
            Game1.iapoverlay.ActivateCloudSaveWaitScreen();
            unitycloudSave.UploadFile();
        }

        public static void Download(Player localplayer)
        {
            UnityCloudSave unitycloudSave = UnityEngine.GameObject.Find("XNAEntry").GetComponent<UnityCloudSave>();
            Game1.iapoverlay.ActivateCloudSaveWaitScreen();

            unitycloudSave.DownloadFile();
        }

        static void _Download(Player localplayer)
        {
        }

        public static void _StringUpload(string str)
        {
            // try and upload to our new S3 service
            string strKey = SignInController.mInstance.GetPlayerID();

            // Copies the raw UTF-16 code units of the string, two bytes per char in platform byte
            // order. For example, a 3-character string becomes 6 bytes.
            byte[] data = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, data, 0, data.Length);

            // Push the file using an AmazonS3 Client instance
            Amazon.S3.Model.PutObjectRequest req = new Amazon.S3.Model.PutObjectRequest
            {
                BucketName = "example-studio.cloudsaves",
                Key = strKey,
                InputStream = new System.IO.MemoryStream(data),
            };

            try
            {
                using (Amazon.S3.Model.PutObjectResponse resp = DatabaseClient.Instance.S3ClientInstance.PutObject(req))
                {
                    // Close the result
                    resp.Dispose();

                    Console.WriteLine("Uploaded to S3.");

                    // SUCCESS!
                    mIsUploadingSuccessful = true;
                    mIsUploading = false;
                }
            }
            catch (Exception exception)
            {
                // On any exception only the message is logged; neither the success flag nor the
                // failure flag changes, so anything polling those flags sees no result from this
                // path.
                Console.WriteLine(exception.Message);
            }
        }

        public static void _Upload(System.IO.Stream isfs)
        {
        }

    }
}
