/*
 * Requests a time value from the server and stores it in static fields. GetServerDateTime starts
 * the asynchronous request and marks it as pending, and GetServerTime is the callback that
 * receives the result and clears the pending flag.
 */
using PrilaTro.PVP_Mode;
using System;

namespace PrilaTro
{
    class ServerDateTime
    {
        internal static DateTime ServerDataTime;
        internal static bool GettingDateTimeFromServer;
        internal static bool ServerDateTimeIsValid;

        internal static void GetServerDateTime()
        {
            PVP_NetworkEvents.GetDateTimeFromAmazonAsync(GetServerTime);
            GettingDateTimeFromServer = true;
        }

        internal static void GetServerTime(DateTime inTime)
        {
            // A default value means nothing usable arrived, so it is ignored and
            // GettingDateTimeFromServer stays true.
            if (inTime != default(DateTime))
            {
                if (inTime.Year > 2000)
                {
                    int numYears = DateTime.UtcNow.Year - inTime.Year;
                    inTime = inTime.AddYears(numYears);
                }

                ServerDataTime = inTime;
                if (Game1.TwentyFourHourRewardsTimeStamp == default(DateTime))
                {
                    Game1.TwentyFourHourRewardsTimeStamp = inTime;
                    Game1.TwentyFourHourRewardsTimeStamp = DateTime.UtcNow;
                }
                GettingDateTimeFromServer = false;
            }
        }

    }
}
