/*
 * Runs the screen where one dice shard is spent on a capture dice. It shows the player's shard
 * inventory, a character, an info box, Back and Confirm buttons, and a button that switches to
 * dice smashing. setupBuyingCapturDice must run before the update and draw methods, because it
 * creates every lerper, button and box they use. UpdateBuyingCaotureDice returns true on the frame
 * the player leaves through Back or Confirm. PurchaseMade is true only when Confirm removed one
 * shard of the selected type.
 */
using System;
using System.Linq;

using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class OverlayForBuyingCaptureDice
    {
        DiceShardInventory inventory;
        LerpHandler_Float lerper;
        LerpHandler_Float Characterlerper;
        TutorialBox InformationBox;
        float ScreenTimer;
        GameObject Character;
        CharacterSelect_OKButton_NonStatic backButton;
        CharacterSelect_OKButton_NonStatic ConfirmButton;

        /// <summary>
        /// Set while Confirm slides off after the selection changes. Cleared when a fresh Confirm
        /// button is built.
        /// </summary>
        bool ConfirmButtonGoingOffSCreen;
        bool Exiting;
        DiceShardType SelectedShard;
        /// <summary>
        /// Becomes true on the first selection and stays true until the next setup, so Confirm
        /// keeps taking presses from then on.
        /// </summary>
        bool ConfirmActive;
        SmashUncutDiceButton smashdicebutton;

        /// <summary>
        /// True when the shard inventory is empty. In that case the not-enough-shards message is
        /// chosen.
        /// </summary>
        bool PlayerCanBuildDice;

        LerpHandler_Float buttonlerper;
        LerpHandler_Float backButtonLerper;
        public void setupBuyingCapturDice(Player localplayer, SpriteFont GameFont, int SelectedPlayerID)
        {
            PlayerCanBuildDice = false;

            buttonlerper = new LerpHandler_Float();
            backButtonLerper = new LerpHandler_Float();
            if (localplayer.DiceShardInventory.GetNumberOfShardsInInventory() == 0)
            {
                PlayerCanBuildDice = true;
            }
            smashdicebutton = new SmashUncutDiceButton();
            smashdicebutton.SetUpSmashDIceButton();
            
            // These two checks pick the smash button's setup by whether the player holds uncut
            // dice.
            if (Player.UncutDiceCount > 0)
            {

                smashdicebutton.SetFor_CaptureDiceOverlayHasUncutDice();
            }
            if (Player.UncutDiceCount <= 0)
            {

                smashdicebutton.SetFor_CaptureDiceOverlayNoUncutDice();
            }
            smashdicebutton.diceobject.vLocation = new Vector2(880, 140);

            inventory = new DiceShardInventory();
            inventory.SetUpInventoryForPlayer(localplayer);


            lerper = new LerpHandler_Float();
            // Its Value shifts the inventory vertically in both update and draw. ExitSCreen
            // replaces this lerp.
            lerper.SetLerp(true, 300, -400, 2f);


            InformationBox = new TutorialBox();
            string Message = (AllGameText.CaptureDicePurchaseScreen_Monster);
            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                Message = (AllGameText.CaptureDicePurchaseScreen);
            }

            


            if (PlayerCanBuildDice == true)
            {
                // Same box position as the normal message, but with a different frame string.
                InformationBox.SetUpTutorial(AllGameText.PurchaseCaptureDice_NotENoughShard, GameFont, ActiveTutorialMode.None, true, new Vector2(250, 100), "HHHHHHHHHHHHHHHHHHHHHH", 3f, false);


            }
            else
            {

                InformationBox.SetUpTutorial(Message, GameFont, ActiveTutorialMode.None, true, new Vector2(250, 100), "HHHHHHHHHHHHHkkkkHHHHHHHHHHHHHHHHHH", 3f, false);
            }

            ScreenTimer = 0f;

            Character = new GameObject();
            Character.DrawRect = CharacterRectangles.CaptureDiceGuy;

            Character.vLocation = new Vector2(140, 330);
            Character.SetDrawOriginToCentre();
            // Puts the origin at the bottom centre, so vLocation is the sprite's base point.
            Character.DrawOrigin.Y = (int)(Character.DrawRect.Height);

            Character.scale = Game1.PixelScale;

            backButton = new CharacterSelect_OKButton_NonStatic();
            backButton.ActivateNewButton(localplayer);
            backButton.OKButton.SetButtonText(false, AllGameText.Button_Back, String.Empty);



            SetUpConfirmButton(localplayer);

            Exiting = false;

            Characterlerper = new LerpHandler_Float();
            Characterlerper.SetLerp(true, 0, -500, 2f);


            ConfirmActive = false;

        }

        /// <summary>
        /// Every rebuild repeats these steps, so each new Confirm button gets the same place, text,
        /// green colour and width of 40.
        /// </summary>
        void SetUpConfirmButton(Player localplayer)
        {
            ConfirmButton = new CharacterSelect_OKButton_NonStatic();
            ConfirmButton.ActivateNewButton(localplayer, new Vector2(870, 650));
            ConfirmButton.OKButton.SetButtonText(false, AllGameText.Button_Confirm, String.Empty);
            ConfirmButton.OKButton.SetToGreen();
            ConfirmButton.OKButton.DrawRect.Width = 40;
        }



        /// <summary>
        /// Replaces the box each time it is called. When Empty is true, the empty text is used and
        /// shardtype is ignored. Otherwise the text is part 1, then the shard's name, then part 2.
        /// </summary>
        public void SetInfoBox(bool Empty, DiceShardType shardtype, SpriteFont GameFont)
        {
            InformationBox = new TutorialBox();

            String outputmessage = AllGameText.CaptureDicePurchaseScreen_Empty;

            if (Empty == true)
            {
            }
            else
            {
                outputmessage = AllGameText.CaptureDicePurchaseScreen_TypePt1;
                outputmessage +=  DiceShard.GetSahrdTypeString( shardtype);
                outputmessage += AllGameText.CaptureDicePurchaseScreen_TypePt2;
            }

            InformationBox.SetUpTutorial(outputmessage, GameFont, ActiveTutorialMode.None, true, new Vector2(250, 150), "HHHHHHHHHHHHHkkkkHHHHHHHHHHHHHHHHHH", 3f, false);
            InformationBox.paragraph.ff_frame.SetForSpeech();
        }
        public bool UpdateBuyingCaotureDice(float DeltaTime, Vector2[] MultitouchTapArray, Vector2[] ReleaseTapArray, Player localplayer, SpriteFont GameFont, out bool PurchaseMade)
        {
            bool ReturnToOverlay = false;
            PurchaseMade = false;

            ScreenTimer += DeltaTime;
            buttonlerper.UpdateLerpHandler(DeltaTime);
            backButtonLerper.UpdateLerpHandler(DeltaTime);

            // Any tap re-enables dice smashing, which DrawBuyingCaptureDice checks before drawing
            // the smash button.
            if (MultitouchTapArray[0].X > 0)
            {
                Game1.Features_DiceSmashingDisabled = false;
            } 

            // Switches the overlay mode to smashing setup and records that it came from here. The
            // rest of this method still runs this frame.
            if (smashdicebutton.UpdateSmashDiceButton(DeltaTime, MultitouchTapArray) == true)
            {
                Game1.overlaymode = OverlayMode.DiceSmashingSetUp;
                DiceSmasher.CameFromCaptureDiceBuilder = true;
                
            }

            // The screen lerps and the Back button start only once ScreenTimer passes 0.3.
            if (ScreenTimer > 0.3f)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                Characterlerper.UpdateLerpHandler(DeltaTime);

                bool BackButtonPressed = false;
                



                BackButtonPressed = backButton.UpdateOKButton(MultitouchTapArray, DeltaTime);
                // A hardware back press replaces the tap result with the answer from
                // TestButton.canPressBackButton.
                if (localplayer.playerinput.BackbuttonPressed == true)
                {
                    BackButtonPressed = TestButton.canPressBackButton(backButton);
                }
                if (BackButtonPressed == true)
                {


                    // Exiting prevents a second exit, but the cancel sound plays on every press.
                    if (Exiting == false)
                    {
                        localplayer.playerinput.BackbuttonPressed = false;
                        backButtonLerper.SetLerp(false, 0f - 64, 0, 4f);

                        buttonlerper.SetLerp(false, 1024, 0, 4f);

                        ExitSCreen();
                        ReturnToOverlay = true;
                    }
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                }


            }

            if (ScreenTimer > 0.5f)
            {

                // The box is held back while Confirm slides off with a shard selected. With
                // nothing selected it updates as usual.
                if (ConfirmButtonGoingOffSCreen == false || inventory.SelectedForPurchaseIndex == -1)
                {
                    InformationBox.UpdateTutorialBox(DeltaTime);
                }

            }
            DiceShardType shardtype;
            int oldindex = inventory.SelectedForPurchaseIndex;
            // The inventory is hit-tested at the lerper's vertical offset, and shardtype comes
            // back for the current selection.
            inventory.UpdateInventory(DeltaTime, MultitouchTapArray, ReleaseTapArray, new Vector2(0, lerper.Value), out shardtype, true);
            // A changed index means a new pick or a deselect. The box is rebuilt, and Confirm
            // slides off to be rebuilt once it is off screen.
            if (oldindex != inventory.SelectedForPurchaseIndex)
            {
                SelectedShard = shardtype;
                
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                
                

                if (ConfirmActive == false)
                {
                    if (inventory.SelectedForPurchaseIndex > -1)
                    {

                        ConfirmActive = true;
                    }
                }

                if (inventory.SelectedForPurchaseIndex > -1)
                {
                    SetInfoBox(false, shardtype, GameFont);
                }
                else
                {
                    // DiceShardType.Count is only a filler here, because Empty is true.
                    SetInfoBox(true, DiceShardType.Count, GameFont);
                }
                ConfirmButton.LerpOffForNewButton(true);
                ConfirmButtonGoingOffSCreen = true;
                
            }

            else
            {
                // The rebuild waits for a valid selection and no exit. For example, deselecting to
                // -1 leaves the flag set and Confirm is not rebuilt.
                if ((inventory.SelectedForPurchaseIndex > -1) && ConfirmButtonGoingOffSCreen == true && Exiting == false)
                {


                    if (ConfirmButton.IsOffScreen() == true)
                    {
                        ConfirmButtonGoingOffSCreen = false;
                        SetUpConfirmButton(localplayer);

                    }
                   
                }

            }

            if (ConfirmActive == true)
            {
                bool ConfirmButtonIsPressed = ConfirmButton.UpdateOKButton(MultitouchTapArray, DeltaTime);
                if (ConfirmButtonIsPressed == true && Exiting == false)
                {

                    ExitSCreen();
                    PurchaseMade = true;

                    // One shard of the selected type is removed, expressed as a recipe count of
                    // one.
                    DiceRecipe_InventoryCount tempcount = new DiceRecipe_InventoryCount();
                    tempcount.AddByDiceShardType(SelectedShard, 1);
                    localplayer.DiceShardInventory.SubtractRecipe(tempcount, false);

                    // When autosave is on, the player is saved straight after the subtraction.
                    if (Game1.g_autoSave == true)
                    {
                        SaveLoad.SaveScores(localplayer, 0);
                    }


                    // Both button lerpers slide outward, with the back button starting much
                    // further out than on a Back exit (-1024 versus -64).
                    buttonlerper.SetLerp(false, 1024, 0, 4f);
                    backButtonLerper.SetLerp(false, 0f-1024, 0, 4f);

                    ReturnToOverlay = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }

            }

            return ReturnToOverlay;

        }

        /// <summary>
        /// Marks the screen as leaving, slides the back button, character and inventory away, and
        /// deactivates the box. From then on, Exiting blocks further Back and Confirm actions.
        /// </summary>
        void ExitSCreen()
        {
            Exiting = true;

            backButton.LerpOffForNewButton(true);
            Characterlerper.SetLerp(false, -500, 0, 2f);
            lerper.SetLerp(false, -400, 0, 2f);

            InformationBox.DeactivateBox();
        }

        public void DrawBuyingCaptureDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {

            // Uses the same box condition as the update, so the box is drawn only when it is being
            // updated.
            if (ScreenTimer > 0.5f)
            {
                if (ConfirmButtonGoingOffSCreen == false || inventory.SelectedForPurchaseIndex == -1)
                {
                    InformationBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(0, 0));
                }
            }
            inventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, lerper.Value), HUDSheet);

            // The character moves horizontally by Characterlerper, while the inventory moves
            // vertically by lerper.
            Character.Draw(pointspritebatch, SpriteSheet, new Vector2(Characterlerper.Value, 0) + Character.vLocation, Character.scale, 0f, true);
            Vector2 buttonoffset = new Vector2(buttonlerper.Value, 0);
            Vector2 buttonoffset_Back = new Vector2(backButtonLerper.Value, 0);
            backButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, buttonoffset_Back);
            ConfirmButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, buttonoffset);
            if (Game1.Features_DiceSmashingDisabled == false)
            {
                smashdicebutton.DrawDiceSmashButton(pointspritebatch, SpriteSheet, GameFont, buttonoffset);
            }
        }
    }
}
