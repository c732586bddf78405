/*
 * Reports the result of a PVP match as one "pvp_results" event. Every value is read from shared
 * statics on the PVP managers and AttackPowerCalculator rather than from parameters; only
 * localplayer is passed in, for Common.SetCommon.
 */
#define CONSUME_CALORIES

using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using PrilaTro.PVP_Mode;

namespace PrilaTro.Metrics
{
    class pvp_results
    {
        public pvp_results()
        {


        }
        /// <summary>
        /// Written by fight.SetFight with that fight's id. SetPVPResults does not read it and sends
        /// its own SetCommon string as battle_id.
        /// </summary>
        internal static string UniqueEventID = String.Empty;


        internal static void SetPVPResults(Player localplayer)
        {
            
            bool active = true;



            if (active)
            {
                string eventname = "pvp_results";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                int intValToUse = 0;


                SollenexApple.mInstance.KeenAddEvent("battle_id", style1);

                  intValToUse = PrilaTro.PVP_Criticals.PVP_Critical_Manager.CritcalsEarned;
                SollenexApple.mInstance.KeenAddEvent("pvp_locksdestroyed", intValToUse);

                   // Locks remaining is the target minus the locks earned, clamped at 0: a target
                   // of 5 with 7 earned gives -2, which is sent as 0.
                   intValToUse = PrilaTro.PVP_Criticals.PVP_Critical_Manager.CriticalTarget - PrilaTro.PVP_Criticals.PVP_Critical_Manager.CritcalsEarned;
                   intValToUse = Math.Max(0, intValToUse);
                SollenexApple.mInstance.KeenAddEvent("pvp_locks_remaining", intValToUse);

                // Sent as the sum of the opponent's vulnerable dice and the bonus stake; for
                // example, 3 and 2 give 5.
                intValToUse = PVP_GameManager.OponentVulnerableDice+PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow;
                SollenexApple.mInstance.KeenAddEvent("pvp_player_dice_lost_or_gained", intValToUse);

                intValToUse = PVP_GameManager.OpponentTrophyDice;
                SollenexApple.mInstance.KeenAddEvent("pvp_opponent_dice_at_match_start", intValToUse);

                    intValToUse = AttackPowerCalculator.metrics_shufflesused;
                SollenexApple.mInstance.KeenAddEvent("pvp_shuffles_used", intValToUse);

                // 0 for a normal match and 1 for a revenge battle. Once RevengeCounter is above 0,
                // RevengeCounter plus one is sent instead and overrides the flag, so a counter of
                // 2 sends 3.
                intValToUse = 0;
                    if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
                    {
                        intValToUse = 1;
                    }
                    if (PVPBattleRecord_Manager.RevengeCounter > 0)
                    {
                        intValToUse = PVPBattleRecord_Manager.RevengeCounter + 1;

                    }
                SollenexApple.mInstance.KeenAddEvent("pvp_revengecount", intValToUse);

                    string name = PVP_GameManager.OpponentID;
                SollenexApple.mInstance.KeenAddEvent("opponent_uid", name);

                 name =PVP_GameManager.OpponentDisplayName;
                 SollenexApple.mInstance.KeenAddEvent("defender_name", name);
                
               
                SollenexApple.mInstance.KeenClose();
            }

        }
    }
}
