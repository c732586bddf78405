/*
 * Runs one capture minigame as a state machine. An intro of falling particles comes first, then
 * health bars built from the enemy's capture dice. Next comes a defence round driven by the
 * enemy's dice manager, then the player's round driven by the hero's dice manager, whose
 * completion ends the game. The state checks in UpdateMonsterCaptureGame are separate ifs in
 * sequence, so one call can pass through several set-up states and run the next phase. In tutorial
 * mode each phase change waits for StorySceneManager's go-to-next-phase flag, which is cleared on
 * use.
 */
namespace PrilaTro
{
    public class MonsterCaptureGame
    {
        public int Suppressionscore;
        public CaptureDiceManager capturedicemanager;
        public MonsterCaptureGameState CaptureGameState;

        FallingParticles particles;

        SmartObject EnemyMonster;
        SmartObject Attacker;
        Hero hero;
        
        CaptureDiceManager OpponentSetUpdicemanager;
        CaptureDiceHealthBars capturehealthbars;

        


        public MonsterCaptureGame()
        {
          
        }


        /// <summary>
        /// Must run before the first update, because it builds both dice managers and picks
        /// EnemyMonster, which every later phase uses.
        /// </summary>
        public void SetUpMonsterCaptuerGame(Hero _hero, SmartObject[] monsters, Player loaclaplayer, ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {
            hero = _hero;
            CaptureGameState = MonsterCaptureGameState.Default;
            capturedicemanager = new CaptureDiceManager();

            // SetDiceCount stores the count in a static field that is read back on the next line.
            CaptureDiceManager.SetDiceCount(_hero);
            int DiceCount = CaptureDiceManager.DiceCountForMetrics;

            Attacker = _hero;

            capturedicemanager.SetUpCaptureManager(_hero, loaclaplayer, DiceCount, ref MusicMngr);


            // Both branches sum the capture dice of every monster, alive or dead; outside PVP, the
            // loop below replaces that sum with the chosen monster's own count.
            int TotalCaptureDice = 0;

            if (Game1.PVP_Active)
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    TotalCaptureDice += monsters[i].battledata.CaptureDice;
                }
            }
            else
            {

            

                for (int i = 0; i < monsters.Length; i++)
                {
                    TotalCaptureDice += monsters[i].battledata.CaptureDice;
               
                }
            }



            // EnemyMonster ends as the last living monster in the array. Example: with monsters A
            // (dead), B and C it is C, and outside PVP TotalCaptureDice becomes C's count. If all
            // are dead, EnemyMonster keeps its prior value, which is null on a new instance.
            for (int i = 0; i < monsters.Length; i++)
            {
                if (!monsters[i].Dead)
                {
                    EnemyMonster = monsters[i];

                    if (Game1.PVP_Active == false)
                    {
                        TotalCaptureDice = monsters[i].battledata.CaptureDice;
                    }

                }
            }

            if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
            {
                TotalCaptureDice = 50;
            }

            OpponentSetUpdicemanager = new CaptureDiceManager();
            OpponentSetUpdicemanager.SetUpCaptureManager(EnemyMonster, loaclaplayer, TotalCaptureDice, ref MusicMngr);
            OpponentSetUpdicemanager.SetForEnemyIntroDuction();
        }

        public bool UpdateMonsterCaptureGame(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, Player localplayer, out bool CaptureGameComplete
            , ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr) 
        {
            CaptureGameComplete = false;
            // Reads element 0 of the tap array, so the array must be non-empty in tutorial mode; a
            // positive X counts as a tap.
            if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                {
                    if (MultiTouchTapArray[0].X > 0)
                    {
                        StorySceneManager.TutorialCaptureGame_ScreenTapped = true;
                    }
                    else
                    {
                        StorySceneManager.TutorialCaptureGame_ScreenTapped = false;
                    }
                }

            if (CaptureGameState == MonsterCaptureGameState.Default || CaptureGameState == MonsterCaptureGameState.Intro)
            {
                // Default lasts for a single call. It creates fresh particles and moves to Intro,
                // and the same call runs the first particle update.
                if (CaptureGameState == MonsterCaptureGameState.Default)
                {
                    StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
                    particles = new FallingParticles();
                    particles.SetUpFallingParticles();
                    CaptureGameState = MonsterCaptureGameState.Intro;
                }

                // A true result ends the intro. In the tutorial the phase is held with
                // TutorialCaptureGame_VsIsOffScreen set until the story scene asks for the next
                // phase.
                if(particles.UpdateFallingParticles(DeltaTime, EnemyMonster, Attacker, hero, false))
                {
                    if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        if (StorySceneManager.TutorialCaptureGame_GoToNextPhase)
                        {
                            CaptureGameState = MonsterCaptureGameState.BringOnHUDSetUp;
                            StorySceneManager.TutorialCaptureGame_GoToNextPhase = false;
                            StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
                        }
                        else
                        {
                            StorySceneManager.TutorialCaptureGame_VsIsOffScreen = true;
                        }
                    }
                    else
                    {
                        CaptureGameState = MonsterCaptureGameState.BringOnHUDSetUp;
                    }
                    
                }

            }

            

