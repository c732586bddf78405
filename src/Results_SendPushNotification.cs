/*
 * Plays the wheel-complete sound and builds a notification header for a revenge battle. Both parts
 * of the header are chosen by the revenge count: zero picks the first-revenge text and any other
 * count picks the double-revenge text. The player's display name is placed between the two parts.
 */
using System;

namespace PrilaTro
{
    class Results_SendPushNotification
    {
       internal static string LocalPushNotificationHeader = AllGameText.SendNotifications_UnderAttack;
      
        internal static void ActivatePushNotification(int RevengeCount)
        {
            Game1.PlaySpecificSoundEffect(SoundEffectType.WheelComplete);
            // In a revenge battle passed a count of 0, the local copy is raised to 1 (the caller's
            // value is unchanged) and a console line is printed, so the double-revenge text is
            // used.
            if (PrilaTro.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle && RevengeCount==0)
            {
                RevengeCount++;
                System.Console.WriteLine("This is being called too early!!! warning!!! tell Morgan if you see this print out line!!!");
            }

            string HeaderA;

            if (RevengeCount == 0)
            {
                HeaderA = AllGameText.HeaderFirstRevenge;
            }
            else
            {
                HeaderA = AllGameText.HeaderDoubleRevenge;
            }


            string HeaderB = string.Empty;
            if (RevengeCount == 0)
            {
                HeaderB = AllGameText.HeaderFirstRevengePt2_1;
            }
            else
            {
                HeaderB = AllGameText.HeaderDoubleRevengePt2_2;
          }



            HeaderA += SignInController.mInstance.GetDisplayName();

         HeaderA += HeaderB;

        }

    }
}
