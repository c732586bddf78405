/*
 * Applies the PVP upgrade tree's passive bonuses to prices, drops, rewards, experience, healing
 * and dice rerolls. It also keeps a stack of falling trophy dice for drawing. Each static check
 * reads a static progress value (Player.Progress_PVP_Tree_Ladder1 for shop and loot rules,
 * Player.Progress_PVP_Tree_Ladder0 for battle rules). Some checks also read the selected hero's
 * type and whether that hero is taking its turn. Each check picks one percentage and applies it as
 * value ± (int)(value * 0.01 * percent), so the change is truncated toward zero. The checks share
 * no state beyond those static fields and the hero they read.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro.PVP_UpgradeTree
{
    /// <summary>
    /// Holds only static checks; an instance of it carries no data.
    /// </summary>
    class PVP_UpgradeTree_EventChecker
    {
        public PVP_UpgradeTree_EventChecker()
        {}

        /// <summary>
        /// Picks one discount percentage from the hero type, the Ladder1 level and the item type,
        /// then takes that percentage off Cost and returns the result. Cost is a value parameter,
        /// so the caller's copy is unchanged.
        /// </summary>
        internal static int GetShopItemCost(ShopButtonType shopitemtype, Player localplayer, Game1 Game1Instance, int Cost)
        {
            // Stays 0 when no rule matches, so the cost is returned unchanged.
            int PassiveDiscount = 0;

            //herotype
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Fighter) // 0
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 10)
                {
                    if (shopitemtype == ShopButtonType.MonsterCatcher)
                    {
                        // Each rule raises the discount only if it is below the rule's value, so
                        // the largest matching discount wins whatever order the rules run in.
                        if (PassiveDiscount < 10)
                        {
                            PassiveDiscount = 10;
                        }
                    }
                }

                if (Player.Progress_PVP_Tree_Ladder1 >= 13)
                {
                    if (shopitemtype == ShopButtonType.XPShield)
                    {
                        if (PassiveDiscount < 20)
                        {
                            PassiveDiscount = 20;
                        }
                    }
                }
            }

            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 16)
                {
                    if (shopitemtype == ShopButtonType.MonsterCatcher)
                    {
                        if (PassiveDiscount < 4)
                        {
                            PassiveDiscount = 4;
                        }
                    }
                }
            }

            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 5)
                {
                    if (shopitemtype == ShopButtonType.XPShield)
                    {
                        if (PassiveDiscount < 5)
                        {
                            PassiveDiscount = 5;
                        }
                    }
                }

                if (Player.Progress_PVP_Tree_Ladder1 >= 9)
                {
                    if (shopitemtype == ShopButtonType.XPFocus)
                    {
                        if (PassiveDiscount < 15)
                        {
                            PassiveDiscount = 15;
                        }
                    }
                }

                if (Player.Progress_PVP_Tree_Ladder1 >= 14)
                {
                    if (shopitemtype == ShopButtonType.MonsterCatcher)
                    {
                        if (PassiveDiscount < 15)
                        {
                            PassiveDiscount = 15;
                        }
                    }
                }
            }

            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 6)
                {
                    // The Ninja rule covers three item types with the same 2% discount.
                    if (shopitemtype == ShopButtonType.XPShield 
                        || shopitemtype == ShopButtonType.XPBoostMedium
                        || shopitemtype == ShopButtonType.XPBoostLarge)
                    {
                        if (PassiveDiscount < 2)
                        {
                            PassiveDiscount = 2;
                        }
                    }
                }
            }

            //general
            if (Player.Progress_PVP_Tree_Ladder1 >= 2)
            {
                // This rule and the one below apply to every hero type; they cannot lower a larger
                // discount set by a hero rule above.
                if (shopitemtype == ShopButtonType.XPFocus)
                {
                    if (PassiveDiscount < 5)
                    {
                        PassiveDiscount = 5;
                    }
                }
            }

            if (Player.Progress_PVP_Tree_Ladder1 >= 18)
            {
                // At Ladder1 18 a Ninja's 2% on these items is raised to 4%, while a Fighter's 20%
                // on XPShield is kept.
                if (shopitemtype == ShopButtonType.XPShield 
                        || shopitemtype == ShopButtonType.XPBoostMedium
                        || shopitemtype == ShopButtonType.XPBoostLarge)
                {
                    if (PassiveDiscount < 4)
                    {
                        PassiveDiscount = 4;
                    }
                }
            }

            // The subtracted amount is truncated, so the price rounds up. For example, Cost 250 at
            // 10% becomes 250 - 25 = 225, and Cost 15 at 10% becomes 15 - (int)1.5 = 14.
            Cost = Cost - (int)((float)Cost * 0.01f * (float)PassiveDiscount);

            return Cost;
        }

        /// <summary>
        /// Raises both caller-held maximums in place through ref, by percentages that depend only
        /// on Ladder1. The hero-type branches change nothing.
        /// </summary>
        internal static void CheckDrop(Player localplayer, Game1 Game1Instance, ref int maxValueForUncutDice, ref int MaxValueForDiceShards)
        {
            //herotype
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Fighter) // 0
            {
              
            }
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                
            }
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
            {
               
            }
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                
            }

            //generic
            int PassiveDiscount_Shards = 0;
            int PassiveDiscount_DiceUncut = 0;

            // The thresholds are checked in rising order and each one overwrites the last, so the
            // highest level reached sets the value: 2% at 1, 4% at 12, 8% at 15 and 10% at 19.
            if (Player.Progress_PVP_Tree_Ladder1 >= 1)
            {
                PassiveDiscount_Shards = 2;
            }

            if (Player.Progress_PVP_Tree_Ladder1 >= 12)
            {
                PassiveDiscount_Shards = 4;
            }

            // Uncut dice get 10% from Ladder1 12 and 20% from 20, and 0% below 12.
            if (Player.Progress_PVP_Tree_Ladder1 >= 12)
            {
                PassiveDiscount_DiceUncut = 10;
            }

            if (Player.Progress_PVP_Tree_Ladder1 >= 15)
            {
                PassiveDiscount_Shards = 8;
            }

            if (Player.Progress_PVP_Tree_Ladder1 >= 19)
            {
                PassiveDiscount_Shards = 10;
            }


            if (Player.Progress_PVP_Tree_Ladder1 >= 20)
            {
                PassiveDiscount_DiceUncut = 20;
            }
           


            // For example, MaxValueForDiceShards 50 at Ladder1 15 (8%) becomes 50 + (int)4.0 = 54.
            // Small maximums can gain nothing once the bonus is truncated.
            MaxValueForDiceShards = MaxValueForDiceShards + (int)((float)MaxValueForDiceShards * 0.01f * (float)PassiveDiscount_Shards);
            maxValueForUncutDice = maxValueForUncutDice + (int)((float)maxValueForUncutDice * 0.01f * (float)PassiveDiscount_DiceUncut);
        }

        /// <summary>
        /// Returns CurrentDrop raised by a coin bonus percentage. The percentage is set by the hero
        /// type together with a Ladder1 threshold; Hunters get none.
        /// </summary>
        internal static int CheckCoinDropFromMonster(int CurrentDrop, Game1 Game1Instance, Player localplayer)
        {
            // The hero has one type, so at most one branch below sets this value.
            int PassiveCoinBonusPercentage = 0;

            //herotype
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Fighter) // 0
            {
                if(Player.Progress_PVP_Tree_Ladder1 >= 3)
                {
                    PassiveCoinBonusPercentage = 10;
                }
            }
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 8)
                {
                    PassiveCoinBonusPercentage = 10;
                }
            }
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
            {
               
            }
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 8)
                {
                    PassiveCoinBonusPercentage = 15;
                }
            }

            // For example, a Ninja at Ladder1 8 with CurrentDrop 37 gets 37 + (int)5.55 = 42.
            CurrentDrop = CurrentDrop + (int)((float)CurrentDrop * 0.01f * (float)PassiveCoinBonusPercentage);

            return CurrentDrop;
        }

        /// <summary>
        /// Adds a fixed percentage to Coins with no random roll, despite the variable's name. Only
        /// Wizards (Ladder1 4) and Ninjas (Ladder1 17) get the 10%. The hero is read from
        /// Game1Instance.localplayer, not from a separate parameter.
        /// </summary>
        internal static int GetTreasureContents(Game1 Game1Instance, int Coins)
        {
            int ChanceOfBonus = 0;

            //herotype
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Fighter) // 0
            {
                
            }
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 4)
                {
                    ChanceOfBonus = 10;
                }
            }
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
            {
                
            }
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 17)
                {
                    ChanceOfBonus = 10;
                }
            }


            // For example, 120 coins at 10% becomes 132.
            Coins = Coins + (int)((float)Coins * 0.01f * (float)ChanceOfBonus);

            return Coins;
        }

        /// <summary>
        /// Returns true when a passive reroll succeeds for the current roll. There are two separate
        /// chances. The single-die chance applies only while AttackPowerCalculator.RiskyDiceRolled
        /// is 0. The all-dice chance applies whenever it is non-zero. Both return false outside
        /// Game1.PlayerTakingTurn.
        /// </summary>
        internal static bool ExtraReRollAOneCheck(Game1 Game1Instance)
        {
            bool FirstReRollSuccess = false;

            int ReRollAChance = 0;
            int RerollAllDiceChance = 0;

            // Nothing is rolled unless Game1.PlayerTakingTurn is set, so the method returns false
            // and draws no random numbers.
            if (Game1.PlayerTakingTurn)
            {
                // The rules are grouped by whether the selected hero is the one taking its turn.
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Game1.PlayerTakingTurn)
                    {
                        if (Player.Progress_PVP_Tree_Ladder0 >= 1)
                        {
                            ReRollAChance = Math.Max(ReRollAChance, 20);
                        }
                    }
                }
                // When someone other than the hero acts, the chance is 40% from Ladder0 6 and 70%
                // from 15.
                if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Game1.PlayerTakingTurn)
                    {

                        if (Player.Progress_PVP_Tree_Ladder0 >= 6)
                        {
                            ReRollAChance = Math.Max(ReRollAChance, 40);
                        }

                        if (Player.Progress_PVP_Tree_Ladder0 >= 15)
                        {
                            ReRollAChance = Math.Max(ReRollAChance, 70);
                        }
                    }
                }

                // Hero-type rules join through Math.Max, so a Ninja at Ladder0 15 gets 50% while
                // the hero acts (20% general, 50% Ninja) and 70% otherwise.
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Fighter) // 0
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 7)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            RerollAllDiceChance = Math.Max(RerollAllDiceChance, 2);
                        }
                    }
                }
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 17)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            ReRollAChance = Math.Max(ReRollAChance, 40);
                        }
                    }
                }
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
                {
                    if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        if (Player.Progress_PVP_Tree_Ladder0 >= 4)
                        {
                            ReRollAChance = Math.Max(ReRollAChance, 20);
                        }
                    }
                }
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 10)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            ReRollAChance = Math.Max(ReRollAChance, 50);
                        }
                    }

                    if (Player.Progress_PVP_Tree_Ladder0 >= 19)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            RerollAllDiceChance = Math.Max(RerollAllDiceChance, 2);
                        }
                    }
                }


                // The single-die chance is only rolled while RiskyDiceRolled is 0; otherwise
                // ReRollAChance is ignored.
                if (AttackPowerCalculator.RiskyDiceRolled == 0)
                {
                    // The check succeeds when the roll from Rnd.Next(0, 100) is below the chance,
                    // so a chance of 0 never succeeds against a roll at or above 0.
                    if (ReRollAChance > Game1.Rnd.Next(0, 100))//Save the player!
                    {
                        FirstReRollSuccess = true;
                        Console.WriteLine("PVP UPGRADE SAVED PLAYER");
                    }
                }

                // This chance is rolled separately and can also set the result, even when the
                // single-die roll already succeeded.
                if (RerollAllDiceChance != 0)
                {
                    if (RerollAllDiceChance > Game1.Rnd.Next(0, 100))//Save the player!
                    {
                        FirstReRollSuccess = true;
                        Console.WriteLine("PVP UPGRADE ALL DICE SAVED PLAYER");
                    }
                }

            }

            // Either successful roll gives true.
            return FirstReRollSuccess;
        }

        /// <summary>
        /// Returns XPEarned raised by a passive percentage. With IsHero set, the rules depend on
        /// hero type, the hero's turn state, Game1.PVP_Active and Ladder0. Otherwise only the
        /// Hunter rule for non-Neutral elements applies.
        /// </summary>
        internal static int CheckXPBonus(int XPEarned, bool IsHero, Game1 Game1Instance, Element_Or_AttackType element)
        {
            int PassiveXPIncrease = 0;

            // Most rules in this branch assign the value directly, so a later matching rule
            // replaces an earlier one. For example, a Fighter at Ladder0 16 in PVP goes from 2 to
            // 3, and any hero at Ladder0 20 who is not acting ends at 3.
            if (IsHero)//Apply only to just hero level
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Fighter) // 0
                {
                    if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        if (Player.Progress_PVP_Tree_Ladder0 >= 2)
                        {
                            PassiveXPIncrease = 2;
                        }
                    }
                    if (Player.Progress_PVP_Tree_Ladder0 >= 16)
                    {
                        if (Game1.PVP_Active)
                        {
                            PassiveXPIncrease = 3;
                        }
                    }
                }
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 12)
                    {
                        if (!IsHero)
                        {
                            PassiveXPIncrease = 2;
                        }
                    }
                }
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
                {
                    if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        if (Player.Progress_PVP_Tree_Ladder0 >= 13)
                        {
                            if (Game1.PVP_Active)
                            {
                                // The Hunter rule is the only one here that uses Math.Max, so it
                                // keeps any larger value already set.
                                PassiveXPIncrease = Math.Max(4, PassiveXPIncrease);
                            }
                        }
                    }
                }
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 5)
                    {
                        if (Game1.PVP_Active)
                        {
                            PassiveXPIncrease = 4;
                        }
                    }
                }
                // This rule applies to every hero type and runs last, so it sets 3% while the hero
                // is not acting.
                if (Player.Progress_PVP_Tree_Ladder0 >= 20)
                {
                    if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        PassiveXPIncrease = 3;
                    }
                }
            }
            else
            {
                // When IsHero is false, only Hunters at Ladder0 8 or above gain 3%, and only for
                // elements other than Neutral.
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 8)
                    {
                        if (element != Element_Or_AttackType.Neutral)
                        {
                            PassiveXPIncrease = 3;
                        }
                    }
                }
            }

            if (PassiveXPIncrease != 0)
            {
                // For example, 200 XP at 3% becomes 206. 20 XP at 3% stays 20, because 0.6
                // truncates to 0.
                XPEarned = XPEarned + (int)((float)XPEarned * 0.01f * (float)PassiveXPIncrease);
            }

            return XPEarned;
        }

        /// <summary>
        /// Returns HPEarned raised by a percentage chosen through Math.Max, so the largest matching
        /// rule wins. The value is applied as a percentage, not added flat.
        /// </summary>
        internal static int HealthFromOverroll(int HPEarned, Game1 Game1Instance)
        {
            int PassiveHPIncreaseFlatBonus = 0;

            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Fighter) // 0
            {
                if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 11)
                    {
                        // For Fighters this gives 5% if any pet monster taking its turn has a
                        // non-Neutral element; the loop checks every pet and keeps the maximum.
                        for (int i = 0; i < Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters.Length; i++)
                        {
                            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.IsTakingTurnNow)
                            {
                                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ElementType != Element_Or_AttackType.Neutral)
                                {
                                    PassiveHPIncreaseFlatBonus = Math.Max(5, PassiveHPIncreaseFlatBonus);
                                }
                            }
                        }
                    }
                }
            }
            // While the hero acts, Wizards get 3% from Ladder0 9. Otherwise they get 5% from
            // Ladder0 3 through the same pet-monster check the Fighter uses.
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 9)
                    {
                        PassiveHPIncreaseFlatBonus = Math.Max(3, PassiveHPIncreaseFlatBonus);
                    }
                }
                else
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 3)
                    {
                        for (int i = 0; i < Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters.Length; i++)
                        {
                            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.IsTakingTurnNow)
                            {
                                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ElementType != Element_Or_AttackType.Neutral)
                                {
                                    PassiveHPIncreaseFlatBonus = Math.Max(5, PassiveHPIncreaseFlatBonus);
                                }
                            }
                        }
                    }
                }
            }
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 18)
                    {
                        PassiveHPIncreaseFlatBonus = Math.Max(3, PassiveHPIncreaseFlatBonus);
                    }
                }
            }
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 14)
                    {
                        PassiveHPIncreaseFlatBonus = Math.Max(5, PassiveHPIncreaseFlatBonus);
                    }
                }
            }

            // For example, 40 HP at 5% becomes 42; 20 HP at 3% stays 20.
            HPEarned = HPEarned + (int)((float)HPEarned * 0.01f * (float)PassiveHPIncreaseFlatBonus);

            return HPEarned;
        }
    }

    /// <summary>
    /// Owns a fixed pool of falling trophy dice and passes each frame's update and draw calls to
    /// all of them.
    /// </summary>
    class TrophyDiceStacker
    {
        /// <summary>
        /// Stays null until SetUpTrophyDiceForStack runs. Update or Draw before that fails with a
        /// NullReferenceException.
        /// </summary>
        private FallingTrophyDice[] trophydiceforstack;

        public TrophyDiceStacker()
        { }

        /// <summary>
        /// Builds 100 dice, giving each its index so each die can set itself up by its position.
        /// Calling this again replaces the whole pool.
        /// </summary>
        public void SetUpTrophyDiceForStack()
        {
            trophydiceforstack = new FallingTrophyDice[100];
            for (int i = 0; i < trophydiceforstack.Length; i++)
            {
                trophydiceforstack[i] = new FallingTrophyDice(i);
            }
        }

        /// <summary>
        /// Updates every die, in index order, with the same frame time.
        /// </summary>
        public void UpdateTrophyDiceStack(float DeltaTime)
        {
            for (int i = 0; i < trophydiceforstack.Length; i++)
            {
                trophydiceforstack[i].UpdateFallingTrophyDice(DeltaTime);
            }
        }

        /// <summary>
        /// Passes both sprite batches and the offset on to each die, which decides what goes into
        /// each batch.
        /// </summary>
        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, Vector2 Offset)
        {
            for (int i = 0; i < trophydiceforstack.Length; i++)
            {
                trophydiceforstack[i].DrawFallingTrophyDice(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, Offset);
            }
        }
    }
}
