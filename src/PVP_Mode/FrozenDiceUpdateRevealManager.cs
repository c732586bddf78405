/*
 * Runs the dice reveal screen once the player's dice data is ready: SetUpFrozenManager builds a
 * DiceGrid for the animated dice and a RevealTextController for the paged messages, both from the
 * same sign-in and game manager counts. Each frame, UpdateforzenManager advances the grid, then
 * lets the text controller process taps and report which grid animation to start (defrost, freeze
 * or throwing dice away). When the text controller reaches its last page, a final lerp starts that
 * shifts the whole screen vertically, and the true result lets the caller begin its exit.
 * SetUpFrozenManager must run before the update and draw methods, since it creates every object
 * they use.
 */
using Microsoft.Xna.Framework; //required for xna framework
using Microsoft.Xna.Framework.Graphics; //required for xna framework
using PrilaTro;
using Ionic.Zlib;
using System.Xml.Serialization;
using PrilaTro.PVP_Mode.TrophyDiceProgressReveal;

namespace PrilaTro.PVP_Mode
{
    class FrozenDiceUpdateRevealManager
    {
        private DiceGrid dicegrid;

        private RevealTextController textcontroller;

        private LerpHandler_Float FinalLerper;
 
        /// <summary>
        /// Shared static count, reset to zero each time the manager is set up.
        /// </summary>
        internal static int NewDiceFrozenThroughPurcahse;


        public FrozenDiceUpdateRevealManager()
        {
        }
        public bool SetUpFrozenManager()
        {
            // Reset here so a count left from an earlier reveal does not carry into this one.
            NewDiceFrozenThroughPurcahse = 0;

            // PrivateDice fills the second slot of both constructors; the text controller names
            // that slot _OriginalTrophyDice, and DrawFrozenManager passes PrivateDice again for
            // it.
            dicegrid = new DiceGrid(SignInController.PlayerDiceData.FrozenDice,
                                    SignInController.PlayerDiceData.PrivateDice,
                                    PVP_GameManager.PlayerNewFrozenDice,
                                    SignInController.PlayerDiceData.TrophyDice);

            textcontroller = new RevealTextController(SignInController.PlayerDiceData.FrozenDice,
                                                      SignInController.PlayerDiceData.PrivateDice,
                                                      PVP_GameManager.PlayerNewFrozenDice,
                                                      SignInController.PlayerDiceData.TrophyDice,
                                                      PVP_GameManager.PlayerHoursSinceLastBattle);

            FinalLerper = new LerpHandler_Float();

            bool ReturnBool = false;

            // True only when frozen and private dice are both zero; TrophyDiceProgressUpdate then
            // returns true straight away instead of playing the reveal.
            return ReturnBool = IsPlayerDataDiceNotValid();
           
        }
        private bool IsPlayerDataDiceNotValid()
        {
            if (SignInController.PlayerDiceData.FrozenDice == 0 &&
                SignInController.PlayerDiceData.PrivateDice == 0)
            {
                return true;
            } 

            return false;
        }
        /// <summary>
        /// True asks the grid to defrost, false to freeze; UpdateforzenManager uses it both ways.
        /// </summary>
        public void StartDefrost(bool IsDefrostNotFreeze)
        {
            dicegrid.StartDefrostOrFreeze(IsDefrostNotFreeze);
        }
        public void StartThrowingAwayDice()
        {
            dicegrid.StartLosingDiceOrAdding();
        }
        public bool UpdateforzenManager(float   DeltaTime,
                                        Vector2[]  MultiTouchTapArray,
                                        Player localplayer,
                                        SpriteFont GameFont,
                                        Vector2[] multiTouchTouchLocations)
        {
            // The grid is advanced before the text controller, so a flag raised this frame starts
            // the grid animation from the next grid update.
            dicegrid.UpdateDiceGrid(DeltaTime);

            bool Defrost = false;
            bool StartThrowingAwayDice = false;
            bool StartFreeze = false;

            // The out flags are reset to false inside the controller on every call, so each one is
            // raised only on the frame its page is set up.
            bool ReturnBool = textcontroller.UpdateRevealTextController(DeltaTime, MultiTouchTapArray,
                SignInController.PlayerDiceData.FrozenDice,
                SignInController.PlayerDiceData.PrivateDice,
                PVP_GameManager.PlayerNewFrozenDice,
                SignInController.PlayerDiceData.TrophyDice,
                PVP_GameManager.PlayerHoursSinceLastBattle,
                out Defrost,
                out StartThrowingAwayDice,
                localplayer,
                out StartFreeze,
                GameFont,
                multiTouchTouchLocations,
                dicegrid,
                textcontroller);

            if (Defrost)
            {
                StartDefrost(true);
            }

            if (StartFreeze)
            {
                StartDefrost(false);
            }

            if (StartThrowingAwayDice)
            {
                this.StartThrowingAwayDice();
            }

            if (ReturnBool)
            {
                // Once the lerper's value has reached 1 or more, it is not set again, so later
                // frames with a true result leave the slide running.
                if (FinalLerper.Value < 1f)
                {
                    FinalLerper.SetLerp(false, 768f, 0f, 3);
                }
            }

            // Updated every frame, not just after the end, so its value stays current for
            // DrawFrozenManager.
            FinalLerper.UpdateLerpHandler(DeltaTime);

           

            return ReturnBool;
        }
        public void DrawFrozenManager(  Texture2D SpriteSheet,SpriteBatch pointspritebatch,
                                        SpriteFont GameFont, Texture2D HUDSheet, Player localplayer)
        {
            // Only the vertical part moves; the grid also adds the text controller's PageOffset,
            // which follows the buy page while that page is open.
            Vector2 Offset = new Vector2(0f, FinalLerper.Value);

            dicegrid.DrawDiceGrid(SpriteSheet, pointspritebatch, Offset + textcontroller.PageOffset);

            textcontroller.DrawRevealTextController(pointspritebatch,
                                                    SpriteSheet,
                                                    GameFont,
                                                    SignInController.PlayerDiceData.PrivateDice,
                                                    Offset,HUDSheet, localplayer);   
        }
    }
}
