/*
 * Creates and runs the build screen's two buttons. Slot 0 is Back, at the left; slot 1 is the
 * centred build button, whose text and result depend on whether the player has enough shards.
 * SetUpBuilderButtonsforBuildScreen must run first, and NoEnoughShards_TextSetUp and
 * Using_UltraRareShard then rewrite slot 1. The update reports at most one press per frame through
 * its out parameter and maps the device back input onto slot 0. Both updating and drawing skip
 * slot 0 while the static tutorial flag is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class DiceBuilder_FramedButtons
    {
        FramedButton[] framedbuttons;
        internal static float DefaultButtonScaleForConstructer = 0.9f;
        /// <summary>
        /// Also read by DiceBuiltConfirmButton, which likewise multiplies it by 1.3.
        /// </summary>
        internal static float Buttonscales = 4.3f;



        /// <summary>
        /// This flag is static, so it hides and skips the Back button on every instance until it is
        /// cleared.
        /// </summary>
        internal static bool DeactivateBackButtonForTutorial;
        public void SetUpBuilderButtonsforBuildScreen(Player localplayer, bool EnoughItemsinInventoryToBuild)
        {


            // Both values end up fixed whatever MonsterPedia holds: Buttonscale = 4.3 × 1.3 =
            // 5.59, and BuildScare = 1.
            float BuildScare = MonsterPedia.ButtonSacleForConstrictor;
            float Buttonscale = MonsterPedia.Buttonscale;
            Buttonscale = Buttonscales * 1.3f;
            BuildScare = 1;

            Vector2 BuildLocation = new Vector2(0, 700);
            // The 700 is replaced, so both buttons sit at 90% of the reference height.
            BuildLocation.Y = Game1.ReferenceScreenRes.Y * 0.9f;

            framedbuttons = new FramedButton[2];
            framedbuttons[0] = new FramedButton(ButtonResult.DiceBuilder_Cancel, new Vector2(100, BuildLocation.Y), false, 1, BuildScare, true, 0, true, false,true, true,localplayer);
            framedbuttons[0].SetToAlternateButtonSize(0);
            // Back keeps the base scale of 4.3, while slot 1 is given 5.59 below.
            framedbuttons[0].scale = Buttonscales;
            framedbuttons[0].SetButtonText(false, AllGameText.Menu_Back, string.Empty);


            Vector2 LocationOfBuildButton = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, BuildLocation.Y);
            if (EnoughItemsinInventoryToBuild)
            {
                framedbuttons[1] = new FramedButton(ButtonResult.DiceBuilder_BuildDice, LocationOfBuildButton, false, 1, BuildScare, true, 0, true, false, true, true,localplayer);
                framedbuttons[1].SetButtonText(false, AllGameText.DiceBuilderButton_canBuild, string.Empty);
                framedbuttons[1].ForceAddToOrigin_ForButtonSizesSetAfterCreation(new Vector2(0, 300));


            }
            else
            {




                // Pressing this button returns DiceBuilder_NotEnoughShards, unless
                // Using_UltraRareShard later swaps its result to DiceBuilder_BuildDice.
                framedbuttons[1] = new FramedButton(ButtonResult.DiceBuilder_NotEnoughShards, LocationOfBuildButton, false, 1, BuildScare, true, 0, true, false,true, true, localplayer);
                NoEnoughShards_TextSetUp();
            }
            
            framedbuttons[1].SetToAlternateButtonSize(4);
            framedbuttons[1].scale = Buttonscale;

        }
        public void LerpOffSCreen()
        {
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                framedbuttons[i].LerpOffScreen();
                framedbuttons[i].LerpSpeedMultiplier = 2f;

            }
        }
        public void NoEnoughShards_TextSetUp()
        {
            framedbuttons[1].SetButtonText(true, AllGameText.DiceBuilderButton_NotEnoughToCreate, AllGameText.DiceBuilderButton_NotEnoughToCreateTwo);
            framedbuttons[1].SetToError();
            // Kept enabled so the error button still registers presses and reports its not-enough
            // result.
            framedbuttons[1].enabled = true;  
            framedbuttons[1].GoldenFlashingText = true;
            framedbuttons[1].ForceAddToOrigin_ForButtonSizesSetAfterCreation(new Vector2(100, 0));
        }
        public void Using_UltraRareShard()
        {
            framedbuttons[1].SetButtonText(true, AllGameText.DiceBuilderButton_Substitute, AllGameText.DiceBuilderButton_Substitute2);
            framedbuttons[1].SetEnabled();
            framedbuttons[1].GoldenFlashingText = true;
            framedbuttons[1].ForceAddToOrigin_ForButtonSizesSetAfterCreation(new Vector2(100, 0));
            framedbuttons[1].buttonresult = ButtonResult.DiceBuilder_BuildDice;
        }
        public bool UpdateDicBuilderButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out  ButtonResult btn, Player localplayer)
        {
            bool buttonHasBeenPressed = false;
            btn = ButtonResult.None;
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                // Once a button reports a press, later buttons are not updated at all that frame.
                if(buttonHasBeenPressed == false)
                {
                    if(DeactivateBackButtonForTutorial == true && i == 0)
                    {
                        continue;
                    }
                    buttonHasBeenPressed = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                    if (localplayer.playerinput.BackbuttonPressed == true)
                    {
                        // When the back input is set, slot 0's tap result is replaced: it counts
                        // as a press when the button's X is at least 50 (it starts at 100), and as
                        // no press otherwise. While the tutorial flag skips slot 0, the back input
                        // is left set.
                        if (i == 0)
                        {
                            
                            {
                                if (framedbuttons[0] != null && framedbuttons[0].vLocation.X >= (50))
                                {
                                    buttonHasBeenPressed = true;
                                }
                                else
                                {
                                    buttonHasBeenPressed = false;
                                }
                            }

                          
                        }
                    }
                    if (buttonHasBeenPressed)
                    {
                        // Clears the back input so that one back press produces one result.
                        localplayer.playerinput.BackbuttonPressed = false;
                        btn = framedbuttons[i].buttonresult;
                    }
                }
            }
            return buttonHasBeenPressed;
        }
        public void DrawBuilderButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offet)
        {
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                if (DeactivateBackButtonForTutorial == true && i == 0)
                {
                    continue;
                }
                framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch,Offet);
            }
        }
    }
}
