/*
 * Tracks one pending trophy dice read, or read-then-write, for a single user against the server.
 * SetUpNewEvent records the request and asks PVP_GameManager for the user's count. The owner then
 * passes download results, errors and upload confirmations to the matching methods, each of which
 * matches by user ID. A read-only event applies the count and finishes at once, while an update
 * event adds its change, sends the new count and waits in SubmittingData. ToBeDeleted marks the
 * item as finished; it is also set once the timer passes 59.
 */
using System;

namespace PrilaTro.PVP_Mode
{
    class PVP_EventScheduleItem
    {
        /// <summary>
        /// Set when the event completes, fails or times out.
        /// </summary>
        public bool ToBeDeleted;
        StateofEvent state;
        bool readingprivatetrophydice;
        int TrophyDiceLostOrGained;
        bool ThisPlayerLostTheBattle;
        bool ChestWasOpenedInThisBattle;
        string UserID;
        private enum StateofEvent
         {
            WaitingForData,
            SubmittingData,
        }

        float TimerForTimeOut;

        bool RetrieveDataOnly;


        public PVP_EventScheduleItem()
        {
            ToBeDeleted = false;
            state = StateofEvent.WaitingForData;
            TimerForTimeOut = 0;
        }

        /// <summary>
        /// The timer restarts when the event is set up and again when a download starts the upload,
        /// so each phase gets its own window.
        /// </summary>
        public void UpdateEventScheduleItem(float DeltaTime)
        {
            TimerForTimeOut = TimerForTimeOut + DeltaTime;
            if (TimerForTimeOut > 59)
            {
                ToBeDeleted = true;
            }
        }

        public void SetUpNewEvent(string UID, int _TrophyDiceLostOrGained, bool ThisPlayerLost, bool TheChestWasOpened, bool JustRerievingDataOnly, bool _readingprivatetrophydice)
        {
            Console.WriteLine("Setting Up New Event");
            UserID = UID;
            readingprivatetrophydice = _readingprivatetrophydice;
            PVP_GameManager.GetTrophyDiceFromServer(UID);
            TimerForTimeOut = 0;
            TrophyDiceLostOrGained = _TrophyDiceLostOrGained;
            ThisPlayerLostTheBattle = ThisPlayerLost;
            ChestWasOpenedInThisBattle = TheChestWasOpened;
            RetrieveDataOnly = JustRerievingDataOnly;

        }

        /// <summary>
        /// Returns true whenever the ID matches while the event is still waiting, even when the ID
        /// is neither the local player nor the opponent. In that case a read-only event is not
        /// marked for deletion and stays until the timeout.
        /// </summary>
        public bool CheckEventJustDownloaded(string _UID, int TrophyDIceReadFromServer)
        {
            bool ReturnVAlue = false;
            if (state == StateofEvent.WaitingForData)
                if (UserID == _UID)
                {
                    ReturnVAlue = true;
                    if (RetrieveDataOnly)
                    {
                        if (UserID == SignInController.mInstance.GetPlayerID())
                        {
                            Player.TrophyDiceCount = TrophyDIceReadFromServer;
                            ToBeDeleted = true;
                        }
                        else
                            if (UserID == PVP_GameManager.OpponentID)
                        {
                            PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer = false;
                            PVP_GameManager.OpponentTrophyDice = TrophyDIceReadFromServer;
                            PVP_GameManager.OpponentTrophyDiceForDrawingOnly = PVP_GameManager.OpponentTrophyDice;
                            ToBeDeleted = true;
                            if (PVP_GameManager.WaitingForTrophyDiceDownload)
                            {
                                PVP_GameManager.WaitingForTrophyDiceDownload = false;
                                PVP_GameManager.TrophyDiceDownloaded = true;
                            }
                        }
                    }
                    else
                    {


                        TimerForTimeOut = 0;


                        // Example: a read of 10 with +4 gives 14, and a read of 3 with -5 gives 0,
                        // as does any sum of 0 or less.
                        if ((TrophyDIceReadFromServer + TrophyDiceLostOrGained) > 0)
                        {
                            TrophyDIceReadFromServer = TrophyDIceReadFromServer + TrophyDiceLostOrGained;
                        }
                        else
                        {
                            TrophyDIceReadFromServer = 0;
                        }

                        PVP_GameManager.SendTrophyDiceToServer(UserID, TrophyDIceReadFromServer);
                        // Moving to SubmittingData stops later downloads from matching and lets
                        // UploadComplete finish the event.
                        state = StateofEvent.SubmittingData;

                        if (UserID == SignInController.mInstance.GetPlayerID())
                        {
                            Player.TrophyDiceCount = TrophyDIceReadFromServer;
                        }
                        if (UserID == PVP_GameManager.OpponentID)
                        {
                            PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer = false;
                            PVP_GameManager.OpponentTrophyDice = TrophyDIceReadFromServer;
                        }
                    }
                }
            return ReturnVAlue;
        }


        /// <summary>
        /// Both error handlers end the event on a matching ID, whatever its state.
        /// </summary>
        public bool ErrorOnDownload(string UID)
        {
            bool ReturnVAlue = false;
            if (UserID == UID)
            {
                ReturnVAlue = true;
                ToBeDeleted = true;
            }
            return ReturnVAlue;
        }

        public bool ErrorOnUpload(string UID)
        {
            bool ReturnVAlue = false;
            if (UserID == UID)
            {
                ReturnVAlue = true;
                ToBeDeleted = true;
            }
            return ReturnVAlue;
        }

        /// <summary>
        /// Ignores confirmations that arrive before the change has been sent.
        /// </summary>
        public bool UploadComplete(string UID)
        {
            bool ReturnValue = false;
            if (UserID == UID)
                if (state == StateofEvent.SubmittingData)
                {
                    ReturnValue = true;
                    ToBeDeleted = true;
                }
            return ReturnValue;
        }
    }


}
