/*
 * Shows the final wheel result and, after a tap, slides out, applies the prize and chooses the
 * next game state. The constructor builds two message lines from the outcome. UpdateCompleteViewer
 * waits for a tap, and once the slide passes -500 it runs the exit step a single time. A re-spin
 * returns to wheel set-up and raises BattleVictoryDisplay.ReRollActive. Any other result clears
 * that count, grants stamina, gold or uncut dice (or resets battle stamina for nothing), may first
 * route through a monster or hero reveal screen, and saves if autosave is on. Every path then
 * starts the screen fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro.WheelOfFortune
{
    class GameCompleteViewer:GameObject
    {
        float ScreenTimer;
        WheelOutcome resulttype;
        string Message1;
        string Message2;
        LerpHandler_Float lerper;
        bool Exiting;
        /// <summary>
        /// Set once the exit step has run, which keeps the prize from being granted twice.
        /// </summary>
        bool Fading;
        int Gold;
        int UncutDiceWon;

        public GameCompleteViewer(WheelOutcome winningwheelresult, int _Gold, int _UncutDiceWon)
        {
            Gold = _Gold;
            UncutDiceWon = _UncutDiceWon;
            Fading = false;
            resulttype = winningwheelresult;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true,0f, 1024f, 4f);
            vLocation = new Vector2(512f, 600f);
            Exiting = false;
            // The gold amount is joined straight onto its text, so 50 gives "50" followed by
            // SpinGameWonGold2. Uncut dice add their own words, so 3 gives "3 Uncut Dice!".
            switch (resulttype)
            {
                case WheelOutcome.Gold:
                    Message1 = AllGameText.SpinGameWonGold1;
                    Message2 = string.Empty + Gold + AllGameText.SpinGameWonGold2; break;
                case WheelOutcome.Nothing: Message1 = AllGameText.SpinGameWonNothing;
                    Message2 = AllGameText.SpinGameWonNothing1; break;
                case WheelOutcome.ReSpin: Message1 = AllGameText.SpinGameWonRespin;
                    Message2 = string.Empty; break;
                case WheelOutcome.Stamina: Message1 = AllGameText.SpinGameWonStamina;
                    Message2 = AllGameText.SpinGameWonStamina2; break;
                case WheelOutcome.UncutDice: Message1 = AllGameText.SpinGameWonGold1;
                    Message2 = string.Empty + _UncutDiceWon + " Uncut Dice!"; break;
            }
        }

        public void UpdateCompleteViewer(float DeltaTime, Vector2[] MultitouchTapArray, ScreenFade screenfade, Player localplayer, Game1 Game1Instance)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // Any tap starts the exit once; later taps change nothing.
            if (MultitouchTapArray[0].X >= 0f)
            {
                if (!Exiting)
                {
                    lerper.SetLerp(false, -1024, 0f, 4f);
                    Exiting = true;
                }
            }
            if (Exiting && (!Fading))
            {
                // The exit work begins as soon as the slide passes -500, before it reaches -1024.
                if (lerper.Value < -500f)
                {
                    Fading = true;
                    // A re-spin grants no prize and skips saving. The raised count makes the next
                    // victory banner show the second-, third- or later-chance text.
                    if ((int)resulttype == (int)WheelOutcome.ReSpin)
                    {
                         Game1.nextgamestate = GameState.WheelOfFortuneSetUp;
                         BattleVictoryDisplay.ReRollActive += 1;


                    }
                    else
                    {
                        Game1.nextgamestate = GameState.HuntingGroundsSetUp;
                        // The monster reveal is checked first; when it applies, the hero reveal is
                        // not checked. Either reveal screen stores hunting grounds as the state to
                        // go to afterwards.
                        if(Game1Instance.CheckForPokemansScreen())
                        {
                            PrilaTro.Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = Game1.nextgamestate;
                            Game1.nextgamestate = GameState.MonsterRevealedSetUp;
                        }
                        else if (PrilaTro.Pokemans_revealScreen.NewHeroRevealed.CheckForNewHeroUnlocked(localplayer))
                        {
                            PrilaTro.Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = Game1.nextgamestate;
                            Game1.nextgamestate = GameState.HeroRevaledSetUp;
                        }

                        // Cleared for every result except a re-spin.
                        BattleVictoryDisplay.ReRollActive = 0;
                        if (resulttype == WheelOutcome.Stamina)
                        {
                            StaminaManager.ForceResetStamina(true, localplayer);
                            
                        }
                        else if (resulttype == WheelOutcome.Gold)
                        {
                            localplayer.AddOrRemoveCoins(Gold);
                            
                        }
                        else if (resulttype == WheelOutcome.UncutDice)
                        {

                            // Adds the same number of dice as the count shown.
                            UncutDice.AddUncutDice(UncutDiceWon, localplayer);
                           
                        }
                        else
                        {
                            //Nothing!
                            StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);
                        }
                        // The save runs only when autosave is on.
                        if (Game1.g_autoSave)
                        {
                            SaveLoad.SaveScores(localplayer,0);
                        }
                    }
                    // The fade starts for every outcome, on the same frame the next state is set.
                    screenfade.BeginFade(true);
                }
            }
        }

        public void DrawGameCompleteViewer(SpriteFont GameFont, SpriteBatch pointspritebatch)
        {
            // The received heading is skipped for Nothing, and its alpha comes from a shared
            // flashing value.
            if (resulttype != WheelOutcome.Nothing)
            {
                TextFunctions.DrawJustifiedText(AllGameText.CompleteViewer_Received, 10f * fAlpha, new Vector2(512f, 100f) + new Vector2(lerper.Value, 0f), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }

            TextFunctions.DrawJustifiedText(Message1,5*fAlpha,vLocation + new Vector2(lerper.Value,0f), GetColour(), fAlpha, GameFont, pointspritebatch,true, true);
            // The second line is drawn 70 pixels below the first.
            TextFunctions.DrawJustifiedText(Message2, 5 * fAlpha,vLocation + new Vector2(lerper.Value, 0f) + new Vector2(0f, 70f), GetColour(), fAlpha, GameFont, pointspritebatch, true, true); 
        }

    }
}
