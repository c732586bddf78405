/*
 * Shows the local player's name and trophy dice total on the PVP HUD, and after the match animates
 * both players' totals toward their won or lost values. The constructor starts two NumberLerp
 * counters from the opponent's and the player's stored dice data, and copies the player's total
 * into Player.TrophyDiceCount. PVP_PlayerHUD_Update queues the end-of-game change once, then ticks
 * both counters every frame. Only the player's counter is drawn here; the opponent's counter is
 * public so other code can read it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.PVP_Criticals
{
    class PVP_PlayerHUD_Trophies
    {
        TrophyDice trophydice;
        NumberLerp PlayerTrophyDiceResultsLerper;
        public NumberLerp OpponentResultsNumberLerper;
        /// <summary>
        /// Becomes true on the first update after the game completes and then stays true. This
        /// keeps the win or loss amount from being added again on later frames, while both counters
        /// keep animating.
        /// </summary>
        bool ActivatedNumberLerprs;

        public PVP_PlayerHUD_Trophies()
        {
            ActivatedNumberLerprs = false;

            trophydice = new TrophyDice();
            trophydice.vLocation = new Vector2(50, 150);
            OpponentResultsNumberLerper = new NumberLerp();
            // Starts from the opponent's stored trophy dice total, as the player's counter below
            // does with the player's total.
            OpponentResultsNumberLerper.SetBasicNumberAndTarget(PVP_GameManager.OpponentDataDice.TrophyDice, 0.5f);
            PlayerTrophyDiceResultsLerper = new NumberLerp();
            PlayerTrophyDiceResultsLerper.SetBasicNumberAndTarget(SignInController.PlayerDiceData.TrophyDice, 0.5f);
            Player.TrophyDiceCount = SignInController.PlayerDiceData.TrophyDice;
        }

        public void PVP_PlayerHUD_Update(float DeltaTime)
        {
            if (PVP_GameManager.PVPGameComplete)
            {
                if (ActivatedNumberLerprs == false)
                {
                    // On a loss the opponent gains the player's vulnerable dice plus the revenge
                    // bonus. The player loses only the vulnerable dice, and only if they hold any.
                    // For example, with 2 vulnerable and a bonus of 1, the opponent shows +3 and
                    // the player shows -2.
                    if (Game1.LevelFailed)
                    {
                        OpponentResultsNumberLerper.AddOrRemoveValue(PVP_GameManager.PlayerVulnerableDice + PVP_GameManager.PlayerVulnerableBonusDiceForEnemy_ForRevenge);

                        if (Player.TrophyDiceCount > 0)
                            PlayerTrophyDiceResultsLerper.AddOrRemoveValue(-PVP_GameManager.PlayerVulnerableDice);

                    }

                    else
                    {

                        // On a win the opponent loses its vulnerable dice if it holds any. The
                        // player gains those dice plus the low-opponent bonus stake.
                        if (PVP_GameManager.OpponentDataDice.TrophyDice > 0)
                            OpponentResultsNumberLerper.AddOrRemoveValue(-PVP_GameManager.OponentVulnerableDice);
                        PlayerTrophyDiceResultsLerper.AddOrRemoveValue(PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
                    }
                }
                ActivatedNumberLerprs = true;
            }
            if (ActivatedNumberLerprs)
            {
                OpponentResultsNumberLerper.UpdateNumberLerp(DeltaTime);
                PlayerTrophyDiceResultsLerper.UpdateNumberLerp(DeltaTime);
            }
        }

        public void PVP_PlayerHUD_Draw(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float ClampedScale)
        {
            trophydice.DrawTrophyDice(pointspritebatch, SpriteSheet);
            // This position applies from the next draw onward, so the very first frame uses the
            // constructor's (50, 150).
            trophydice.vLocation = new Vector2(45, 185);
            TextFunctions.DrawTextWithDropShadow(string.Empty + SignInController.mInstance.GetDisplayName().ToUpper(), ClampedScale, new Vector2(30, 120), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true);

            Color teamcolor = Color.White;

            // The total is red after a loss that put dice at risk, and green when this win carries
            // a positive stake; otherwise it stays white.
            if (PVP_GameManager.PVPGameComplete)
            {
                if (Game1.LevelFailed && PVP_GameManager.PlayerVulnerableDice > 0)
                {
                    teamcolor = new Color(0.9f, 0.2f, 0.2f);
                }
                else if (PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0)
                {
                    teamcolor = new Color(0.2f, 0.9f, 0.2f);
                }
            }

            // The cast to int drops the fraction of the animating value, so the number steps
            // through whole dice.
            TextFunctions.DrawTextWithDropShadow(AllGameText.CaptureDice_X + ((int)PlayerTrophyDiceResultsLerper.CurrentTransitioningValue), 3, new Vector2(70, 170), teamcolor, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false);
        }
    }
}
