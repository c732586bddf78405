// Stand-in for the AldeZoUtil utility library's InternetUtil (the device's connection check, answered through PlatformState's callbacks).
using System.Net.NetworkInformation;

namespace AldeZoUtil
{
    /// <summary>
    /// Asks the system whether any network is up and reports the answer to the game.
    /// </summary>
    public static class InternetUtil
    {
        public static void UpdateInternetConnectionStatus()
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                PrilaTro.PlatformState.InternetJustConnected();
            }
            else
            {
                PrilaTro.PlatformState.InternetConnectionFailed();
            }
        }
    }
}
