/*
 * Runs whichever full-screen overlay the static gameloopOverLayMode selects: the monster capture
 * mini game or the stolen trophy dice sequence. UpdateGameOverlay runs each frame and does nothing
 * while the mode is None. It turns capture set-up into a running MonsterCaptureGame, or skips the
 * game when a living monster has no capture dice. When either overlay ends it sets the mode to
 * None and returns true. Ending a capture also records metrics from CaptureDiceManager's static
 * results and, in PVP, queues a critical and grows the monster taking its turn.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Class designed to keep a check on the different overlay states that be it a capture monster encounter, or a trophy dice stolen encounter 
    /// </summary>
    public class GameOverlayController
    {
        /// <summary>
        /// Static so other code can start an overlay by setting it; this class moves it from set-up
        /// to running and back to None.
        /// </summary>
        internal static GameLoopOverLayMode gameloopOverLayMode;
        /// <summary>
        /// Timer used primarily between lerprs of diffent elements in the overlay sequence
        /// </summary>
        float ScreenTimer = 0;
        /// <summary>
        /// Controls the new capture mini game loop
        /// </summary>
        public MonsterCaptureGame monstercapturegame;
        /// <summary>
        /// for trophy dice stolen
        /// </summary>
        StolenDiceController TrophyDiceStolenManager;
        /// <summary>
        /// Set when the capture mini game was skipped because the monster has no capture dice
        /// </summary>
        public bool MonsterWasCapturedInMiniGame_orMiniGameWasSkippedDueToNoDefenceDice = false;

        /// <summary>
        /// Kept as a field because the metrics call on the frame the capture ends reads it.
        /// </summary>
        bool SkipGameDueToZeroCapDice = false;
        /// <summary>
        /// Necessary cotr
        /// </summary>
        public GameOverlayController() { }
        /// <summary>
        /// Main update loop for the overlay class
        /// </summary>
        /// <param name="MultiTouchTapArray">Taps onscreen</param>
        /// <param name="Game1Instance">Used to empty the input each frame</param>
        /// <param name="DeltaTime">Time frame since last frames update end</param>
        /// <param name="monsters">Only monsters available during the encounter!</param>
        /// <param name="hero">Hero whose party monsters gain growth from the capture</param>
        /// <param name="localplayer">Exp and meta tracking</param>
        /// <returns></returns>
        public bool UpdateGameOverlay(Vector2[] MultiTouchTapArray, Game1 Game1Instance, float DeltaTime, SmartObject[] monsters, Hero hero, Player localplayer, ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {
            // The return value, true only on the frame an overlay ends.
            bool KillAnimation = false;
            bool AutoResetGameButton = true;
            if (gameloopOverLayMode != GameLoopOverLayMode.None)
            {
                if (gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGameSetUp || gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame)
                {
                    // Cleared on every capture frame, so it stays true only after the frame in
                    // which a skip ends the overlay.
                    MonsterWasCapturedInMiniGame_orMiniGameWasSkippedDueToNoDefenceDice = false;
                    ScreenTimer += DeltaTime;

                    bool RespondToScreenBeingReleasedForMCG = false;
                    int AIctiveMonster = 0;
                    // Set-up lasts one frame. The index of the last living monster is kept for
                    // metrics and growth, and any living monster with zero capture dice causes the
                    // game to be skipped.
                    if (gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGameSetUp)
                    {
                        SkipGameDueToZeroCapDice = false;
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            if (monsters[i].Dead == false)
                            {
                                AIctiveMonster = i;
                                if (monsters[i].battledata.CaptureDice == 0)
                                {
                                    SkipGameDueToZeroCapDice = true;
                                    MonsterWasCapturedInMiniGame_orMiniGameWasSkippedDueToNoDefenceDice = true;
                                }
                            }
                        }
                        if (SkipGameDueToZeroCapDice == true)
                        {
                            RespondToScreenBeingReleasedForMCG = true;
                        }
                        else
                        {
                            ScreenTimer = 0;
                            this.monstercapturegame = new MonsterCaptureGame();
                            // The mode switches in the same frame, so the new game is also updated
                            // below on this frame.
                            this.monstercapturegame.SetUpMonsterCaptuerGame(hero, monsters, localplayer, ref MusicMngr);

                            gameloopOverLayMode = GameLoopOverLayMode.CaptureMonsterGame;
                        }
                    }
                    // the following vairables need constant updates because of the button
                    if (RespondToScreenBeingReleasedForMCG == false)
                    {
                        // The game sets the out flag once it has finished.
                        this.monstercapturegame.UpdateMonsterCaptureGame(DeltaTime, MultiTouchTapArray, localplayer, out RespondToScreenBeingReleasedForMCG, ref MusicMngr);
                    }
                    if (RespondToScreenBeingReleasedForMCG == true)
                    {
                        // With no game object, the capture manager never ran, so the dice count
                        // for metrics is worked out here from the hero and party.
                        if (this.monstercapturegame == null)
                        {
                            CaptureDiceManager.SetDiceCount(hero);
                            Metrics.capture_monster.SetCapture_Monster(localplayer, monsters[AIctiveMonster], !CaptureDiceManager.PlayerLostCaptureGameGame, CaptureDiceManager.DiceCountForMetrics, SkipGameDueToZeroCapDice);


                        }
                        else
                        {
                            Metrics.capture_monster.SetCapture_Monster(localplayer, monsters[AIctiveMonster], !CaptureDiceManager.PlayerLostCaptureGameGame, CaptureDiceManager.DiceCountForMetrics, SkipGameDueToZeroCapDice);
                        }
                        KillAnimation = true;
                        gameloopOverLayMode = GameLoopOverLayMode.None;
                        ScreenTimer = 0;
                        if (Game1.PVP_Active == true)
                        {
                            // A critical is queued only while earned plus waiting stays below the
                            // target.
                            if (PVP_Criticals.PVP_Critical_Manager.CritcalsEarned + PVP_Criticals.PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown < PVP_Criticals.PVP_Critical_Manager.CriticalTarget)
                            {
                                PVP_Criticals.PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown++;
                                PVP_Criticals.PVP_Critical_Manager.MonsterCaptuedForCritical = true;
                            }
                        }
                        //adds exp to the attacking monster only
                        if (Game1.PVP_Active == true)
                        {
                            // Only party monsters with IsTakingTurnNow grow, and once GrowMonster
                            // returns true no later monster is grown.
                            bool BreakOnRecursiveMonster = false;
                            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                            {
                                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                                {
                                    if (hero.PetMonsters[(hero.PetMonstersAssignToParty_IndexFromPetMonsters[i])].petmonster.battledata.IsTakingTurnNow && !BreakOnRecursiveMonster)
                                    {
                                        BreakOnRecursiveMonster = GameBalancing_MonsterGrowth.GrowMonster(hero.PetMonsters[(hero.PetMonstersAssignToParty_IndexFromPetMonsters[i])].petmonster, monsters[AIctiveMonster]);
                                    }
                                }
                            }
                        }
                        ScreenFade.ForceColorToBlack = true;
                    }

                }
                if (gameloopOverLayMode == GameLoopOverLayMode.TrophyDiceStolenSetUp || gameloopOverLayMode == GameLoopOverLayMode.TrophyDiceStolen)
                {
                    ScreenTimer += DeltaTime;
                    // A true result from the controller ends the trophy overlay and resets
                    // ScreenTimer.
                    if (TrophyDiceStolenManager.UpdateStolenTrophyDice(DeltaTime, monsters, Game1Instance) == true)
                    {
                        gameloopOverLayMode = GameLoopOverLayMode.None;
                        KillAnimation = true;
                        ScreenTimer = 0;
                    }
                    // Checks ScreenTimer, which advances while in the trophy modes and is
                    // reset when an overlay ends.
                    if (ScreenTimer > 1f && MultiTouchTapArray[0].X > 0)
                    {
                        TrophyDiceStolenManager.LerpOff();
                    }

                }
                // The flag is always true here, so input is emptied every frame an overlay runs
                // and taps do not reach the game underneath.
                if (AutoResetGameButton == true)
                {
                    Game1Instance.EmptyInput_EachFrame();
                }
            }
            return KillAnimation;
        }
        public void DrawGameOverlay(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch BlendBatch, SpriteBatch PointSpriteBatchTopLayer, Game1 Game1Instance)
        {
            // Set-up modes draw nothing; capture set-up switches to the running mode within its
            // update.
            if (gameloopOverLayMode != GameLoopOverLayMode.None)
            {
                if (gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame)
                {
                    this.monstercapturegame.DrawMonsterCaptureGame(BlendBatch, SpriteSheet, PointSpriteBatchTopLayer, GameFont, Game1Instance);
                }
                if (gameloopOverLayMode == GameLoopOverLayMode.TrophyDiceStolen)
                {
                    TrophyDiceStolenManager.DrawStolenTrophyDice(pointspritebatch, GameFont, SpriteSheet);
                }
            }
        }
    }
}
