/*
 * Static helpers that record shop purchases in static Player fields and later apply their effects
 * to a hero and its party. PurchaseItem sets toggles, raises the XP multiplier level or increments
 * counters, and logs a metric only when the purchase changes something. After a round,
 * ApplyItemEffects reads those fields in a fixed order: it multiplies XP, keeps fainted party pets
 * at 1 health, then pools all XP onto one randomly chosen lowest-level member.
 * GetOverrollValueForCapture reads the catcher state, and ResetItems clears the per-run toggles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
 
 
 

namespace PrilaTro
{
    class Shop_PurchasedItemsWaitingForTransfer
    {
        internal static int XPBonusLevel = 0;
        /// <summary>
        /// Written by the XP focus step: 0 means the hero received the pooled XP, and any other
        /// value is the PetMonsters index of the pet that received it, plus 1.
        /// </summary>
        static internal int MonsterIndexForFocus = 0;
        static internal List<int> ShieldIndexes;

        public Shop_PurchasedItemsWaitingForTransfer()
        {
        }

        /// <summary>
        /// Clears only the multiplier level and the three toggles. Stored counters and upgrade
        /// levels (Phoenix items, building pieces, catcher upgrades) are left as they are.
        /// </summary>
        internal static void ResetItems()
        { 
            MonsterIndexForFocus = 0;
            Player.ShopItems_CurrentXPMultiplierItemLevel = 0;
            Player.ShopItems_MonsterCatcherActive = false;
            Player.ShopItems_XPFocusActive = false;
            Player.ShopItems_XPShieldActive = false;


        }

        /// <summary>
        /// Returns 0 while the catcher is inactive, otherwise the upgrade level plus 1; for
        /// example, upgrade level 2 gives 3.
        /// </summary>
        internal static int GetOverrollValueForCapture()
        {
            int value = 0;
            if (Player.ShopItems_MonsterCatcherActive)
            {
                value = Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1;
            }
            return value;
        }

        /// <summary>
        /// Order matters: XP is multiplied first, so the focus step pools the multiplied values.
        /// The shield runs before focus, so pets it raises to 1 health count as alive and take part
        /// in the pooling.
        /// </summary>
        internal static void ApplyItemEffects(Hero hero)
        {
            // A level outside 1 to 3 leaves MultiplyValue at 1. The cast to int truncates, so a
            // multiplier of 1.5 turns 7 XP into 10.
            if (Player.ShopItems_CurrentXPMultiplierItemLevel > 0)
            {
                float MultiplyValue = 1;
                if(Player.ShopItems_CurrentXPMultiplierItemLevel==1)
                {
                    MultiplyValue = GameBalanceStats.XPBonusL1;
                }
                else if (Player.ShopItems_CurrentXPMultiplierItemLevel == 2)
                {
                    MultiplyValue = GameBalanceStats.XPBonusL2;
                }
                else if (Player.ShopItems_CurrentXPMultiplierItemLevel == 3)
                {
                    MultiplyValue = GameBalanceStats.XPBonusL3;
                }


                hero.battledata.NewXPEarnedThisRound = (int)((float)hero.battledata.NewXPEarnedThisRound * (float)MultiplyValue);


                // A slot holding -1 is empty and skipped; any other value is an index into
                // PetMonsters.
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = (int)((float)hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound * (float)MultiplyValue);
                    }
                }
            }

            // Only party pets are affected; the hero's health is not touched.
            if (Player.ShopItems_XPShieldActive)
            {
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health <= 0)
                        {
                            hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health = 1;
                        }                        
                    }

                }
            }

            if (Player.ShopItems_XPFocusActive)
            {
                // Counts ties beyond the first member found at the lowest level, so there are this
                // value plus 1 candidates. The hero is the first candidate at the start, and the
                // count resets to 0 whenever a lower level turns up.
                int AddtoListOnFirstGo = 0;

                //first we pick the lowest level monster
                int LowestLevel = hero.battledata.CurrentXPLevel;
                int XPTotal = hero.battledata.NewXPEarnedThisRound;
  
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                        {
                            XPTotal += hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound;
                            if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel < LowestLevel)
                            {
                                AddtoListOnFirstGo = 0;
                                LowestLevel = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
                            }
                            else if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel == LowestLevel)
                            {
                                AddtoListOnFirstGo++;
                            }
                        }
                    }
                }

                int Randoms = 0;
                if (AddtoListOnFirstGo > 0)
                {
                    // Next(0, n + 1) returns a value from 0 to n, one for each candidate. Example:
                    // hero at level 5 with living pets at levels 3, 3 and 6 gives a count of 1 and
                    // a lowest level of 3, so Randoms is 0 or 1, and it picks the first or the
                    // second level-3 pet.
                    Randoms = Game1.Rnd.Next(0, AddtoListOnFirstGo + 1);
                }

                // The hero's XP is zeroed before it can be reassigned; it gets the pool back only
                // if it is the chosen candidate.
                hero.battledata.NewXPEarnedThisRound = 0;
                // The hero is checked before the pets, in the same order used when counting, so
                // each value of Randoms matches exactly one candidate.
                if (hero.battledata.CurrentXPLevel == LowestLevel)
                {
                    if (Randoms == 0)
                    {
                        MonsterIndexForFocus = 0;
                        hero.battledata.NewXPEarnedThisRound = XPTotal;
                        // Decrementing past 0 to -1 ensures no later candidate matches.
                        Randoms--;
                    }
                    else
                    {
                        Randoms--;
                    }
                }

                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                        {
                            // Only living pets are zeroed and eligible. A fainted pet's XP was not
                            // added to the pool and is left unchanged.
                            hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = 0;

                            if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel == LowestLevel)
                            {
                                if (Randoms == 0)
                                {
                                    // The +1 keeps 0 reserved for the hero.
                                    MonsterIndexForFocus = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]+1;
                                    hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = XPTotal;
                                    Randoms--;
                                }
                                else
                                {
                                    Randoms--;
                                }
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Cost is used only for the metric; no money is deducted here. The XP boosts are gated:
        /// Small sets level 1 when the level is 1 or less, Medium sets 2 when it is 1 or less, and
        /// Large sets 3 when it is 2 or less. So buying Small while at level 2 changes nothing and
        /// logs no metric. The toggles and counters change without any limit in the code shown.
        /// </summary>
        internal static void PurchaseItem(Player localplayer, ShopButtonType buttontype, int Cost)
        {

            if (buttontype == ShopButtonType.XPBoostSmall)
            {
                if (Player.ShopItems_CurrentXPMultiplierItemLevel <= 1)
                {
                    Player.ShopItems_CurrentXPMultiplierItemLevel = 1;
                    Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPBoostSmall, Cost, localplayer);
                }
            }
            else if (buttontype == ShopButtonType.XPBoostMedium)
            {
                if (Player.ShopItems_CurrentXPMultiplierItemLevel <= 1)
                {
                    Player.ShopItems_CurrentXPMultiplierItemLevel = 2;
                    Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPBoostMedium, Cost, localplayer);
                }
            }

            else if (buttontype == ShopButtonType.XPBoostLarge)
            { 
                if (Player.ShopItems_CurrentXPMultiplierItemLevel <= 2)
                {
                    Player.ShopItems_CurrentXPMultiplierItemLevel = 3;
                    Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPBoostLarge, Cost, localplayer);
                }
            }

            else if (buttontype == ShopButtonType.MonsterCatcher)
            { 
                Player.ShopItems_MonsterCatcherActive = true;
                Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.MonsterCatcher, Cost, localplayer);
            }
            else if (buttontype == ShopButtonType.XPFocus)
            { 
                Player.ShopItems_XPFocusActive = true;
                Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPFocus, Cost, localplayer);
            }
            else if (buttontype == ShopButtonType.XPShield)
            { 
                Player.ShopItems_XPShieldActive = true;
                Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPShield, Cost, localplayer);
            }

            else if (buttontype == ShopButtonType.PheonixUp)
            {
                Player.ShopItems_PhoenixUpItemsStored++;
                Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PheonixUp, Cost, localplayer);
            }

            else if (buttontype == ShopButtonType.PheonixUp_Upgrade)
            {
                Player.ShopItems_PheonixUp_UpgradeLevelLevel ++;
                Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PheonixUp_Upgrade, Cost, localplayer);
            }

            else if (buttontype == ShopButtonType.MonsterCatcherUpgrade)
            {
                Player.ShopItems_MonsterCatcher_UpgradeLevelLevel++;
                Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.MonsterCatcherUpgrade, Cost, localplayer);
            }
            else if (buttontype == ShopButtonType.BuildingMaterials)
            {
                Player.NumberOfBuildingPiecesStored ++;
                Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.BuildingMaterials, Cost, localplayer);
            }
        }



    }
}
