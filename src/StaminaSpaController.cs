/*
 * Runs the stamina spa on the train. The spa is built only when the single-player stamina lives
 * are at zero; then the controller creates the train buttons and marks the spa train car active.
 * Each update advances the train slide and publishes it through the static
 * HorizontalTraingOffsetForSpa, which SpaTrainCar reads. When the train button reports a press,
 * the update toggles between the train view and the buy view. A toggle changes the music, the
 * player character's facing and offset, the train's slide target and the button's side, and the
 * update returns true on that frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class StaminaSpaController
    {
        /// <summary>
        /// Static, and reset to false by each constructor. Update and draw do nothing unless it is
        /// true, which also keeps them away from trainbuttons and lerper, since those are created
        /// only in the zero-stamina case.
        /// </summary>
        internal static bool StaminaSpaTrainCarActive;

        public SpaTrainButtons trainbuttons;
        public bool StaminaSpa_BuyView_Active;

        /// <summary>
        /// Train offset used while the buy view is shown; leaving the view returns the train to
        /// offset 0.
        /// </summary>
        internal static float TargetTrainOffsetForSpa = 540;
        internal static float HorizontalTraingOffsetForSpa;

        LerpHandler_Float TrainLerper;

        public SpaTrainCar spatraincar;

        LerpHandler_Float lerper;

        internal static bool StaminaTutrialActive = false;         // Automatically turned on when stamina spa unlocked. Turned off after first stamina purchase made.

        public StaminaSpaController(Player localplayer, int SelectedLocalPlayerID)
        {
            TrainLerper = new LerpHandler_Float();

            // The static offset is shared with SpaTrainCar, so a new controller restarts the train
            // at 0.
            HorizontalTraingOffsetForSpa = 0;
                       
            StaminaSpaTrainCarActive = false;
            StaminaSpa_BuyView_Active = false;
            
            spatraincar = new SpaTrainCar();

            if (Player.StaminaLifeCount_SinglePlayer == 0)
            {

                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 0, 0, 3);                

                StaminaSpaTrainCarActive = true;
                trainbuttons = new SpaTrainButtons(localplayer);

                // The tutorial starts only if the player has not finished it before.
                if (!Player.StaminaTutorialComplete)
                {
                    StaminaTutrialActive = true;
                }
            }
        }

        public bool UpdateStaminaSpaTrain(float DeltaTime, Vector2[] MultiTouchTapArray, ref ContentManager MusicMngr, Player localplayer, SpriteFont GameFont)
        {
            bool _SendTrainOnReturn = false;

            if (StaminaSpaTrainCarActive)
            {
                // After the purchase overlay closes, a fresh StaminaResetButton replaces the old
                // one and is activated, so the purchase screen starts over. Clearing the overlay's
                // flag makes this happen once per return.
                if (SpaTrainButtons.WaitingForIAP == true)
                {
                    if (IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView == true)
                    {
                        trainbuttons.staminaresetbutton = new StaminaResetButton();
                        trainbuttons.staminaresetbutton.ActivateButton(false, localplayer);

                        IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView = false;
                    }
                }

                TrainLerper.UpdateLerpHandler(DeltaTime);
                HorizontalTraingOffsetForSpa = TrainLerper.Value;

                lerper.UpdateLerpHandler(DeltaTime);

                bool TrainButtonSelected = trainbuttons.UpdateTrainButtons(DeltaTime, MultiTouchTapArray, StaminaSpa_BuyView_Active, localplayer, GameFont);

                if (TrainButtonSelected)
                {
                    // Presses are ignored while lerper is more than 50 away from its target.
                    if (Math.Abs(lerper.Value - lerper.TargetValue) > 50)
                    {
                        TrainButtonSelected = false;
                    }

                    if (TrainButtonSelected == true)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                        if (StaminaSpa_BuyView_Active == true)
                        {
                            // Leaving the buy view: the train slides back to 0, the player
                            // character returns to offset 0 and faces right, and the train music
                            // plays.
                            TrainLerper.SetLerp(false, 0, 0, 1);

                            ShopKeeperController.TargetPlayerCharacterOffset = 0;

                            StaminaSpa_BuyView_Active = false;

                            MusicManager.playsong(SongTitle.Train, ref MusicMngr, true);

                            trainbuttons.LerpOn(false, StaminaSpa_BuyView_Active, localplayer);

                            ShopKeeperController.PlayerCharacterIsFacingLeft = false;

                            _SendTrainOnReturn = true;

                            // If stamina lives are no longer zero, the button is sent off instead
                            // of coming back on the train side.
                            if (Player.StaminaLifeCount_SinglePlayer != 0)
                            { 
                                trainbuttons.LerpOffWithoutLerpingOn();
                            }

                        }
                        else
                        {

                            // Entering the buy view: the player character faces left and moves to
                            // offset −300, the train slides to 540, and the spa music plays; the
                            // button then moves to the right side.
                            ShopKeeperController.PlayerCharacterIsFacingLeft = true;

                            TrainLerper.SetLerp(false, TargetTrainOffsetForSpa, 0, 1);

                            ShopKeeperController.TargetPlayerCharacterOffset = -300;

                            StaminaSpa_BuyView_Active = true;

                            MusicManager.playsong(SongTitle.Spa, ref MusicMngr, true);

                            trainbuttons.LerpOn(false, StaminaSpa_BuyView_Active, localplayer);

                            _SendTrainOnReturn = true;
                        }
                    }
                }
            }

            return _SendTrainOnReturn;
        }

        public void DrawStaminaSpaController(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet, Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            if (StaminaSpaTrainCarActive)
            {
                trainbuttons.DrawTrainSpaButtons(pointspritebatchtoplayer, HUDSheet, SpriteSheet, localplayer, SelectedLocalPlayerID, GameFont);
            }
        }
    }
}
