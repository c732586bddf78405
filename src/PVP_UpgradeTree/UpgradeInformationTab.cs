/*
 * Builds the purchase tab for one upgrade-tree entry from a description panel, buy buttons and a
 * cost display, and carries out a purchase when the buy button fires. The price is fixed at
 * construction from the entry's index and status. The buttons are told once whether the player's
 * coins cover it. A purchase updates progress through the description, deducts coins, saves when
 * auto-save is on, and reports true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_UpgradeTree
{
    class UpgradeInformationTab
    {
        UpgradeInfoDescription infodescription;
        UpgradeTreePurchaseButtons buybuttons;
        CostDisplay costdisplay;
        int Cost;
        bool IAPOverlayHasBeenACtivated;

        public UpgradeInformationTab(UpgradeTreeEntry _treeentry, SpriteFont GameFont, Player localplayer)
        {
            // The cost is drawn only for an entry in the plain Locked state, the one tier that can
            // be bought next.
            if (_treeentry.status == UpgradeTree_EntryState.Locked)
            {
                DisplayCost = true;
            }

            Cost = PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(_treeentry.EntryIndex, _treeentry.status);
            infodescription = new UpgradeInfoDescription(_treeentry, GameFont);
            // Affordability is judged once here; coins gained later count only once a new tab is
            // built.
            buybuttons = new UpgradeTreePurchaseButtons(localplayer.Coins >= Cost, _treeentry, localplayer);
            costdisplay = new CostDisplay(Cost);
            IAPOverlayHasBeenACtivated = false;
        }

        public bool UpdateInformationTab(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont)
        {
            bool RETURN = false;
            infodescription.updateInfoDescription(DeltaTime, MultiTouchTapArray, localplayer);
            if (buybuttons.UpdatePurchaseButtons(MultiTouchTapArray, DeltaTime, localplayer, GameFont))
            {
                // The button firing is not enough on its own; the buttons must also report that
                // buying is allowed.
                if (buybuttons.CanBuy)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    infodescription.BuyUprade(localplayer, Cost);
                    // Coins are deducted after progress is raised, so the save below stores both
                    // changes together.
                    localplayer.AddOrRemoveCoins(-Cost);
                    RETURN = true;

                    if (Game1.g_autoSave)
                    {
                        SaveLoad.SaveScores(localplayer, 0);
                    }
                }
            }
            costdisplay.UpdateCost(DeltaTime);
            return RETURN;
        }



        bool DisplayCost;
        public void DrawInformationTab(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 HorizontalOffset, Player localplayer)
        {
            infodescription.DrawinfoDescription(pointspritebatch, GameFont, HUDSheet, HorizontalOffset);

            // The buy buttons slide sideways by the cost display's current lerp value.
            buybuttons.DrawPurchaseButtons(pointspritebatch, SpriteSheet, GameFont, new Vector2(HorizontalOffset.X + costdisplay.lerper.Value, HorizontalOffset.Y));

            if (DisplayCost)
            {
                costdisplay.DrawCostDisplay(pointspritebatch, SpriteSheet, GameFont, HorizontalOffset);
            }
        }

    }
}
