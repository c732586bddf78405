/*
 * Runs the post-battle dice progress screen in two phases. While waiting, it shows a "waiting for
 * server" line until all network requests are done. It makes sure the server date is known, loads
 * the player's dice data and slides the message away. Once that slide ends, or at once when
 * ShowUpdatedFreezingMode is set, it sets up the reveal manager and updates it each frame. When
 * the reveal finishes, it starts the alpha manager's exit. A timeout overlay is updated throughout
 * and can ask to return to the map. The true result comes from the alpha manager, or from a reveal
 * with no frozen or private dice.
 */
using System;
using Microsoft.Xna.Framework; //required for xna framework
using Microsoft.Xna.Framework.Graphics; //required for xna framework
using PrilaTro;
using Ionic.Zlib;
using System.Xml.Serialization;

namespace PrilaTro.PVP_Mode
{
    class TrophyDiceProgressUpdate
    {
        private bool WaitingToSHowProgression;

        private MessageManager pleasewaitmanager;

        private AlphaManager alphamanager;

        private FrozenDiceUpdateRevealManager frozendiceupdaterevealmenager;
    
        private TimeOutOverlay timeoutoverlay;            
        
        public TrophyDiceProgressUpdate(Player localplayer)
        {       
            WaitingToSHowProgression = true;

            alphamanager = new AlphaManager();

            pleasewaitmanager = new MessageManager();

            frozendiceupdaterevealmenager = new FrozenDiceUpdateRevealManager();
     
            timeoutoverlay = new TimeOutOverlay(localplayer);
        }
        public bool UpdateDiceProgressUpdate(float  DeltaTime,
                                             Vector2[]  MultiTouchTapArray,
                                             out bool DownloadingOfDataDiceStructDone,
                                             out bool GoBackToMap, 
                                             Player localplayer,
                                             SpriteFont GameFont,
                                             Vector2[] multiTouchTouchLocations)
        {
            DownloadingOfDataDiceStructDone = false;

            bool ReturnBool = false;
                        
            // The alpha manager's result is taken first and is what gets returned, unless setting
            // up the reveal forces true.
            bool ReturnAlphaUpdate = alphamanager.UpdateAlphaManager(DeltaTime);
           
            GoBackToMap = timeoutoverlay.UpdateTimeOutOverLay(DeltaTime, WaitingToSHowProgression, MultiTouchTapArray);

            if (WaitingToSHowProgression)
            {
                // Nothing is loaded while any dice data, server date or dice count request is
                // still in progress.
                if (!PVP_NetworkEvents.IsWaitingForPlayerDataDice &&
                    !ServerDateTime.GettingDateTimeFromServer &&
                    !HuntingGroundsManager.WaitingForServerToRetrieveDiceCount &&
                    !PVP_NetworkEvents.IsWaitingForPlayerDataDice)  //halts alpha data changes until all 
                //current netowkr activities are complete
                {
                    // A default DateTime means the server date has not been fetched yet; the flag
                    // is set before the request, so following frames wait for it.
                    if (ServerDateTime.ServerDataTime == default(DateTime))
                    {
                        ServerDateTime.GettingDateTimeFromServer = true;
                        ServerDateTime.GetServerDateTime();
                    }
                    else
                    {
                        // Once the date is known, this runs on each frame that all requests are
                        // idle; the guard in BeginCycle keeps the exit slide from restarting.
                        pleasewaitmanager.BeginCycle();

                        SignInController.SetUpDataFromPlayerDataDice();                                               
                    }   
                }

                bool ReturnWaiterManager = pleasewaitmanager.UpdateMessageManager(DeltaTime);

                // ShowUpdatedFreezingMode skips waiting for the slide-out, so the reveal starts on
                // the first update that gets here.
                if (ReturnWaiterManager || PVP_GameManager.ShowUpdatedFreezingMode)
                {
                    WaitingToSHowProgression = false;
                    DownloadingOfDataDiceStructDone = true;

                    // True when the player has neither frozen nor private dice; this forces the
                    // screen to return true, in place of playing the reveal.
                    ReturnBool = frozendiceupdaterevealmenager.SetUpFrozenManager();
                }
            }
            else
            {
                bool ReturnReavealManager = frozendiceupdaterevealmenager.UpdateforzenManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, multiTouchTouchLocations);

                if (ReturnReavealManager)
                {
                    // Called on every frame the reveal reports its end, once that end is reached.
                    alphamanager.BeginExit();
                }
            }
            if (ReturnBool)
            {
                ReturnAlphaUpdate = true;
            }

            return ReturnAlphaUpdate;
        }
        public void DrawDiceProgressUpdate( SpriteBatch pointspritebatch, 
                                            SpriteFont GameFont, 
                                            Texture2D SpriteSheet,
                                            Texture2D HUDSheet,
                                            Player localplayer)
        {
            // The background is drawn first, so the wait message or reveal and then the timeout
            // overlay sit on top of it.
            alphamanager.DrawAlphaManager(SpriteSheet, pointspritebatch, 1f);

            if (WaitingToSHowProgression)
            {
                pleasewaitmanager.DrawMessageHandler(pointspritebatch, GameFont);
            }
            else
            {
                frozendiceupdaterevealmenager.DrawFrozenManager(SpriteSheet, pointspritebatch, GameFont, HUDSheet, localplayer);   
            }

            timeoutoverlay.DrawTimeOutOverLay(pointspritebatch, GameFont, SpriteSheet);

        }   
    }
}
