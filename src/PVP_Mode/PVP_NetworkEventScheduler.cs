/*
 * Holds a static queue of trophy-dice network events and passes server results to them. AddEvent
 * builds and queues an item; UpdateAllEvents moves each non-null item forward by DeltaTime and
 * removes those marked ToBeDeleted. Each notification method gives the player id (and for
 * downloads the dice count) to items in the order they were added, and stops as soon as one item
 * reports it handled it.
 */
using System.Collections.Generic;

using UnityEngine;

namespace PrilaTro.PVP_Mode {
  class PVP_NetworkEventScheduler {

    private static List<PVP_EventScheduleItem> scheduleevents = new List<PVP_EventScheduleItem>();

    internal static void AddEvent(string UID,
                                  int TrophyDiceAFterBattle,
                                  bool ThisPlayerLost,
                                  bool TheChestWasOpened,
                                  bool RetrieveCountOnly,
                                  bool readingprivatetrophydice = false) {

      PVP_EventScheduleItem tempitem = new PVP_EventScheduleItem();
      tempitem.SetUpNewEvent(UID, TrophyDiceAFterBattle, ThisPlayerLost, TheChestWasOpened, RetrieveCountOnly, readingprivatetrophydice);
      scheduleevents.Add(tempitem);
    }

    internal static void UpdateAllEvents(float DeltaTime) {

      // Walking backwards lets the current item be removed without shifting any items not yet
      // visited.
      for (int i = scheduleevents.Count - 1; i > -1; i--) {
        if (scheduleevents[i] == null)
          continue;

        scheduleevents[i].UpdateEventScheduleItem(DeltaTime);

        if (scheduleevents[i].ToBeDeleted == true)
          scheduleevents.Remove(scheduleevents[i]);
      }
    }

    internal static void TrophyDIceCountDownloadedFromServer(int DiceCount, string UID) {

      bool FlagWasSet = false;

      // After one item returns true, later items are skipped, so with two events for the same UID
      // only the earlier one receives the count.
      foreach (PVP_EventScheduleItem item in scheduleevents) {

        if (FlagWasSet == false)
          FlagWasSet = item.CheckEventJustDownloaded(UID, DiceCount);
      }
    }

    internal static void TrophyDiceUploaded(string UID) {
      bool FlagWasSet = false;

      foreach (PVP_EventScheduleItem item in scheduleevents) {

        if (FlagWasSet == false)
          FlagWasSet = item.UploadComplete(UID);
      }
    }

    internal static void TrophyDiceDownloadError(string UID) {
      bool FlagWasSet = false;

      foreach (PVP_EventScheduleItem item in scheduleevents) {

        if (FlagWasSet == false) {
          FlagWasSet = item.ErrorOnDownload(UID);
        }
      }
    }

    internal static void TrophyDiceUploadError(string UID) {
      bool FlagWasSet = false;

      foreach (PVP_EventScheduleItem item in scheduleevents) {

        if (FlagWasSet == false)
          FlagWasSet = item.ErrorOnUpload(UID);
      }
    }
  }
}
