/*
 * Runs the capture dice mini game. A grid of dice slides in and the opponent's dice are revealed
 * one by one, each adding to the health bar total. The player then stops the rolling dice, and
 * each stopped die is checked against the health bars until the total reaches zero (a win) or no
 * die is left alive (a loss). SetUpCaptureManager must run first, because it builds the dice array
 * and every lerper the other methods read; SetForEnemyIntroDuction then turns on the intro.
 * UpdateCaptureManager runs each frame and picks a phase from the flags DiceAreStopping,
 * DiceHaveStopped, LerpingDiceOff, CreatingOpponentDiceIntro and GameComplete, which share one
 * Timer and the ActiveFadeOut per-die flags. It returns true once the grid has slid off screen,
 * and DrawCaptureManager draws the grid, the dice and the text for the active phase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace PrilaTro
{
    /// <summary>
    /// This class handles the maanger on how many dice to set as active at a given time and when to change them.
    /// this class calls a gridconstructor and sets up captureDice
    /// </summary>
    public class CaptureDiceManager
    {
        /// <summary>
        /// Both are filled through ref by CaptureDice_GridManager.SetUpGridForCaptureDice; every
        /// loop in this class runs over captureDice, so it must exist before any update or draw.
        /// </summary>
        private GridConstructor gridconstruct;
        private CaptureDice[] captureDice;
        /// <summary>
        /// Static so that GameOverlayController can read it for metrics after the game ends; it is
        /// set from the dice count given to setup, or recomputed by SetDiceCount.
        /// </summary>
        internal static int DiceCountForMetrics = 0;


        /// <summary>
        /// Vertical offset for the background, the dice and the intro text; when it reaches
        /// TargetValue while LerpingOffScreen is set, the game ends.
        /// </summary>
        private LerpHandler_Float EntireGridLerper;
        /// <summary>
        /// Seconds left before the ordinary stop sound may play again, which limits it to one every
        /// 0.2 s; the sound for a six is not limited.
        /// </summary>
        private float SoundEffectCoolDown = 0f;
        /// <summary>
        /// Extra vertical offset applied only to the dice, driven by CycleDice before a reroll.
        /// </summary>
        private LerpHandler_Float LiveDiceLerper;
        /// <summary>
        /// Static result read by GameOverlayController; it is set true only when every die is dead
        /// while the health bar target is still above zero.
        /// </summary>
        internal static bool PlayerLostCaptureGameGame = false;
        #region Game Intro

        GameObject GridBG;
        /// <summary>
        /// While true, the capture button is neither updated nor drawn and the intro reveal runs
        /// instead.
        /// </summary>
        bool CreatingOpponentDiceIntro = false;

        /// <summary>
        /// Top left of the dice grid: 27.5% across the reference width and 192 down, before the
        /// grid offset is added.
        /// </summary>
        Vector2 TopLeftOffset;
        GameObject OpponentIntroText;

        #endregion

        #region RoundOverStats

        /// <summary>
        /// Once set by a win or a loss, no phase update runs; only a tap after Timer falls below -1
        /// starts the slide off.
        /// </summary>
        public bool GameComplete = false;
        public  bool LerpingOffScreen = false;
        /// <summary>
        /// Vertical offset for the win or escape text; it is held at minus the screen height until
        /// SetDiceForComplete moves it.
        /// </summary>
        LerpHandler_Float lerpforlevelfailed;

        #endregion

        #region CaptureGameButton
        MonsterCapture_ButtonManager capturebutton;

        /// <summary>
        /// DiceAreStopping runs UpdateStoppingDice; when every die is still, it hands over to
        /// DiceHaveStopped, which runs UpdateStoppedDice. Only one of the two runs in a given
        /// frame.
        /// </summary>
        bool DiceAreStopping = false;
        bool DiceHaveStopped = false;
        /// <summary>
        /// One timer shared by every phase, and each phase sets it on entry; a value below zero
        /// means the next die is due.
        /// </summary>
        float Timer = 0;

        /// <summary>
        /// One flag per die, marking it as visited in the current reveal, stop or check pass.
        /// StopDice and SetForEnemyIntroDuction allocate it, and UpdateStoppingDice clears it for
        /// the check pass.
        /// </summary>
        bool[] ActiveFadeOut;
        /// <summary>
        /// Set by the intro once every die has been revealed; StopDice clears it again.
        /// </summary>
        bool AllFadesComplete = false;

        #endregion
        #region Stopping in process

        /// <summary>
        /// True from CycleDice until LiveDiceLerper has done both of its steps and the dice are
        /// rolling again.
        /// </summary>
        bool LerpingDiceOff = false;

        #endregion


        /// <summary>
        /// Necessary cotr
        /// </summary>
        public CaptureDiceManager()
        {

        }
        /// <summary>
        /// Sets up the grid, calling SetUpGridForCaptureDice in CaptureDice_GridManager class
        /// </summary>
        /// <param name="Character"></param>
        /// <param name="DiceCount"></param>
        public void SetUpCaptureManager(SmartObject Character, Player localplayer, int DiceCount, ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {
            DiceCountForMetrics = DiceCount;
            MusicManager.playsong(SongTitle.CaptureDice, ref MusicMngr, true);
            Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Meteor_Boulder);
            // The result flag is static, so it is reset here for each new game.
            PlayerLostCaptureGameGame = false;
            lerpforlevelfailed = new LerpHandler_Float();
            // Start and target are both minus the screen height, so the result text stays out of
            // view until SetDiceForComplete.
            lerpforlevelfailed.SetLerp(true, -Game1.ReferenceScreenRes.Y, -Game1.ReferenceScreenRes.Y, 1f);
            GameComplete = false;
            LerpingOffScreen = false;
            LerpingDiceOff = false;
            DiceHaveStopped = false;
            DiceAreStopping = false;
            AllFadesComplete = false;
            CreatingOpponentDiceIntro = false;
            CaptureDice_GridManager.SetUpGridForCaptureDice(DiceCount, ref this.gridconstruct, ref this.captureDice);


            EntireGridLerper = new LerpHandler_Float();

            LiveDiceLerper = new LerpHandler_Float();


            GridBG = new GameObject();
            GridBG.DrawOrigin = new Vector2(0.5f, 0.5f);

            TopLeftOffset = new Vector2(Game1.ReferenceScreenRes.X * 0.275f, 192);

            // This uses EntireGridLerper, so it has to come after that lerper is created.
            LerpEntireGridOnToSCreen();

            capturebutton = new MonsterCapture_ButtonManager();
            // The button is made with true here and after a reroll, and with false by
            // UpdateStoppedDice.
            capturebutton.SetUpCaptureGameButton(localplayer, true);
        }
        /// <summary>
        /// Adds the hero's own capture dice to those of each pet whose party slot holds an index; a
        /// slot of -1 or lower is empty. For example, a hero with 3 and slots {0, -1, 2} pointing
        /// to pets with 2 and 1 gives 6.
        /// </summary>
        internal static void SetDiceCount(Hero _hero)
        {
            DiceCountForMetrics = _hero.battledata.CaptureDice;
            for (int i = 0; i < _hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (_hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    DiceCountForMetrics += _hero.PetMonsters[_hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CaptureDice;
                }
            }
        }

        /// <summary>
        /// Must follow SetUpCaptureManager, because it sizes ActiveFadeOut from captureDice. Timer
        /// starts at 1, so the first die is revealed one second into the intro. Every die stops
        /// rolling so they can be shown one at a time.
        /// </summary>
        public void SetForEnemyIntroDuction()
        {
            CreatingOpponentDiceIntro = true;
            OpponentIntroText = new GameObject();
            ActiveFadeOut = new bool[captureDice.Length];
            Timer = 1f;

            // These two calls prepare the fade of the intro text; its fAlpha is what the intro
            // draw uses.
            OpponentIntroText.SetAlpha(false, 0, 0f, 0f);
            OpponentIntroText.SetAlpha(true, 1f, 0f, 1f);

            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i].dice.rolling = false;
            }

        }
        /// <summary>
        /// Lerpes the entier grid as used by the intro
        /// </summary>
        public void LerpEntireGridOnToSCreen()
        {
            // Moves the grid's vertical offset between the screen height and 0 over 2 seconds.
            EntireGridLerper.SetLerp(true, 0, Game1.ReferenceScreenRes.Y, 2.0f);
        }

        /// <summary>
        /// Starts moving both the grid and the result text and sets LerpingOffScreen; when that
        /// move completes, UpdateCaptureManager returns true. It is called by the intro after the
        /// reveal and by the result screen on a tap.
        /// </summary>
        public void LerpEntireGrideOffScreen()
        {
            EntireGridLerper.SetLerp(false, Game1.ReferenceScreenRes.Y, 0, 2f);
            lerpforlevelfailed.SetLerp(false, -Game1.ReferenceScreenRes.Y, 0f, 2.5f);
            LerpingOffScreen = true;
        }
        /// <summary>
        /// The main update loop, updates various stuff, this holds the majority of the logic relevant to the game state, be at outro, gameplay, or intro
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="MultiTouchTapArray"></param>
        /// <param name="localplayer"></param>
        /// <returns></returns>
        public bool UpdateCaptureManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, CaptureDiceHealthBars capturehealthbars, ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {
            bool ProceedToNextPhase = false;

            EntireGridLerper.UpdateLerpHandler(DeltaTime);
            lerpforlevelfailed.UpdateLerpHandler(DeltaTime);

            // so it always updates
            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i].UpdateCaptureDice(DeltaTime);
            }

            if (GameComplete == false)
            {
                // this requires constant updates becuase it might be in mid roll when the player touchs the screen
                if (CreatingOpponentDiceIntro == false)
                {
                    if (StorySceneManager.BlockCaptureDiceRollButton == false) //added this in to try and supress the re rolll element of the capture dice game
                    {
                        // The button reports true on the frame it is pressed. Its mode decides
                        // whether the press stops the dice or cycles them for a reroll, and the
                        // button then slides away until a new one is made.
                        if (this.capturebutton.UpdateCaptureGameButton(MultiTouchTapArray, DeltaTime) == true)
                        {
                            if (this.capturebutton.ButtonMode_Stop_dice == true)
                            {
                                StopDice();
                            }
                            else
                            {
                                CycleDice();
                            }
                            this.capturebutton.LerpOffScreen();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                    }
                }

                if (CreatingOpponentDiceIntro == true)
                {
                    UpdateOpponentDiceCreationIntro(DeltaTime, MultiTouchTapArray, capturehealthbars);
                }


                // The stopping and stopped updates never run in the same frame; when stopping
                // ends, the check pass begins on the next frame.
                if (DiceAreStopping == true)
                {
                    UpdateStoppingDice(DeltaTime);
                }
                else
                {
                    if (DiceHaveStopped == true)
                    {
                        UpdateStoppedDice(DeltaTime, localplayer, capturehealthbars);
                    }
                }
                // The cycle has two steps: LiveDiceLerper first runs to a nonzero target, then it
                // is set to 0. On reaching 0 the dice get new rolls and a new button is made.
                if (LerpingDiceOff == true)
                {
                    LiveDiceLerper.UpdateLerpHandler(DeltaTime);
                    if (LiveDiceLerper.Value == LiveDiceLerper.TargetValue)
                    {
                        if (LiveDiceLerper.Value != 0)
                        {
                            LiveDiceLerper.SetLerp(false, 0f, 0f, 2.5f);
                        }
                        else
                        {
                            SetNewDiceRolling();
                            this.capturebutton = new MonsterCapture_ButtonManager();
                            this.capturebutton.SetUpCaptureGameButton(localplayer, true);
                            LerpingDiceOff = false;
                        }
                    }
                }
            }
            else
            {
                // Timer was set to 0 when the game completed, so the result stays for at least one
                // second before a tap (first touch X above 0) starts the slide off. The
                // LerpingOffScreen check stops the slide from restarting.
                Timer -= DeltaTime;
                if (Timer < -1f && MultiTouchTapArray[0].X > 0 && LerpingOffScreen == false)
                {
                    LerpEntireGrideOffScreen();
                    CaptureDiceHealthBars.ForceLerpOffScreen = true;
                }
            }
            if (LerpingOffScreen == true)
            {
                // This is reached only after LerpEntireGrideOffScreen, and it ends the mini game
                // once the grid offset hits its target.
                if (EntireGridLerper.Value == EntireGridLerper.TargetValue)
                {
                    // In the capture tutorial, leaving after the duel (but not after the intro)
                    // also waits for the story scene to mark the tutorial complete. Both tutorial
                    // flags are then cleared, so the next run starts with them unset.
                    if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        if (CreatingOpponentDiceIntro == false)
                        {
                            StorySceneManager.TutorialCaptureGame_VsIsOffScreen = true;
                            if (StorySceneManager.TutorialCaptureGame_IsComplete == true)
                            {
                                ProceedToNextPhase = true;
                                StorySceneManager.TutorialCaptureGame_IsComplete = false;
                                StorySceneManager.TutorialCaptureGame_GoToNextPhase = false;
                            }
                        }
                        else
                        {
                            ProceedToNextPhase = true;
                        }
                    }
                    else
                    {
                        ProceedToNextPhase = true;
                    }
                }
            }




            return ProceedToNextPhase;
        }


        /// <summary>
        /// Adds 1 / dice count seconds to Timer and caps the result at 0.1 s. With 16 dice and
        /// Timer at 0 it becomes 0.0625; with 4 dice, 0.25 is capped to 0.1. Timer can still be
        /// negative after this, so the callers' while loops may handle more than one die in a long
        /// frame.
        /// </summary>
        private void SetTimer()
        {
            float temp_DeltaValue = 1f / ActiveFadeOut.Length;
            Timer += temp_DeltaValue; //it's faster to cycle through, i cant add a masive amount of time becuase i get a very slow 
            Timer = Math.Min(0.1f, Timer);
        }

        /// <summary>
        /// Called only once LiveDiceLerper is back at 0, so the new faces appear with no offset.
        /// </summary>
        private void SetNewDiceRolling()
        {
            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i].SetNewDiceForReRoll();
            }
        }
        #region Stopping when player taps screen

        /// <summary>
        /// Stops the rolling dice one at a time in array order whenever Timer drops below zero.
        /// Dice that are already still are marked and skipped in the same pass; the first rolling
        /// die is stopped, plays a sound and sets Timer for the next. When a pass finds no rolling
        /// die, DiceHaveStopped is set and ActiveFadeOut is cleared, so UpdateStoppedDice starts
        /// from the first die.
        /// </summary>
        private void UpdateStoppingDice(float DeltaTime)
        {
            Timer -= DeltaTime;
            SoundEffectCoolDown -= DeltaTime;
            if (Timer < 0)
            {
                while (Timer < 0)
                {
                    bool ForceNextFrame = false;
                    for (int i = 0; i < ActiveFadeOut.Length; i++)
                    {
                        if (ForceNextFrame == false)
                        {
                            if (ActiveFadeOut[i] == false)
                            {
                                ActiveFadeOut[i] = true;
                                if (captureDice[i].dice.rolling == true)
                                {
                                    captureDice[i].dice.rolling = false;
                                    // A six always plays the doubles sound; every other face
                                    // shares the cooldown, so quick stops do not stack the same
                                    // sound.
                                    if (captureDice[i].dice.RollResult == 6)
                                    {
                                        Game1.PlaySpecificSoundEffect(SoundEffectType.InGameDouble);
                                    }
                                    else
                                    {
                                        if (SoundEffectCoolDown < 0f)
                                        {
                                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                            SoundEffectCoolDown = 0.2f;
                                        }
                                    }

                                    ForceNextFrame = true;
                                    SetTimer();
                                }

                            }
                        }
                    }
                    if (ForceNextFrame == false)
                    {
                        // A Timer of 0 ends the while loop, and the check pass begins on the next
                        // update.
                        Timer = 0;
                        DiceHaveStopped = true;
                        DiceAreStopping = false;
                        for (int i = 0; i < ActiveFadeOut.Length; i++)
                        {
                            ActiveFadeOut[i] = false;
                        }
                    }

                }
            }

            // Every die gets its stopped update each frame, not only the dice stopped so far.
            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i].dice.UpdateCaptureDiceRollStopped(DeltaTime);
            }
        }


        /// <summary>
        /// Checks each stopped die against the health bars in array order once Timer is below zero.
        /// A die whose CheckDeath returns false is passed at once; one that returns true ends the
        /// pass until Timer runs out again. When a pass reaches the end with no true result, a
        /// living die brings the button back, but if no die is alive and the target is still
        /// positive, the player loses.
        /// </summary>
        private void UpdateStoppedDice(float DeltaTime, Player localplayer, CaptureDiceHealthBars capturehealthbars)
        {
            Timer -= DeltaTime;
            bool ForceNextFrame = false;
            if (Timer < 0)
            {
                while (Timer < 0)
                {
                    ForceNextFrame = false;
                    for (int i = 0; i < ActiveFadeOut.Length; i++)
                    {
                        if (ForceNextFrame == false)
                        {
                            if (ActiveFadeOut[i] == false)
                            {
                                ActiveFadeOut[i] = true;
                                ForceNextFrame = captureDice[i].CheckDeath(capturehealthbars);

                                // Checked after each die, so the win is set on the die that
                                // brought the target to zero, and the lost flag is cleared to
                                // record the win.
                                if (CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw <= 0)
                                {
                                    GameComplete = true;
                                    SetDiceForComplete();

                                    PlayerLostCaptureGameGame = false;

                                    Timer = 0;
                                }
                            }
                        }
                    }
                    if (ForceNextFrame == false)
                    {
                        Timer = 0;


                    }
                    // Runs after every pass; after a finished pass Timer is 0, so this makes it
                    // positive and the loop exits.
                    SetTimer();
                }

                // ForceNextFrame is false here only if the last pass reached the end of the array
                // with no die returning true.
                if (ForceNextFrame == false && LerpingDiceOff == false)
                {
                    bool SingleAlive = false;
                    for (int i = 0; i < captureDice.Length; i++)
                    {
                        if (captureDice[i].DiceIsAlive == true)
                        {
                            SingleAlive = true;
                        }
                    }
                    if (SingleAlive == true)
                    {
                        this.capturebutton = new MonsterCapture_ButtonManager();
                        this.capturebutton.SetUpCaptureGameButton(localplayer, false);
                        DiceHaveStopped = false;
                    }
                    else
                    {
                        // With every die dead, a target above zero is a loss; a target at zero was
                        // already handled as a win inside the loop.
                        if (CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw > 0)
                        {
                            GameComplete = true;
                            PlayerLostCaptureGameGame = true;
                            Timer = 0;
                            SetDiceForComplete();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Puts every die into its game over state and starts lerpforlevelfailed toward 0 over 2.5
        /// s; the result text is drawn at that offset.
        /// </summary>
        private void SetDiceForComplete()
        {
            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i].SetGameOver();
            }
            lerpforlevelfailed.SetLerp(true, 0, -Game1.ReferenceScreenRes.Y, 2.5f);
        }
        #endregion

        /// <summary>
        /// Starts the stopping phase. Timer at 0 means the first die stops on the next update, and
        /// a new ActiveFadeOut gives each die one unvisited flag.
        /// </summary>
        private void StopDice()
        {
            DiceAreStopping = true;
            Timer = 0;
            ActiveFadeOut = new bool[captureDice.Length];
            AllFadesComplete = false;

        }

        /// <summary>
        /// Starts the two-step slide that UpdateCaptureManager handles under LerpingDiceOff; the
        /// value is applied to the dice as a vertical offset.
        /// </summary>
        private void CycleDice()
        {
            LiveDiceLerper.SetLerp(false, 600, 0, 2.5f);
            LerpingDiceOff = true;
        }
        #region OpponentIntroAnimation
        /// <summary>
        /// Reveals one opponent die per timer tick, changing its alpha and adding
        /// DefenceDice_ValuePerCaptureDice to the health bar target, so N dice add N times that
        /// value. Once all dice are shown, the grid slides off when Timer passes -1.5 or on a tap.
        /// </summary>
        private void UpdateOpponentDiceCreationIntro(float DeltaTime, Vector2[] MultiTouchTapArray, CaptureDiceHealthBars capturehealthbars)
        {
            Timer -= DeltaTime;
            if (Timer < 0 && AllFadesComplete == false)
            {
                while (Timer < 0)
                {
                    bool ForceNextFrame = false;
                    for (int i = 0; i < ActiveFadeOut.Length; i++)
                    {
                        if (ActiveFadeOut[i] == false && ForceNextFrame == false)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);

                            ForceNextFrame = true;
                            ActiveFadeOut[i] = true;
                            captureDice[i].dice.SetAlpha(false, 0.05f, 1.0f, 0.0f);
                            CaptureDiceHealthBars.numberlerp.AddOrRemoveValue(GameBalanceStats.DefenceDice_ValuePerCaptureDice);
                        }
                    }
                    if (ForceNextFrame == false)
                    {
                        // Setting Timer to 0 ends the loop; SetTimer then adds a short wait before
                        // the else branch starts counting toward -1.5.
                        AllFadesComplete = true;

                        Timer = 0;
                    }
                    SetTimer();

                }
            }
            else
            {
                if (Timer < -1.5f || MultiTouchTapArray[0].X > 0)
                {
                    if (AllFadesComplete == true)
                    {
                        LerpEntireGrideOffScreen();
                    }
                }
            }
            // Keeps the intro text's fade moving every frame, whichever branch ran.
            OpponentIntroText.UpdateColours(DeltaTime);
        }

        #endregion

        /// <summary>
        /// Called whenever neccessary to draw, be it intro, outro, gameplay
        /// </summary>
        /// <param name="pointspritebatch"></param>
        /// <param name="SpriteSheet"></param>
        /// <param name="GameFont"></param>
        /// <param name="Game1Instance"></param>
        public void DrawCaptureManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance)
        {

            // draw bg here
            Vector2 TempLerpUpDown = new Vector2(0, EntireGridLerper.Value);
            // Two squares sized from the screen width, both centred at 55% height and moved by the
            // grid offset. The dark blue one is 2 pixel-scale units larger on each axis, and the
            // black one drawn over it leaves a thin border.
            float BorderPixScale = Game1.PixelScale;
            GridBG.Draw(pointspritebatch, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + TempLerpUpDown, new Vector2((Game1.ReferenceScreenRes.X * 0.45f) + BorderPixScale * 2, Game1.ReferenceScreenRes.X * 0.45f + BorderPixScale * 2), 0f, true, Game1.WhitePixelRect, 0.6f, Color.DarkBlue);
            GridBG.Draw(pointspritebatch, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + TempLerpUpDown, new Vector2(Game1.ReferenceScreenRes.X * 0.45f, Game1.ReferenceScreenRes.X * 0.45f), 0f, true, Game1.WhitePixelRect, 0.6f, Color.Black);


            #region DrawDice


            for (int i = 0; i < captureDice.Length; i++)
            {
                // Dice are placed from the grid's top left plus the grid offset, with
                // LiveDiceLerper passed as a separate offset.
                captureDice[i].DrawCaptireDice(pointspritebatch, SpriteSheet, this.TopLeftOffset + TempLerpUpDown, new Vector2(0, LiveDiceLerper.Value), GameFont, Game1Instance);
            }
            #endregion

            #region IntroOutro

            // During the intro, the text lines fade in with OpponentIntroText; at other times the
            // capture button is drawn instead.
            if (CreatingOpponentDiceIntro == true)
            {
                TextFunctions.DrawJustifiedText(AllGameText.CaptureDiceManager_Opponent, 8f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + TempLerpUpDown + new Vector2(0, -60), Color.Goldenrod, OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);


                TextFunctions.DrawJustifiedText(AllGameText.CaptureDiceManager_Strength, 8f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + TempLerpUpDown + new Vector2(0, 0), Color.Goldenrod, OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);

                TextFunctions.DrawJustifiedText(AllGameText.CaptureDiceManager_DiceCount + GameBalanceStats.DefenceDice_ValuePerCaptureDice, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + TempLerpUpDown + new Vector2(0, 50), Color.Goldenrod, OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);

                TextFunctions.DrawJustifiedText(AllGameText.CaptureDiceManager_DiceCount + GameBalanceStats.DefenceDice_ValuePerCaptureDice, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + TempLerpUpDown + new Vector2(0, 50), Color.Goldenrod, OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);
            }
            else
            {
                // draw ccapture button here
                this.capturebutton.DrawCaptureGameButton(pointspritebatch, SpriteSheet, GameFont);
            }
            // The result texts use lerpforlevelfailed as their vertical offset instead of the grid
            // offset. A target at or below zero shows the win text, and the lost flag shows the
            // escape text.
            if (GameComplete == true)
            {
                if (CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw <= 0)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.CaptureDiceManager_Target, 8f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + lerpforlevelfailed.Value) + new Vector2(0, -60), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(AllGameText.LeaderBoard_Reached, 8f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + lerpforlevelfailed.Value) + new Vector2(0, 0), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true);
                }
                if (PlayerLostCaptureGameGame == true)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.CaptureDiceManager_Monster, 8f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + lerpforlevelfailed.Value) + new Vector2(0, -60), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(AllGameText.CaptureDiceManager_Escaped, 8f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + lerpforlevelfailed.Value) + new Vector2(0, 0), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true);
                }
            }
            #endregion
        }
    }
}
