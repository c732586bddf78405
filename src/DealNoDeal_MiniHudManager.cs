/*
 * Shows a small status bar with the current chest-smashing cost in the deal-or-no-deal treasure
 * screen. CycleToNextBar asks GameBalancing for the price and for whether it is paid in money or
 * dice, and stores the price as the bar's target. If the currency kind has changed, it slides the
 * bar off screen. UpdateMiniStatusBar rebuilds the bar whenever it is off screen and the deal
 * buttons have just arrived on screen. Both update and draw do nothing until that rebuild has run
 * once with a positive price.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using PrilaTro.RiskyTower;
namespace PrilaTro
{
    class DealNoDeal_MiniHudManager
    {
        MenuStatusBar_MiniStatusBar MiniStatuBar;
        bool CurrentlyOffScreen;

        /// <summary>
        /// Holds the currency kind seen by the last CycleToNextBar call. A change in this value is
        /// what sends the bar off screen.
        /// </summary>
        bool NewxViewIsMoneyNotUncutDice;

        /// <summary>
        /// Gates update and draw. It becomes true only when SetUpMiniHUDForNewPurchase finds a
        /// price above zero, and nothing here resets it.
        /// </summary>
        bool MiniHudHasBeenCreated;
        public DealNoDeal_MiniHudManager()
        {
            MiniHudHasBeenCreated = false;
            MiniStatuBar = new MenuStatusBar_MiniStatusBar();
            MiniStatuBar.SetUpNewMiniStatusBar(false, false, false);
            CurrentlyOffScreen = true;
            // Seeds the target cost and the currency flag from the current chest counts.
            // CurrentlyOffScreen is already true, so no slide-off happens here.
            CycleToNextBar();
        }

        public void CycleToNextBar()
        {
            int outprice;
            bool moneyvaluenotdice;

            // The second argument is the total number of chests. For example, 3 unexploded and 2
            // destroyed gives 5.
            GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out moneyvaluenotdice, out outprice);
            MiniStatuBar.TargetCost = outprice;
            // Hiding the bar here marks it off screen, so the next UpdateMiniStatusBar that sees
            // the buttons on screen rebuilds it for the new currency.
            if (NewxViewIsMoneyNotUncutDice != moneyvaluenotdice)
            {
                 NewxViewIsMoneyNotUncutDice = moneyvaluenotdice;
                if (!CurrentlyOffScreen)
                {
                    MiniStatuBar.LerpOffScreen();
                    CurrentlyOffScreen = true;
                }
            }
        }

        public void SetUpMiniHUDForNewPurchase()
        {
            int outprice;
            bool moneyvaluenotdice;

            GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out moneyvaluenotdice, out outprice);

            // A price of zero or less leaves the bar as it was. The setup passes the flag stored
            // by CycleToNextBar, negated, rather than the value just fetched.
            if (outprice > 0)
            {
                MiniStatuBar.SetUpNewMiniStatusBar(!NewxViewIsMoneyNotUncutDice, false, false);
                MiniHudHasBeenCreated = true;
            }
        }

        public void UpdateMiniStatusBar(float DeltaTime,Treasure_DealNoDealButtons dealnodealbuttons)
        {
            // CurrentlyOffScreen is cleared even when the setup skipped a zero price, so no
            // rebuild is tried again until CycleToNextBar hides the bar.
            if (CurrentlyOffScreen && dealnodealbuttons.IsComingOnSCreenAndISNowOnSCreen())
            {
                SetUpMiniHUDForNewPurchase();
                CurrentlyOffScreen = false;
            }
            if (MiniHudHasBeenCreated)
            {
                MiniStatuBar.UpdateMenuStatusBar(DeltaTime);
            }
        }

        public void DRawMiniStatusBar(SpriteBatch pointspritebatch, Texture2D HudSheet, Texture2D SpriteSheet, SpriteFont GameFont,Player localplayer)
        {
            if (MiniHudHasBeenCreated)
            {
                MiniStatuBar.DrawMiniStatusBar(pointspritebatch, HudSheet, SpriteSheet, GameFont,localplayer);
            }
        }
    }
}
