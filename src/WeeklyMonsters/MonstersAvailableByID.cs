/*
 * Chooses the weekly monster set from the server time. SetMonsters counts whole weeks from a fixed
 * start date up to the server time and stores the end of the current week in TimeThisSetWillEnd.
 * The week count modulo 7 then picks one of seven fixed five-entry ID tables, each paired with the
 * same rarity table. These static fields are shared, and CountDownTimer reads the end time after
 * calling SetMonsters.
 */
using System;
using Microsoft.Xna.Framework;

namespace PrilaTro.WeeklyMonsters
{
    class MonstersAvailableByID
    {
		internal static int[] MonstersAvailable;
        internal static int[] MonstersAvailableRarity;
        internal static DateTime TimeThisSetWillEnd;

        internal static void SetMonsters()
        {
            // A default DateTime means no server time has arrived. In that case nothing is
            // assigned, so on first use the arrays stay null and the end time keeps its default.
            if (ServerDateTime.ServerDataTime != new DateTime())
            {
                // Both arrays are sized one more than this constant, which gives five entries.
                const int AmountOfWeeklyMonstersDisplayed = 4;

                // Rebuilds the server time from its year through its seconds, which drops any
                // sub-second part.
                DateTime serverdatetimewithoutyears = new DateTime(ServerDateTime.ServerDataTime.Year, ServerDateTime.ServerDataTime.Month, ServerDateTime.ServerDataTime.Day, ServerDateTime.ServerDataTime.Hour, ServerDateTime.ServerDataTime.Minute, ServerDateTime.ServerDataTime.Second);
                if (serverdatetimewithoutyears.Year < 2000)
                {
         
                    // A year of N below 2000 becomes 2000 + N.
                    serverdatetimewithoutyears = serverdatetimewithoutyears.AddYears(2000);
                }
                DateTime startdate = new DateTime(2014, 7, 31);
                TimeThisSetWillEnd = new DateTime();
                TimeThisSetWillEnd = startdate;
                bool finnshedloop = false;
                int Offset = 0;
                // Steps the end time forward one week at a time until it passes the server time,
                // with Offset counting completed weeks. Example: a server time 10 days after the
                // start stops at 14 days with Offset 1. A time exactly on a week boundary counts
                // as the next week, because the comparison is strict.
                while (!finnshedloop)
                {
                    TimeThisSetWillEnd = TimeThisSetWillEnd.AddDays(7);
                    if (serverdatetimewithoutyears < TimeThisSetWillEnd)
                    {
                        finnshedloop = true;
                    }
                    else
                    {
                        
                        Offset++;
                    }
                }
                int LoopMaxNumberOfMonsters = 7;
                // Example: Offset 9 gives 9 % 7 = 2, which selects the third table.
                Offset = Offset % LoopMaxNumberOfMonsters;
                switch (Offset)
                {
                    case 0:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
				   233,
                    255,
                    257,
                    260,
                    259
                        };
                        // Every case uses the same rarity order, 0, 0, 1, 2, 3, matched by index
                        // to MonstersAvailable.
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                    case 1:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                    252,
                    267,
                    254,
                    263,
                    265
                        };
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                    case 2:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                    249,
                    272,
                    156,
                    271,
                    274
                        };
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                    case 3:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                    171,
                    278,
                    277,
                    160,
                    270
                        };
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                    case 4:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                    167,
                    262,
                    253,
                    268,
                    279
                        };
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                    case 5:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                    149,
                    273,
                    276,
                    151,
                    264
                        };
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                    case 6:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                    261,
                    269,
                    146,
                    275,
                    266
                        };
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                    default:
                        MonstersAvailable = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
				       233,
                    255,
                    257,
                    260,
                    259
                        };
                        MonstersAvailableRarity = new int[AmountOfWeeklyMonstersDisplayed + 1] { 
                                0,0,1,2,3
			     };
                        break;
                }



            }
        }
    }
}
