/*
 * Reports a treasure chest as one "treasure_chest" event. The event carries the current location
 * and the coins, uncut dice, dice shards and items granted. It also records whether the chest
 * stayed shut for lack of stamina, and the number of chests destroyed, which is read from the
 * static TreasureRoom_deal_no_deal.ChestsDetonated_ForMetrics rather than passed in.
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
    class treasure_chest
    {
        public treasure_chest()
        {


        }
        internal static void Set_Treasure_Chest(int Coins_ForMetrics,
        int UncutDice_ForMetrics,
        int DIceSHards_ForMetrics,
        int ItemCountForMetrics,
        bool SkippedDueToStamina,
        Player localplayer)
        {


            bool active = true;

            if (active)
            {
                string eventname = "treasure_chest";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                string name = "null";
                // Same location text as the purchase event: PVP first, then daily dungeon, then
                // the level number followed by GetLevelName(ActiveLevel minus modifier).
                // ActiveLevel 5 with modifier 2 gives "5" followed by GetLevelName(3).
                if (Game1.PVP_Active == true)
                {
                    name = "PVP Battle";
                }
                else if (DailyDungeon.DailyDungeonActive)
                {
                    name = "Daily Dungeon: " + DailyDungeonStringConverter.DungeonName;
                }
                else
                {
                    name = String.Empty + Game1.ActiveLevel + Game1.GetLevelName(Game1.ActiveLevel - Game1.ActiveLevelAreaModifier);
                }

                SollenexApple.mInstance.KeenAddEvent("world_map_location", name);


                int intValToUse = 0;

                intValToUse = Coins_ForMetrics ;
                SollenexApple.mInstance.KeenAddEvent("soft_currency_1_reward", intValToUse);

                 intValToUse = UncutDice_ForMetrics;
                SollenexApple.mInstance.KeenAddEvent("hard_currency_reward", intValToUse);

                 intValToUse = DIceSHards_ForMetrics;
                SollenexApple.mInstance.KeenAddEvent("dice_shards_rewarded", intValToUse);

                 intValToUse = ItemCountForMetrics;
                SollenexApple.mInstance.KeenAddEvent("items_rewarded", intValToUse);

                bool SkippedFlag = SkippedDueToStamina;

                // The stamina flag is sent as 1 or 0 rather than as a bool.
                intValToUse = 0;
                if (SkippedFlag)
                {
                    intValToUse = 1;
                }

                SollenexApple.mInstance.KeenAddEvent("chest_notopened_due_to_stamina", intValToUse);


                // This count is only read here, so it holds whatever the treasure room has
                // accumulated up to this call.
                intValToUse = TreasureRoom_deal_no_deal.ChestsDetonated_ForMetrics;
                SollenexApple.mInstance.KeenAddEvent("number_of_chests_destroyed", intValToUse);

                
                SollenexApple.mInstance.KeenClose();
            }
        }
    }
}
