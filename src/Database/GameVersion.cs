using System.Xml.Serialization;

namespace PrilaTro.Database
{
    public static class GameVersion
    {
        private static bool mRetrievingFailed = false;

        private static string mGameVersionString = string.Empty;

        /// <summary>
        /// Starts true, so callers see a retrieval as in progress from the start.
        /// </summary>
        private static bool mIsRetrieving = true;

        /// <summary>
        /// Empty until a version has been retrieved.
        /// </summary>
        public static string GetGameVersion()
        {
            return mGameVersionString;
        }

        // Check if the update retriever have started - or just finished retrieving
        public static bool IsRetrieving()
        {
            return mIsRetrieving;
        }

        // Check if retrieval of application version has failed
        public static bool HasRetrievalFailed()
        {
            return mRetrievingFailed;
        }

        public static void RetrieveGameVersionFromServerAsync(string url)
        {
        }
    }
}
