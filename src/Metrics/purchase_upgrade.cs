/*
 * Reports shop purchases. ShopStartSetUID stores a fresh id in the static UIDFOrThiShop, and
 * Set_purchase_upgrade sends that id as battle_id, so all purchases reported between two
 * ShopStartSetUID calls share one id. Each purchase event also carries the current location, a
 * text name for the item bought, whether it is permanent and its soft-currency cost.
 */
#define CONSUME_CALORIES

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;



namespace PrilaTro.Metrics
{
    class purchase_upgrade
    {
         
        /// <summary>
        /// Null until ShopStartSetUID first runs; a purchase reported before that passes null as
        /// battle_id.
        /// </summary>
        internal static string UIDFOrThiShop;
        public purchase_upgrade()
        {


        }
        internal static void ShopStartSetUID()
        {
            purchase_upgrade.UIDFOrThiShop = PrilaTro.Metrics.UniqueIdentifier.GenerateUniqueIdentifier();
        }
        /// <summary>
        /// cost is passed through as soft_currency_cost, and the item kind decides both item_name
        /// and type.
        /// </summary>
        internal static void Set_purchase_upgrade(ShopButtonType shopitempurchased,
        int cost,
        Player localplayer)
        {

            bool active = true;

            if (active)
            {
                string eventname = "purchase_upgrade";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                string name = String.Empty;

                // Unlike the fight event, there is no risky tower case here, so a purchase in the
                // risky tower gets the regular-level text.
                if (Game1.PVP_Active == true)
                {
                    name = "PVP Battle";
                }
                else if(DailyDungeon.DailyDungeonActive)
                {
                    // A null dungeon name gives just "Daily Dungeon: " under C# concatenation
                    // rules.
                    name = "Daily Dungeon: " + DailyDungeonStringConverter.DungeonName;
                }
                else
                {
                    // The level number is written in front of the level name, and the index has no
                    // minus one. With ActiveLevel 5 and modifier 2, the text is "5" followed by
                    // GetLevelName(3).
                    name = String.Empty + Game1.ActiveLevel + Game1.GetLevelName(Game1.ActiveLevel - Game1.ActiveLevelAreaModifier);
                }

                SollenexApple.mInstance.KeenAddEvent("world_map_location", name);

                SollenexApple.mInstance.KeenAddEvent("battle_id", purchase_upgrade.UIDFOrThiShop);

                name = String.Empty;

                // Kinds not listed keep the empty name, and MonsterCatcherLocked sets it to empty
                // explicitly, so both report an empty item_name.
                switch (shopitempurchased)
                {

                    case ShopButtonType.MonsterCatcher:

                        name = "monster_catcher";

                        break;


                    case ShopButtonType.BuildingMaterials:

                        name = "building_materials";

                        break;

                    case ShopButtonType.MonsterCatcherUpgrade:

                        name = "permanent_monster_catcher_upgrade";

                        break;


                    case ShopButtonType.PheonixUp:

                        name = "phoenix_up";

                        break;

                    case ShopButtonType.PheonixUp_Upgrade:

                        name = "permanent_phoenix_up_upgrade";

                        break;


                    case ShopButtonType.XPBoostLarge:

                        name = "xp_booster_large";

                        break;

                    case ShopButtonType.XPBoostMedium:

                        name = "xp_booster_minimum";

                        break;

                    case ShopButtonType.XPBoostSmall:

                        name = "sp_boost_small";

                        break;

                    case ShopButtonType.XPFocus:

                        name = "xp_focus";

                        break;

                    case ShopButtonType.XPShield:

                        name = "xp_shield";

                        break;

                    case ShopButtonType.MonsterCatcherLocked:

                        name = String.Empty;

                        break;

                    case ShopButtonType.PVPUpgradeTree_T1_BetterRolls:

                        name = "PVP Upgrade Tree T1 Better Rolls";

                        break;

                    case ShopButtonType.PVPUpgradeTree_T2_Discounts:

                        name = "PVP Upgrade Tree T2 Discounts";

                        break;

                    case ShopButtonType.PVPUpgradeTree_T3_MonsterSlots:

                        name = "PVP Upgrade Tree T3 Monster Slots";

                        break;

                }

                SollenexApple.mInstance.KeenAddEvent("item_name", name);

                // Five kinds count as "permanent": the two permanent upgrades and the three PVP
                // upgrade tree tiers. Every other kind, consumables included, is sent as "temp".
                name = "temp";
                if (shopitempurchased == ShopButtonType.MonsterCatcherUpgrade ||
                    shopitempurchased == ShopButtonType.PheonixUp_Upgrade||
                    shopitempurchased == ShopButtonType.PVPUpgradeTree_T1_BetterRolls||
                    shopitempurchased == ShopButtonType.PVPUpgradeTree_T2_Discounts||
                     shopitempurchased == ShopButtonType.PVPUpgradeTree_T3_MonsterSlots)
                {
                    name = "permanent";
                }

                SollenexApple.mInstance.KeenAddEvent("type", name);

                SollenexApple.mInstance.KeenAddEvent("soft_currency_cost", cost);


                SollenexApple.mInstance.KeenClose();
            }
        }
    }
}
