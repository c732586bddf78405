/*
 * Records a request by setting a static message string that other code can read.
 */
namespace PrilaTro.WebBuild
{
    class WebFreeKreds
    {
        public static string g_goToFreeKredsCallbackMessage = string.Empty;
        internal static void GoToFreeKredsOffer()
        {
            g_goToFreeKredsCallbackMessage = "GoToFreeKredsOffer";
        }
    }
}
