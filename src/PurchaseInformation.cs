using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The buy panel of the shop car: the buy/cancel buttons and price lines for one item, and a
    /// question mark that asks the shopkeeper about it. The shop row slides one screen left to
    /// show it, and taps count only once it is there.
    /// </summary>
    class PurchaseInformation
    {
        /// <summary>
        /// Set when coins were bought in the coin store, so the open panel is built again with the
        /// new coin count.
        /// </summary>
        internal static bool ForceResetButtonsFromMoneyIAP;

        ShopInterirors.ShopPurchaseStatucManager purchasemanager;
        ShopButtonType btnType;
        Game1 Game1Instance;
        GameObject QuestionMarkIcon;

        public PurchaseInformation()
        {
            QuestionMarkIcon = new GameObject();
            QuestionMarkIcon.DrawRect = new Rectangle(75, 758, 17, 26);
            QuestionMarkIcon.SetDrawOriginToCentre();
            QuestionMarkIcon.vLocation = new Vector2(900, 420);
            QuestionMarkIcon.scale = 3;
        }

        /// <summary>
        /// Cost of the next purchase of the item: boosts and catchers have fixed prices, upgrades
        /// get dearer with each level, less the upgrade tree's shop discount for the item. Items
        /// with no coin price cost 0.
        /// </summary>
        internal static int GetItemCost(Player localplayer, Game1 Game1Instance, ShopButtonType btn)
        {
            int Cost = 0;
            switch (btn)
            {
                case ShopButtonType.XPBoostSmall: Cost = GameBalancing_ItemCosts.ItemCost_XPBoost_Light; break;
                case ShopButtonType.XPBoostMedium: Cost = GameBalancing_ItemCosts.ItemCost_XPBoost_Medium; break;
                case ShopButtonType.XPBoostLarge: Cost = GameBalancing_ItemCosts.ItemCost_XPBoost_HIGH; break;
                case ShopButtonType.XPShield: Cost = GameBalancing_ItemCosts.ItemCost_XPProtectorForMonsters; break;
                case ShopButtonType.XPFocus: Cost = GameBalancing_ItemCosts.ItemCost_XPFocus; break;
                case ShopButtonType.MonsterCatcher: Cost = GameBalancing_ItemCosts.ItemCosts_MonsterCatcher; break;
                case ShopButtonType.MonsterCatcherUpgrade: Cost = GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel(); break;
                case ShopButtonType.PheonixUp: Cost = GameBalancing_ItemCosts.ItemCosts_PheonixUp; break;
                case ShopButtonType.PheonixUp_Upgrade: Cost = GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp(); break;
                case ShopButtonType.BuildingMaterials: Cost = GameBalancing_ItemCosts.ItemCosts_BuildingMaterials; break;
            }
            return PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.GetShopItemCost(btn, localplayer, Game1Instance, Cost);
        }

        public void BringOnNewPurchasInfo(ShopButtonType btn, Player localplayer, Game1 _Game1Instance)
        {
            btnType = btn;
            Game1Instance = _Game1Instance;
            ForceResetButtonsFromMoneyIAP = false;
            purchasemanager = new ShopInterirors.ShopPurchaseStatucManager(btn, localplayer, Game1Instance, false);
        }

        /// <summary>
        /// True once the item is bought or the panel cancelled; a purchase records the item and
        /// takes its coins.
        /// </summary>
        public bool UpdatePurchaseInformation(float DeltaTime, Vector2[] MultiTouchTapArray, bool MakingPurchase, Player localplayer, bool PanelIsOnScreen, SpriteFont GameFont, out bool PressedQuestionmark)
        {
            PressedQuestionmark = false;
            if (!MakingPurchase || purchasemanager == null)
            {
                return false;
            }

            if (ForceResetButtonsFromMoneyIAP)
            {
                ForceResetButtonsFromMoneyIAP = false;
                purchasemanager = new ShopInterirors.ShopPurchaseStatucManager(btnType, localplayer, Game1Instance, false);
            }

            bool GoBack;
            bool DidBuy;
            purchasemanager.UpdatShopPurchaseManager(MultiTouchTapArray, DeltaTime, new Vector2(PanelIsOnScreen ? -1024f : 0f, 0), localplayer, GameFont, out GoBack, out DidBuy, !PanelIsOnScreen);

            if (PanelIsOnScreen && MultiTouchTapArray[0].X >= 0 &&
                MathStuff.CheckPointCollision(true, QuestionMarkIcon.vLocation, QuestionMarkIcon.scale, QuestionMarkIcon.DrawRect.Width, QuestionMarkIcon.DrawRect.Height, MultiTouchTapArray[0]))
            {
                PressedQuestionmark = true;
            }

            if (DidBuy)
            {
                Shop_PurchasedItemsWaitingForTransfer.PurchaseItem(localplayer, btnType, purchasemanager.CostOfThisItem);
                localplayer.AddOrRemoveCoins(-purchasemanager.CostOfThisItem);
                if (Game1.g_autoSave)
                {
                    SaveLoad.SaveScores(localplayer, 0);
                }
            }

            if (DidBuy || GoBack)
            {
                purchasemanager = null;
                return true;
            }
            return false;
        }

        public void DrawOurchaseInformation(SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer)
        {
            if (purchasemanager != null)
            {
                purchasemanager.DrawShopPurchaseManager(pointspritebatch, GameFont, SpriteSheet, Vector2.Zero, localplayer, HUDSheet);
                QuestionMarkIcon.Draw(pointspritebatch, HUDSheet);
            }
        }
    }
}
