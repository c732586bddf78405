/*
 * Reports the release of a captured monster as one "release_captured_monster" event.
 * Set_release_captured_monster opens the event with KeenStart and passes the monster's name and
 * level straight through as fields. It does the same with the soft currency, hard currency, dice
 * shards and phoenix ups given as reward, then closes the event with KeenClose.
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
    class release_captured_monster
    {
        public release_captured_monster()
        {

        }

        internal static void Set_release_captured_monster(Player localplayer,
            string MonsterName, 
            int softCurrency, 
            int HardCurrency, 
            int DiceShards, 
            int PhoenixUps, 
            int MonsterLevel)
        {



            // Set to true right here, so the body runs on every call.
            bool active = true;

            if (active)
            {
                string eventname = "release_captured_monster";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                int intValToUse = 0;
                string name = String.Empty;

                

                name = MonsterName;
                SollenexApple.mInstance.KeenAddEvent("monster_name", name);


                // The reward values are sent as given; the method neither checks nor totals them,
                // so zero or negative values are reported unchanged.
                intValToUse = softCurrency;
                SollenexApple.mInstance.KeenAddEvent("soft_currency_1_reward", intValToUse);

                intValToUse = HardCurrency;
                SollenexApple.mInstance.KeenAddEvent("hard_currency_reward", intValToUse);

                intValToUse = DiceShards;
                SollenexApple.mInstance.KeenAddEvent("dice_shards_reward", intValToUse);

                intValToUse = PhoenixUps;
                SollenexApple.mInstance.KeenAddEvent("phoenixups_reward", intValToUse);


                intValToUse = MonsterLevel;
                SollenexApple.mInstance.KeenAddEvent("monster_level", intValToUse);
                
                
                SollenexApple.mInstance.KeenClose();
            }
        }

    }
}
