/*
 * Builds and runs the dice shop's two bottom buttons: index 0 is the back button, and index 1 is
 * either a buy-recipe button or a not-enough-coins button, chosen by comparing the player's coins
 * with DiceShopController.DiceCostForThisDicePlan. SetUpMonsterSHopButtons must run before the
 * update, draw and lerp methods, which all index the array it creates. Two static flags let other
 * code slide the back button off or rebuild it between updates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class DiceShopButtons
    {

        FramedButton[] DiceShopButtonSet;
        static internal bool LerpOffBackButton_ForTutorial = false;
        static internal bool BringBackButtonBackOn_ForTutorial;

    
        public DiceShopButtons()
        {
        }


        float PosY;
        /// <summary>
        /// The cost static must already be set, since both the affordability test and the button
        /// text read it.
        /// </summary>
        public void SetUpMonsterSHopButtons(Player localplayer,int DiceResipeToBePurchsed,bool CharacterSelectedRatherThanMonster,int SelectedHeroID)
        {

            
            DiceShopButtonSet = new FramedButton[2];


            float modifier = MonsterPedia.ButtonSacleForConstrictor;

            float popper = MonsterPedia.Buttonscale;
            popper = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

            modifier = 1.0f;


            Vector2 Buttonlocation = new Vector2(0, 700);
            // Both buttons sit at 90% of the reference screen height; a height of 1000 would put
            // them at y = 900.
            Buttonlocation.Y = Game1.ReferenceScreenRes.Y *0.9f ;

            PosY = Buttonlocation.Y;

            //--- BACK ---
            SetBackButton(localplayer);

            // With coins equal to or above the cost the button returns DiceShop_BuyRecipe;
            // otherwise it shows the error style but stays enabled and returns
            // DiceShop_NotEnoughMoneyForRecipe, which the controller answers by opening the
            // purchase overlay.
            if (localplayer.Coins >= DiceShopController.DiceCostForThisDicePlan)
            {
                 DiceShopButtonSet[1] = new FramedButton(ButtonResult.DiceShop_BuyRecipe, new Vector2(700, Buttonlocation.Y), false, 0, modifier, true, 0, false, true, false, false, localplayer);
                 DiceShopButtonSet[1].SetButtonText(true, AllGameText.DiceShop_BuyRecipe, string.Empty + DiceShopController.DiceCostForThisDicePlan + " " + AllGameText.Coins);

                 DiceShopButtonSet[1].FlashingText = true;

                 DiceShopButtonSet[1].GoldenFlashingText = true;

            }
            else
            {
                 DiceShopButtonSet[1] = new FramedButton(ButtonResult.DiceShop_NotEnoughMoneyForRecipe, new Vector2(700, Buttonlocation.Y), false, 0, modifier, true, 0, false, true, false, false, localplayer);
                 DiceShopButtonSet[1].SetToError();

                DiceShopButtonSet[1].FlashingText = true;
                DiceShopButtonSet[1].GoldenFlashingText = false;
                DiceShopButtonSet[1].enabled = true;

                 DiceShopButtonSet[1].SetButtonText(true, AllGameText.DiceShop_BuyRecipe_NotEnough, string.Empty + DiceShopController.DiceCostForThisDicePlan + " " + AllGameText.Coins);
            }


            // Every button gets the same scale and a frame width of 30; the buy button is widened
            // to 100 only after this loop, so the order matters.
            for(int i=0;i< DiceShopButtonSet.Length;i++)
            {
                DiceShopButtonSet[i].scale = popper;
                DiceShopButtonSet[i].DrawRect.Width = 30;
            }

            DiceShopButtonSet[1].DrawRect.Width = 100;

        }

        void SetBackButton(Player localplayer)
        {
            DiceShopButtonSet[0] = new FramedButton(ButtonResult.GoBack, new Vector2(100, PosY), false, 0, 1.0f, true, 0, false, true, false, false, localplayer);
        }


        public void LerpOffScreen()
        {
            for (int i = 0; i < DiceShopButtonSet.Length; i++)
            {
                DiceShopButtonSet[i].LerpOffScreen();
            }
        }

        public bool UpdateDiceSHopButtons(Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, float DeltaTime, out ButtonResult btresults, Player localplayer)
        {
            bool exiting = false;
            btresults = ButtonResult.None;

            // One-shot request: the back button slides off and the flag is cleared.
            if (LerpOffBackButton_ForTutorial == true)
            {
                DiceShopButtonSet[0].LerpOffScreen();
                LerpOffBackButton_ForTutorial = false;
            }

            // Not cleared here, so a new back button is built on every update while the flag stays
            // set.
            if (BringBackButtonBackOn_ForTutorial == true)
            {
                SetBackButton(localplayer);
            }

            // Once one button reports an exit the rest are not updated, so at most one result is
            // returned per call.
            for (int i = 0; i < DiceShopButtonSet.Length; i++)
            {
                if (exiting == false)
                {
                    exiting = DiceShopButtonSet[i].UpdateButton(MultiTouchTapArray, DeltaTime);

                    // A hardware back press overrides the back button's own tap result: it exits
                    // only while that button is on screen (y not beyond the reference height), and
                    // is otherwise forced to false even if tapped.
                    if (localplayer.playerinput.BackbuttonPressed == true)
                    {
                        if (i == 0)
                        {
                            if (DiceShopButtonSet[0] != null && DiceShopButtonSet[0].vLocation.Y <= Game1.ReferenceScreenRes.Y)
                            {
                                exiting = true;
                             }
                            else
                            {
                                exiting = false;
                            }
                        }
                    }

                    // Any exit consumes the back press, and the result comes from the button at
                    // the index that triggered it.
                    if (exiting == true)
                    {
                        localplayer.playerinput.BackbuttonPressed = false;
                        btresults = DiceShopButtonSet[i].buttonresult;
                    }
                }
            }

            return exiting;
        }

        public void DrawDiceShopButtns(SpriteBatch pointspritebatch,Texture2D SpriteSheet,SpriteFont GameFont)
        {

            for (int i = 0; i < DiceShopButtonSet.Length; i++)
            {
                DiceShopButtonSet[i].DrawButton(pointspritebatch, SpriteSheet, GameFont,SpriteSheet,pointspritebatch, Vector2.Zero);
            }
        }
    }
}
