/*
 * Builds and runs the monster-bargain offer screen. SetUpNewBargainBuyScreen creates the
 * character, the pillar, the cancel and buy buttons, and a text box showing the offer and its
 * price; it must run before the update and draw methods, which use those objects. Whether the
 * offer can be bought is captured once at setup, and that value then hides the buy button and
 * blocks purchases. The update method returns true when the player leaves by cancel or back, or
 * when a purchase starts. The static bargainScreenActive flag is raised on every update and
 * lowered on cancel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;    
using PrilaTro.Overworld;



namespace PrilaTro.FirstTimeBuyer_bargains
{
    class BargainBuyScreen
    {
        FramedButton[] framedbuttons;
        /// <summary>
        /// Static, so any code can read it. This class lowers it only on cancel, not when a
        /// purchase starts.
        /// </summary>
        public static bool bargainScreenActive = false;
        TutorialBox tutbox;
        GameObject MonsterGuy;
        /// <summary>
        /// Set once per setup from the availability check. When false, the buy button is hidden and
        /// tapping it does nothing.
        /// </summary>
        bool SHowingBuyScreen;
        GameObject MonsterBargainPillar;

        public BargainBuyScreen()
        {

        }

        public void SetUpNewBargainBuyScreen(Player localplayer, SpriteFont GameFont)
        {
            SHowingBuyScreen = FirstTimeBuyerSystem.IsMonsterBargainAvailableToBuy();
            MonsterGuy = new GameObject();
            MonsterGuy.vLocation = new Vector2(20, 400);
            MonsterGuy.scale = Game1.PixelScale;
            MonsterGuy.DrawRect = CharacterRectangles.GetMonsterBargainsRectangle();
            // Origin at the sprite's bottom-left, so vLocation (20, 400) marks where its feet
            // stand.
            MonsterGuy.DrawOrigin = new Vector2(0,(float)MonsterGuy.DrawRect.Height);

            MonsterBargainPillar = new GameObject();
            MonsterBargainPillar.vLocation = new Vector2(20, 400);
            MonsterBargainPillar.scale = Game1.PixelScale;
            MonsterBargainPillar.DrawRect = Dungeon.GetFeatureRectanglePillar();
            MonsterBargainPillar.SetAllColours(.8f,.8f,.9f);
            // Both objects share the same location. The negative origin x draws the pillar a few
            // texture pixels to the right of that point.
            MonsterBargainPillar.DrawOrigin = new Vector2(-4, 0);
            framedbuttons = new FramedButton[2];
            // Cancel sits at 30% and buy at 70% of the reference width. Index 0 must stay cancel,
            // because the update loop treats a == 0 as the back action.
            framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * .3f, 640), false, 0, 1,false, 0, false, false, false, false, localplayer);
            framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * .7f, 640), false, 0, 1, false, 0, false, false, false, false, localplayer);
            for (int a = 0; a < framedbuttons.Length; a++)
            {
                framedbuttons[a].scale = 4.2f;
                framedbuttons[a].DrawRect.Width = 60;
            }
            framedbuttons[0].SetButtonText(false, AllGameText.Button_Cancel,string.Empty);
            framedbuttons[1].SetToGreen();
            framedbuttons[1].SetButtonText(false, AllGameText.Button_Buy, string.Empty);
            tutbox = new TutorialBox();
            // Later checks override earlier ones: the first-pack offer, then its sale variant,
            // then the second-pack offer and its sale variant when the first pack is owned, and
            // finally the unavailable message. For example, owning the first pack during a sale
            // gives MonsterBargain02_SaleVersion followed by the price for bargain-t07_nbp2.
            string displaytxt = AllGameText.MonsterBargain01 + GameBalancing_UncutDiceToGold.GetCostForThisIAP("bargain-t05_nbp", Game1.retrieveObserver);
            if (PrilaTro.SaleSystem.SaleManager.CheckSaleActive())
            {
                displaytxt = TransitionalText.MonsterBargain01_SaleVersion + GameBalancing_UncutDiceToGold.GetCostForThisIAP("bargain-t05_nbp", Game1.retrieveObserver);
            }
            if (Player.PlayerHasPurchasedFirstTimeBuyerPack == 1)
            {
                displaytxt = TransitionalText.MonsterBargain02 + GameBalancing_UncutDiceToGold.GetCostForThisIAP("bargain-t07_nbp2", Game1.retrieveObserver);
                if (PrilaTro.SaleSystem.SaleManager.CheckSaleActive())
                {
                    displaytxt = TransitionalText.MonsterBargain02_SaleVersion + GameBalancing_UncutDiceToGold.GetCostForThisIAP("bargain-t07_nbp2", Game1.retrieveObserver);
                }
            }
            if (SHowingBuyScreen == false)
            {
                // No price is appended here, since the offer cannot be bought.
                displaytxt = AllGameText.MonsterBargain_Unavailable;
            }
            tutbox.SetUpTutorial(displaytxt, GameFont, ActiveTutorialMode.None, true, new Vector2(340, 140), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
        }

        public bool UpdateBargainBuyScreen(Vector2 Offset, Vector2[] MultiToucTapArray, float DeltaTime, Game1 game1instance, out bool StartedPurchase, Player localplayer)
        {
            // Set on every call, so after a cancel lowers it, the next update raises it again.
            bargainScreenActive = true;
                StartedPurchase = false;
            bool toReturn = false;

            tutbox.UpdateTutorialBox(DeltaTime);
            bool TappedToButton = false;
            // Once one button reports a tap the rest are skipped, so a single call never triggers
            // both cancel and buy.
            for (int a = 0; a < framedbuttons.Length; a++)
            {
                if (TappedToButton == false)
                {
                    TappedToButton = framedbuttons[a].UpdateButton(MultiToucTapArray, DeltaTime);
                    // The device back button counts as pressing cancel, and replaces that button's
                    // own tap result with whatever canPressBackButton returns.
                    if (game1instance.localplayer.playerinput.BackbuttonPressed && a==0)
                    {
                        TappedToButton = TestButton.canPressBackButton(framedbuttons[a]);
                    }
                    if (TappedToButton)
                    {
                        if (a == 0)
                        {
                            // Consumes the back press so later code reading BackbuttonPressed does
                            // not act on it again.
                            game1instance.localplayer.playerinput.BackbuttonPressed = false;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
                            bargainScreenActive = false;
                            toReturn= true;
                        }
                        else if (SHowingBuyScreen)
                        {
                            // When the offer is unavailable, the hidden buy button can still
                            // report a tap. This branch skips that tap, and the method returns
                            // false.
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                            game1instance.AttemptPurchase(TableEntryType.MonsterBargainPack1);
                            toReturn= true;
                            // StartedPurchase lets the caller tell a purchase apart from a cancel,
                            // since both return true.
                            StartedPurchase = true;


                        }
                    }
                }
            }
            // Runs after the buttons, so the same tap array is also passed to the text box's skip
            // check.
            tutbox.CheckForTapToSkipText(MultiToucTapArray, true,localplayer);
            return toReturn;
        }

        public void DrawBargainBuyScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet,Texture2D DungeonTiles)
        {
            // The text box is drawn first, so the character, pillar and buttons draw over it.
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, Offset);
            Vector2 fff = new Vector2(Offset.Y, Offset.X);
            MonsterGuy.Draw(pointspritebatchtoplayer, SpriteSheet, MonsterGuy.vLocation+ fff, MonsterGuy.scale, 0, true);
            MonsterBargainPillar.Draw(pointspritebatchtoplayer, DungeonTiles, MonsterBargainPillar.vLocation + fff, MonsterGuy.scale, 0, true);

            for (int a = 0; a < framedbuttons.Length; a++)
            {
                bool ShouldDrawThisButton = true;
                // The buy button is not drawn when the offer is unavailable, leaving only cancel.
                if (a == 1 && !SHowingBuyScreen)
                {
                    ShouldDrawThisButton = false;
                }
                if (ShouldDrawThisButton)
                {
                    framedbuttons[a].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset);
                }
            }
         
        }
    }
}
