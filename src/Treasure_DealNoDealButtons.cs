/*
 * Builds and runs the smash-chest button and its cost tutorial box. The layout is built at setup
 * and again each time the button finishes sliding off after a purchase, which re-reads the shared
 * chest counters so the cost text matches the next smash. While more than two chests remain
 * unexploded a single enlarged button is made; otherwise only the tutorial box moves to a more
 * central spot. The tutorial box only updates and draws while the button has settled within 15
 * units of its target and is not sliding off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class Treasure_DealNoDealButtons
    {
        FramedButton[] DealButtons;
        bool LerpBackOn;
        bool LerpingOfSCreen;

        TutorialBox tutorialbox;
 
     

        public void SetUpDealButtons(Player localplayer, SpriteFont GameFont)
        {
    
            SetUpNewLayout(localplayer,GameFont);
        }
        private void SetUpNewLayout(Player localplayer, SpriteFont GameFont)
        {
            // Clears the slide-off state, so a rebuilt layout counts as coming on screen.
            LerpingOfSCreen = false;
            float DeafultButtonScale = 0.9f;

            float DynamiteButtonScale = 4.2f;


            Vector2 TutorialBoxLocation = new Vector2(100, 75);

            if (TreasureRoom.NumberOfUnexplodedChests > 2)
            {
                DealButtons = new FramedButton[1];
                DealButtons[0] = new FramedButton(ButtonResult.DealNoDeal_DestroyLameCrate, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 220), false, 1, DeafultButtonScale, true, 0, false, true, false, true, localplayer);
                // The scale is then forced to 4.2 after the 0.9 used at construction.
                DealButtons[0].SetToAlternateButtonSize(4);
                DealButtons[0].scale = DynamiteButtonScale;

                DealButtons[0].SetButtonText(false, AllGameText.DealNoDeal_Worst, string.Empty);
            }
            else
                TutorialBoxLocation = new Vector2(300, 200);


                tutorialbox = new TutorialBox();
            bool isItCoins;
            int cost;
            // Only the returned string is used here; the cost and coin flag are read again when a
            // purchase is made.
            tutorialbox.SetUpTutorial(GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out isItCoins, out cost), GameFont, ActiveTutorialMode.None, true, TutorialBoxLocation, "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);
            
        }

        public void LerpOffScreen(bool _LerpBackOn)
        {
            LerpBackOn = _LerpBackOn;
            // Only the first button is moved, since the layout holds one.
            DealButtons[0].LerpOffScreen();
            LerpingOfSCreen = true;
        }

        public ButtonResult UpdateDealButtons(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {
            #region tutorial
            if (!LerpingOfSCreen)
            {
                // Being within 15 units of the target counts as settled.
                if ((DealButtons[0].vLocation - DealButtons[0].ActiveTargetLocation).Length() < 15)
                { 
                    tutorialbox.UpdateTutorialBox(DeltaTime);
                }
            }
           
            #endregion
            bool AddedButtonAccessThisFrame = false;
            ButtonResult Result = ButtonResult.None;
            if (DealButtons != null)
            {
                for (int i = 0; i < DealButtons.Length; i++)
                {
                    // Once one button reports a press, later buttons are not updated this frame,
                    // so at most one result returns.
                    if (!AddedButtonAccessThisFrame)
                    {
                        // Buttons run 20% faster than the frame time.
                        AddedButtonAccessThisFrame = DealButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime * 1.2f);

                        if (AddedButtonAccessThisFrame) { Result = DealButtons[i].buttonresult; }
                    }
                }



            }

            if (LerpingOfSCreen)
            {
                // Exact equality with the target marks the end of the slide-off, which triggers a
                // rebuild with fresh counters.
                if (DealButtons[0].ActiveTargetLocation == DealButtons[0].vLocation)
                {
                    SetUpNewLayout(localplayer,GameFont);
                }
            }



            return Result;
        }


        
        public bool IsComingOnSCreenAndISNowOnSCreen()
        {
            bool returnvalue = false;
            if (!LerpingOfSCreen)
            {
                // Looser 25 unit threshold than the 15 used for the tutorial box.
                if ((DealButtons[0].vLocation - DealButtons[0].ActiveTargetLocation).Length() < 25)
                {
                    returnvalue = true;
                }
            }

            return returnvalue;
        }

        public void DrawDealButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            #region tutorial
            if (!LerpingOfSCreen)
            {
                if ((DealButtons[0].vLocation - DealButtons[0].ActiveTargetLocation).Length() < 15)
                {
                    tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
                }
            }

            #endregion
            if (DealButtons != null)
            {
                for (int i = 0; i < DealButtons.Length; i++)
                {
                    DealButtons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
                }
            }
        }
    }
}
