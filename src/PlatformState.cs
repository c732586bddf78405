/*
 * Keeps one static flag for internet reachability, which starts true and is set by the connect and
 * fail callbacks; Checkinternet asks the utility to refresh the status only while the flag is
 * false.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class PlatformState
    {
        public static bool InternetIsAvailable = true;

        public static void Checkinternet()
        {
            if (!InternetIsAvailable)
            {
                AldeZoUtil.InternetUtil.UpdateInternetConnectionStatus();
            }
        }
        public static void InternetJustConnected()
        {
            InternetIsAvailable = true;
        }
        public static void InternetConnectionFailed()
        {
            InternetIsAvailable = false;
        }
    }
}
