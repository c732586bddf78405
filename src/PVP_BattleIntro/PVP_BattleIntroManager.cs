/*
 * Runs the intro screen shown before a PVP battle. It combines a fade handled by the alpha
 * manager, stakes messages that slide in one after another, and trophy dice lerpers for the player
 * and the opponent. Each frame the caller passes in taps, and the first tap after half a second
 * starts the outro, which fades out and slides every stakes message off to the left.
 * UpdatePVPBattleIntro returns true only after the outro has begun, every stakes message has
 * reached -1000 or lower and the alpha is exactly zero. The stakes numbers are read from static
 * PVP game manager fields when the text manager is built.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.PVP_Mode;


namespace PrilaTro.PVP_BattleIntro
{
    class PVP_BattleIntroManager
    {

        AlphaManager alphamanager;
        StakesTextManager stakesText;
        static internal bool ReadyToShowStakes;


        TrophyDiceViewManger trophydiceviewer;
        public PVP_BattleIntroManager()
        {

            alphamanager = new AlphaManager();

            stakesText = new StakesTextManager();
            trophydiceviewer = new TrophyDiceViewManger();

            ReadyToShowStakes = false;
            Exiting = false;
            ScreenTmer = 0;

        }

        bool Exiting = false;
        /// <summary>
        /// Seconds since this intro began, used to decide how early a tap may end the intro.
        /// </summary>
        float ScreenTmer;

        
        public bool UpdatePVPBattleIntro(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool Finished = false;
            ScreenTmer += DeltaTime;
            // A positive X in slot 0 marks a tap. It is overwritten with -10000 whether or not it
            // counts, so later code that shares the array does not see the same tap. A tap within
            // the first 0.5 s is consumed and ignored.
            if (MultiTouchTapArray[0].X > 0)
            {
                if (ScreenTmer > .5f)
                {
                    Finished = true;
                }
                MultiTouchTapArray[0].X = -10000;
            }

            if (Finished)
            {
                Exit();
            }


            alphamanager.UpdateAlphaManager(DeltaTime);
            stakesText.UpdateStakesMessages(DeltaTime);
            trophydiceviewer.Updatetrophydiceviewer();


            bool OutroFinished = false;
            // All three conditions must hold in the same frame. The alpha is compared with exact
            // zero, so it has to land on 0 rather than only get close to it.
            if (Exiting)
            {
                if (stakesText.IsComplete)
                {
                    if (alphamanager.fAlpha == 0)
                    {
                        OutroFinished = true;
                    }
                }
            }

            return OutroFinished;

        }

        void Exit()
        {
            // The guard makes the exit run only once, so more taps during the outro do not restart
            // the fade or the slide.
            if (Exiting == false)
            {
                Exiting = true;
                alphamanager.BeginExit();
                stakesText.DeacticateStakesMessage();
            }
        }



        public void DrawPVPInroManager(Texture2D SpriteSheet, SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            alphamanager.DrawAlphaManager(SpriteSheet, pointspritebatch, 1f);
            stakesText.DrawStakesMessage(GameFont, pointspritebatch);
        }

    }

    /// <summary>
    /// One line of stakes text, drawn at x 512 plus the lerper's value. It starts moving after a
    /// delay of 0.2 s per index.
    /// </summary>
    class StakesMessage: GameObject
    {
        public LerpHandler_Float lerper;

        string StringToDraw;

        float Delay;
        bool IsExiting;

        public StakesMessage(string StringForText, float YPos, int Index)
        {
            IsExiting = false;
            StringToDraw = StringForText;
            // For example, index 3 waits 0.6 s before its lerp begins, which staggers the
            // entrance.
            Delay = (float)Index;
            Delay *= .2f;
            lerper = new LerpHandler_Float();
            vLocation = new Vector2(512, YPos);
            // The offset lerps between 1024 and 0 over 3 seconds and is added to x when the text
            // is drawn.
            lerper.SetLerp(true, 0f, 1024, 3f);
            scale = 4;
        }


        public void UpdateStakesMessage(float DeltaTime)
        {
            // The lerp does not advance on frames spent counting down. The delay can drop below
            // zero by up to one frame's time, which simply ends the wait.
            if(Delay>0)
            {
                Delay -= DeltaTime;
            }
            else
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }
            
        }

        public void Deactivate(int Index)
        {
            if(IsExiting ==false)
            {
                // A message that has finished entering (offset 0) gets a new staggered delay so
                // the exits are staggered too. A message still sliding in keeps whatever delay it
                // has left.
                if(lerper.Value == 0)
                {
                    Delay = (float)Index;
                    Delay *= .2f;
                }
               
                IsExiting = true;
                // Retargets the offset to -1024 so the text leaves to the left. StakesTextManager
                // counts a message as gone once its offset is -1000 or lower.
                lerper.SetLerp(false, -1024, 0, 3f);
            }
        }

        public void DrawStaksText(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            TextFunctions.DrawJustifiedText(StringToDraw, scale, vLocation + new Vector2(lerper.Value, 0), GetColour(), fAlpha, GameFont, pointspritebatch, true, true);
           

        }
    }




    /// <summary>
    /// Builds and sequences the stakes lines. A large heading sits at y 600. With a bonus freeze
    /// stake it is followed by three lines at y 660, 700 and 740; without one, by two lines at y
    /// 680 and 730, and the last slot stays null. A separate line at y 400 reports dice wins
    /// blocked by frozen dice.
    /// </summary>
    class StakesTextManager
    {
        
        StakesMessage[] stakesmessages;
        StakesMessage BlockedForFrozenTextLerper;


        bool StartCheckingForCompletion;
       public bool IsComplete;
        bool BlockMessageActive;
        public StakesTextManager()
        {
            IsComplete = false;
            stakesmessages = new StakesMessage[4];
            stakesmessages[0] = new StakesMessage(TransitionalText.Stakes, 600, 0);
            stakesmessages[0].scale = 8f;
            if (PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0)
            {
                 stakesmessages[1] = new StakesMessage(TransitionalText.OpponentStakes + PVP_GameManager.OponentVulnerableDice + TransitionalText.OpponentStakes2, 660, 1);
                 stakesmessages[2] = new StakesMessage(PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + TransitionalText.BonusFreeze, 700, 2);
                 stakesmessages[3] = new StakesMessage(TransitionalText.PlayerStakes1 + PVP_GameManager.PlayerVulnerableDice + TransitionalText.PlayerStakes2, 740, 3);
            }
            else
            {
                 stakesmessages[1] = new StakesMessage(TransitionalText.OpponentStakes + PVP_GameManager.OponentVulnerableDice + TransitionalText.OpponentStakes2, 680, 1);
                 stakesmessages[2] = new StakesMessage(TransitionalText.PlayerStakes1 + PVP_GameManager.PlayerVulnerableDice + TransitionalText.PlayerStakes2, 730, 2);
                
            }

            // When the opponent has no vulnerable dice, the count message is replaced by the
            // all-blocked text. Index 0 gives this line no entry delay.
            if(PVP_GameManager.PVP_OponentManager_DiceWinBlockedDueToFrozenDice > 0)
            {
                BlockMessageActive = true;
                 BlockedForFrozenTextLerper = new StakesMessage( PVP_GameManager.PVP_OponentManager_DiceWinBlockedDueToFrozenDice     +  TransitionalText.NewFreezesBlocked ,    400, 0);
                if(PVP_GameManager.OponentVulnerableDice ==0)
                {
                    BlockedForFrozenTextLerper = new StakesMessage( TransitionalText.NewFreezesAllBlocked, 400, 0);
                }
            }
          
        }

        public void UpdateStakesMessages(float DeltaTime)
        {
            // After deactivation, completion is recomputed every frame. It starts as true and is
            // cleared if any non-null message's offset is still above -1000. The blocked-dice line
            // is not part of this check.
            if(StartCheckingForCompletion)
            {
                IsComplete = true;

            }

            for (int i = 0; i < stakesmessages.Length; i++)
            {
                // Null slots, such as slot 3 when there is no bonus stake, are skipped in update,
                // deactivate and draw.
                if (stakesmessages[i] != null)
                {
                    stakesmessages[i].UpdateStakesMessage(DeltaTime);
                    if (StartCheckingForCompletion)
                    {
                        if (stakesmessages[i].lerper.Value > -1000)
                        {
                            IsComplete = false;
                        }
                    }
                }
            }

            if(BlockMessageActive)
            {
                BlockedForFrozenTextLerper.UpdateStakesMessage(DeltaTime);
            }
        }
        public void DeacticateStakesMessage()
        {
            StartCheckingForCompletion = true;
            for (int i = 0; i < stakesmessages.Length; i++)
            {
                if (stakesmessages[i] != null)
                {
                    // Passing the slot index staggers the exits by 0.2 s per line.
                    stakesmessages[i].Deactivate(i);
                }
            }

            if (BlockMessageActive)
            {
                BlockedForFrozenTextLerper.Deactivate(0);
            }
        }

        public void DrawStakesMessage(SpriteFont GameFont, SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < stakesmessages.Length; i++)
            {
                if (stakesmessages[i] != null)
                {
                    stakesmessages[i].DrawStaksText(pointspritebatch, GameFont);
                }
            }

            if(BlockMessageActive)
            {
                BlockedForFrozenTextLerper.DrawStaksText(pointspritebatch, GameFont);
            }
        }
    }
    /// <summary>
    /// Trophy dice display for one side. Index 0 is the player at x 256 with the player's trophy
    /// count; any other index is the opponent at x 768 with the opponent's count. Each count is
    /// lerped over 0.8 s.
    /// </summary>
    class TrophyDiceLerper : GameObject
    {

        bool PlayerDice;
        NumberLerp numlerper;

        Lerp_OffsetManager[] lerper;

        int Activelerps;

        public TrophyDiceLerper(int Index)
        {
            numlerper = new NumberLerp();

            if(Index == 0)
            {
                PlayerDice = true;
                 vLocation = new Vector2(256, 400);
                numlerper.SetBasicNumberAndTarget( Player.TrophyDiceCount, 0.8f);
            }
            else
            {
                PlayerDice = false;
                 vLocation = new Vector2(768, 400);
                numlerper.SetBasicNumberAndTarget( PVP_GameManager.OpponentDataDice.TrophyDice, 0.8f);
            }


            
        }

        void setuplerper(int NumberOfDiceToMove)
        {
            float Horizontal = 1f;
            // Player dice move up and to the left (-100, -400), and opponent dice move up and to
            // the right (100, -400).
            if(PlayerDice)
            {
                Horizontal = -1;
            }
            lerper = new Lerp_OffsetManager[NumberOfDiceToMove];
            for (int i = 0; i < lerper.Length; i++)
            {
                lerper[i].SetUpCustomLerp( Vector2.Zero, new Vector2(100*Horizontal, -400));
            }

            
        }

        public void UpdateDiceLerper(float DeltaTime)
        {
            for (int i = 0; i < lerper.Length; i++)
            {
                // Only the first Activelerps entries advance; the rest keep their current
                // position.
                if(i <Activelerps)
                {
                    lerper[i].UpdateLerp( DeltaTime);
                }
                
            }
        }


        public void DrawDiceLerper(SpriteBatch pointspritebatch)
        {
            
        }

    }




    class TrophyDiceViewManger
    {

        /// <summary>
        /// Slot 0 holds the player's dice and slot 1 the opponent's.
        /// </summary>
        TrophyDiceLerper[] dicelerper;

        public TrophyDiceViewManger()
        {
            dicelerper = new TrophyDiceLerper[2];
            for (int i = 0; i < dicelerper.Length; i++)
            {
                dicelerper[i] = new TrophyDiceLerper(i);
            }
        }

        public void Updatetrophydiceviewer()
        {

        }

        public void DrawTrophyDiceViewer()
        {

        }

    }




}
