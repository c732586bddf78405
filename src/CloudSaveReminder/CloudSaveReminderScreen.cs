/*
 * Shows a full-screen prompt about cloud saving in one of two modes, chosen when the screen is
 * built. It uses the forced-save panel when CloudSaveAndroid_ForceSave enables itself, and
 * otherwise a text box with confirm and cancel buttons. Confirm opens the options screen with a
 * flag asking it to jump to cloud save, and records in a static field that the player came from
 * this prompt; cancel just leaves. Leaving starts a slide-out tween, and the update reports the
 * screen finished once the tween value passes 800, with the drawing offsets driven by the same
 * value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.CloudSaveReminder
{
    class CloudSaveReminderScreen
    {

        Shop_Purchase_CancelButtons purchasecancelbuttons;
        ShopEnvironment shopenvironment;
        MonsterHunter_CharacterPortraitManager portraits;
        DiceShopText info;
        LerpHandler_Float lerper;
        TutorialBox TextBox;

        bool Exiting;

        CloudSaveAndroid_ForceSave androidforcedcloudsave;

        public CloudSaveReminderScreen(Player localplayer, Hero hero, SpriteFont GameFont)
        {
            Exiting = false;

            shopenvironment = new ShopEnvironment();
            shopenvironment.SetUpForDiceSmasher(750f);
            portraits = new MonsterHunter_CharacterPortraitManager();
            portraits.SetUpMonsterHunterPortraits(hero, false, 620f);
            portraits.SetUpTeacher();

            portraits.SetTargetsToLeft();

            purchasecancelbuttons = new Shop_Purchase_CancelButtons();
            purchasecancelbuttons.setUpNewPurchaseCancel(true, false, localplayer, 680f);
            purchasecancelbuttons.SwapButtonsToConfirmCancel();

            lerper = new LerpHandler_Float();


            TextBox = new TutorialBox();

            string thestring = AllGameText.CloudSaveSetUp;
            // Players who have used cloud save before see the reminder text instead of the setup
            // text.
            if (Player.HasUsedCloudSave)
            {
                thestring = AllGameText.CloudSaveReminder1;

            }



            TextBox.SetUpTutorial(thestring, GameFont, ActiveTutorialMode.None, true, new Vector2(100f, 100f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.5f, true);
            TextBox.paragraph.ff_frame.SetForSpeech();


            // Constructing this decides ForceSave from the sign-in state, which fixes the mode for
            // the rest of this screen's life.
            androidforcedcloudsave = new CloudSaveAndroid_ForceSave(GameFont, localplayer);
        }


        /// <summary>
        /// Static, so it outlives this screen and is read later through isFromHintPage. Confirm
        /// sets it true and cancel sets it false.
        /// </summary>
        static bool wasSentFromHintPage = false;

        public static bool isFromHintPage()
        {
            return wasSentFromHintPage;
        }
        public static void setFromHintPage(bool value)
        {
            wasSentFromHintPage = value;
        }

        public bool UpdateCloudSaveReminderScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance, Player localplayer, SpriteFont GameFont)
        {
            bool ExitScreen = false;

            portraits.UpdateMonsterHunterPortraits(DeltaTime);
            shopenvironment.UpdateEnvironment(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);


            // ExitScreen becomes true only after Exit has started the tween and the tween value
            // has passed 800.
            if (Exiting && lerper.Value > 800f)
            {
                ExitScreen = true;
            }


            if (androidforcedcloudsave.ForceSave)
            {
                // In forced mode the confirm/cancel buttons and the text box are neither updated
                // nor drawn; the forced panel's OK button is what triggers Exit.
                bool returnvalue = androidforcedcloudsave.UpdateCloudSaveForceSave(MultiTouchTapArray, localplayer, DeltaTime, GameFont);
                if (returnvalue)
                {
                    Exit();

                }
            }
            else
            {

                ButtonResult result;

                bool ButtonClicked = purchasecancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out result, Game1Instance.localplayer, Vector2.Zero);

                // The !Exiting check stops a second press from rerunning these handlers while the
                // screen slides out.
                if (ButtonClicked && !Exiting)
                {
                    if (result == ButtonResult.PurchaseScreeb_Confirm)
                    {
                        wasSentFromHintPage = true;
                        // The options screen is activated before the shortcut flag is set and
                        // before Exit starts the slide-out.
                        Game1Instance.ActivateOptionsScreen();
                        CloudSaveReminder.ForceShortCutToCloudSaveScreen = true;
                        Exit();

                        // The character-select OK button is pushed off screen and, if it exists,
                        // disabled.
                        CharacterSelect_Customization_OKButton.ForceOffScreen();
                        if (CharacterSelect_Customization_OKButton.OKButton != null)
                        {
                            CharacterSelect_Customization_OKButton.OKButton.enabled = false;
                        }
                    }
                    else if (result == ButtonResult.PurchaseScreen_Cancel)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        wasSentFromHintPage = false;
                        Exit();
                    }
                }

                TextBox.UpdateTutorialBox(DeltaTime);
            }

            return ExitScreen;
        }

        void Exit()
        {
            lerper.SetLerp(false, 1024f, 0f, 2f);
            Exiting = true;
        }

        public void DrawCLoudSaveReminderScreen(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            // The same tween value moves each layer differently: the environment and buttons go
            // downward, the portraits sideways, and the text box upward through the negated value.
            shopenvironment.DrawEnvironment(pointspritebatchtoplayer, DungeonTiles, new Vector2(0f, lerper.Value));
            portraits.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, new Vector2(lerper.Value, 0f));

            // Once the exit tween passes 800, only the environment and portraits are drawn.
            if (Exiting && lerper.Value > 800f)
            { }
            else if (androidforcedcloudsave.ForceSave)
            {
                androidforcedcloudsave.DrawForceCloudSaveScreen(pointspritebatchtoplayer, GameFont, new Vector2(0f, lerper.Value), HUDSheet, SpriteSheet);
            }
            else
            {

                purchasecancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatchtoplayer, GameFont, SpriteSheet, new Vector2(0f, lerper.Value));
                TextBox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0f, -lerper.Value));
            }
        }
    }
}