            if (CaptureGameState == MonsterCaptureGameState.BringOnHUDSetUp)
            {
                // In the tutorial the health bars are fixed at 6, whatever the enemy's capture
                // dice.
                if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                {
                    const int TutorialDiceValue = 6;
                    capturehealthbars = new CaptureDiceHealthBars(TutorialDiceValue);
                }
                else
                {
                    capturehealthbars = new CaptureDiceHealthBars(EnemyMonster.battledata.CaptureDice);
                }
               
                // There is no return between blocks, so the defence-round set-up and its first
                // update follow in this same call.
                CaptureGameState = MonsterCaptureGameState.DefenceValueRoundSetUp;
            }

            if (CaptureGameState == MonsterCaptureGameState.DefenceValueRoundSetUp || CaptureGameState == MonsterCaptureGameState.DefenceValueRound)
            {

                if (CaptureGameState == MonsterCaptureGameState.DefenceValueRoundSetUp)
                {
                    CaptureGameState = MonsterCaptureGameState.DefenceValueRound;
                }

                bool PhaseComplete = OpponentSetUpdicemanager.UpdateCaptureManager(DeltaTime, MultiTouchTapArray, localplayer, capturehealthbars
                    ,ref MusicMngr);


                if (Game1.tutorialmode != ActiveTutorialMode.CaptureDiceGameDemo01)
                {
                    if (PhaseComplete)
                    {
                        CaptureGameState = MonsterCaptureGameState.RoundsetUp;
                        // After the defence round, the target left in the static health-bar number
                        // lerper becomes the master value for the player's round.
                        capturehealthbars.SetMasterValue(CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw); 
                    }
                }
                else
                {
                    // In the tutorial a finished phase is held back, with the off-screen flag set,
                    // until the story scene raises the next-phase flag; that flag is then cleared.
                    if (PhaseComplete == true)
                    {
                        StorySceneManager.TutorialCaptureGame_VsIsOffScreen = true;
          
                        PhaseComplete = false;
                        if (StorySceneManager.TutorialCaptureGame_GoToNextPhase == true)
                        {
                            PhaseComplete = true;

                            StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
                            StorySceneManager.TutorialCaptureGame_GoToNextPhase = false;
                        }
                       
                        
                    }

                    if (PhaseComplete)
                    {
                        CaptureGameState = MonsterCaptureGameState.RoundsetUp;
                        capturehealthbars.SetMasterValue(CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw);
                    }
                
                }


                


            }

            if (CaptureGameState == MonsterCaptureGameState.RoundsetUp || CaptureGameState == MonsterCaptureGameState.Round)
            {

                if (CaptureGameState == MonsterCaptureGameState.RoundsetUp)
                {
                    CaptureGameState = MonsterCaptureGameState.Round;
                }

                // Only this branch can set CaptureGameComplete, so the method returns false in
                // every earlier phase.
                CaptureGameComplete  = capturedicemanager.UpdateCaptureManager(DeltaTime, MultiTouchTapArray, localplayer, capturehealthbars
                    ,ref MusicMngr);
            }

            // Health bars update only in the two running rounds, after that call's dice-manager
            // update.
            if(CaptureGameState == MonsterCaptureGameState.DefenceValueRound)
            {
                 capturehealthbars.UpdateHealthBar(DeltaTime);
            }
           

            if (CaptureGameState == MonsterCaptureGameState.Round)
            {
                capturehealthbars.UpdateHealthBar(DeltaTime);
            }

            return CaptureGameComplete;

        }

        public void DrawMonsterCaptureGame(Microsoft.Xna.Framework.Graphics.SpriteBatch blendbatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteBatch PointSpriteBatchTopLayer,
            Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Game1 Game1Instance)
        {
            // Each state draws only its own phase, and the set-up states draw nothing; the health
            // bars are drawn over both rounds.
            if (CaptureGameState == MonsterCaptureGameState.Intro)
            {
                particles.DrawFallingParticles(blendbatch, SpriteSheet, PointSpriteBatchTopLayer);

            }

            if (CaptureGameState == MonsterCaptureGameState.DefenceValueRound)
            {
                 OpponentSetUpdicemanager.DrawCaptureManager(PointSpriteBatchTopLayer, SpriteSheet, GameFont, Game1Instance);
            }

            if (CaptureGameState == MonsterCaptureGameState.Round)
            {
                 
                capturedicemanager.DrawCaptureManager(PointSpriteBatchTopLayer, SpriteSheet, GameFont, Game1Instance);
            }


            if (CaptureGameState == MonsterCaptureGameState.DefenceValueRound || CaptureGameState == MonsterCaptureGameState.Round)
            {
                capturehealthbars.DrawHealthBar(PointSpriteBatchTopLayer, SpriteSheet, GameFont, EnemyMonster);
            }

           
        }
    }
}
