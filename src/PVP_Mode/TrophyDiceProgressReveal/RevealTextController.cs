/*
 * Drives the text pages of the dice reveal as a state machine over TextStaus: old results,
 * optionally new freezes, hours since the last battle, defrost, lost dice, and then an empty end
 * state. Each page slides in on a fresh lerper. A tap after the slide has settled moves to the
 * next page: the first tap finishes any running number count, and a later tap starts
 * TransitionOff, which fades both lines and moves the status on. When the fade reaches zero,
 * SetUpNewMessage builds the next page, and UpdateRevealTextController raises out flags so the
 * caller can start the matching grid animation. On the new freezes page, a buy page takes over
 * input until it closes. The return value turns true once the end state is reached and no fade is
 * running.
 */
using System;
using Microsoft.Xna.Framework; //required for xna framework
using Microsoft.Xna.Framework.Graphics; //required for xna framework
using PrilaTro;
using Ionic.Zlib;
using System.Xml.Serialization;

namespace PrilaTro.PVP_Mode.TrophyDiceProgressReveal
{
    class RevealTextController
    {
        /// <summary>
        /// While true, taps go to the buy page instead of the page-advance check.
        /// </summary>
        private bool BuyMoreFrozenDiceActive;
        RevealManager_BuyMoreFrozenManager buymoredicemanager;

        /// <summary>
        /// The two lines' text as first set up for each page, passed as the last argument when the
        /// lines are drawn.
        /// </summary>
        private string S1ToMeasure;
        private string S2ToMeasure;

        /// <summary>
        /// True on the defrost and lost dice pages, where a NumberLerp counts the shown number
        /// instead of showing fixed text.
        /// </summary>
        private bool UsingNumLerp;
        /// <summary>
        /// Delay, in seconds, before the number count starts moving; set to 0.5 on each counting
        /// page.
        /// </summary>
        private float floatBumLerpPause;
        private LerpHandler_Float lerper;

        private TextObject line1;
        private TextObject line2;

        private Vector2 Offset;

        private TextStaus textstatus;
        /// <summary>
        /// True from TransitionOff until the next page is built; it blocks taps and stops the lines
        /// from being rebuilt during the fade.
        /// </summary>
        private bool WaitingForNewText;

        private NumberLerp numlerper;

        /// <summary>
        /// Chooses the layout for the number count: split defrost text when true, lost dice text
        /// otherwise.
        /// </summary>
        private bool DrawingDefrost;

        /// <summary>
        /// Reset to zero each update and replaced by the buy page's offset while that page is open.
        /// </summary>
        public Vector2 PageOffset;

        public RevealTextController(int _OriginalFrozenDice,
                                    int _OriginalTrophyDice,
                                    int _NewFrozenDice,
                                    int _NewTrophyDice,
                                    int HoursSinceLastBattle)
        {
            BuyMoreFrozenDiceActive = false;

            textstatus = TextStaus.DisplayOldResults;

            line1 = new TextObject(" ",0f);
            // Both lines start inactive, so nothing shows until SetUpNewMessage replaces them for
            // the first page.
            line1.bActive = false;

            line2 = new TextObject(" ", 0f);
            line2.bActive = false;

            SetUpNewMessage(    _OriginalFrozenDice,
                                _OriginalTrophyDice,
                                _NewFrozenDice,
                                _NewTrophyDice,
                                HoursSinceLastBattle);

            // Set after the first page has been built, so the first frame uses a fixed 768 pixel
            // vertical offset; the next update takes it from the lerper.
            Offset = new Vector2(0f, 768f);

            WaitingForNewText = false;
        }
        private static float HEadingScale = 6f;
        private static float BodyScale = 3f;
        public void AddFrozenDiceFromPurchase(int NewLyFrozenDice)
        {
            // Shows the current frozen total plus the gain since
            // PlayerOldFrozenDiceForFreezingScreen; for example, 15 frozen against an old 10 reads
            // as 15 + 5. The same text is built for the DisplayNewFreezes page.
            line1 = new TextObject(TransitionalText.NewFreezes + SignInController.PlayerDiceData.FrozenDice + " + " +
                         (SignInController.PlayerDiceData.FrozenDice - PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen), HEadingScale);

            line2 = new TextObject(TransitionalText.NewFreezes2, BodyScale);
        }
        private void SetUpNewMessage(   int _OriginalFrozenDice,
                                        int _OriginalTrophyDice,
                                        int _NewFrozenDice,
                                        int _NewTrophyDice,
                                        int HoursSinceLastBattle)
        {
            // A new lerper for every page, so each page slides in again, and the tap check waits
            // until its value is near zero.
            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, 768f, 2);

            UsingNumLerp = false;

            switch (textstatus)
            {
                case TextStaus.DisplayOldResults:

                    if (PVP_GameManager.ShowUpdatedFreezingMode)
                    {

                        // Change in trophy dice since the last battle began; for example, 12 now
                        // against 9 at the start gives 3 on the win text, and -3 gives 3 on the
                        // loss text.
                        int IncreasedBattlesNotFreeze = Player.TrophyDiceCount - PVP_GameManager.PlayerTrophyDiceAtStartOfLastBattle;

                        // Zero takes the "nothing changed" text; the two signed cases each put the
                        // change as a positive number.
                        if (IncreasedBattlesNotFreeze != 0)
                        {
                            if (IncreasedBattlesNotFreeze > 0)
                            {
                                line2 = new TextObject(TransitionalText.DiceReveal_AfterBattleWon + IncreasedBattlesNotFreeze, HEadingScale);
                            }
                            else if (IncreasedBattlesNotFreeze < 0)
                            {
                                line2 = new TextObject(TransitionalText.DiceReveal_AfterBattleLost + -IncreasedBattlesNotFreeze, HEadingScale);
                            }
                        }
                        else
                        {
                            line2 = new TextObject(TransitionalText.DiceReveal_AfterBattleNothing, HEadingScale);
                        }
                       
                        line1 = new TextObject(TransitionalText.DiceReveal_AfterBattleTotalCount

                            + _OriginalTrophyDice,
                        BodyScale);


                    }
                    else
                    {
                        line1 = new TextObject(TransitionalText.DiceReveal_FrozenLastBattleHeading, HEadingScale);

                        line2 = new TextObject(TransitionalText.DiceReveal_TotalTrophyDice + _OriginalTrophyDice +
                                                                            TransitionalText.DiceReveal_FrozenDice + _OriginalFrozenDice,
                                               BodyScale);
                    }
                    break;
                case TextStaus.DisplayTimeSinceBattle:

                    line1 = new TextObject(TransitionalText.DiceReveal_HoursSinceBattle + HoursSinceLastBattle, HEadingScale);

                    line2 =
                        new TextObject(TransitionalText.DiceReveal_DefrostRate1 +

                       GameBalancing_PVPDiceVallidator.GetDefrostRate(_OriginalTrophyDice, _OriginalFrozenDice)
                        + TransitionalText.DiceReveal_DefrostRate2 + GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle +
                                TransitionalText.DiceReveal_DefrostRate3, BodyScale);

                    break;
                case TextStaus.DisplayDesfrost:

                    DrawingDefrost = true;

                    UsingNumLerp = true;
                    numlerper = new NumberLerp();
                    floatBumLerpPause = 0.5f;
                    // Counts from the original frozen count toward the new one, after a
                    // half-second pause.
                    numlerper.SetBasicNumberAndTarget(_OriginalFrozenDice, 0.5f);
                    numlerper.SetNewValue(_NewFrozenDice);

                   
                    break;
                case TextStaus.DisplayLostDce:

                    DrawingDefrost = false;

                    UsingNumLerp = true;
                    numlerper = new NumberLerp();
                    floatBumLerpPause = 0.5f;
                    numlerper.SetBasicNumberAndTarget(0, 0.5f);
                    // Counts up from 0 to the number of trophy dice lost, which is the original
                    // count minus the new one.
                    numlerper.SetNewValue(_OriginalTrophyDice - _NewTrophyDice);


                   
                    break;

                case TextStaus.DisplayNewFreezes:

                    line1 = new TextObject(TransitionalText.NewFreezes + SignInController.PlayerDiceData.FrozenDice + " + " + 
                        (SignInController.PlayerDiceData.FrozenDice - PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen), HEadingScale);

                    line2 = new TextObject(TransitionalText.NewFreezes2, BodyScale);
                    break;
            }

            WaitingForNewText = false;

            // Both lines are placed at the same centre x and 50 pixels apart on every page,
            // whatever text they hold.
            line1.vLocation = new Vector2(512f, 600f);
            line2.vLocation = new Vector2(512f, 650f);

            Offset = new Vector2(0f, lerper.Value);

            // A zero time step only fills in the number text for the counting pages, so those
            // lines exist before the first draw.
            UpdateUpString(0f, _OriginalTrophyDice,
                                        _OriginalFrozenDice,
                                        _NewFrozenDice);

            // Taken after UpdateUpString, so on counting pages these hold the text for the
            // starting number.
            S1ToMeasure = line1.TextString;
            S2ToMeasure = line2.TextString;
        }
        private void UpdateUpString(float DeltaTime, 
                                        int _OriginalTrophyDice,
                                        int _OriginalFrozenDice,
                                        int _NewFrozenDice)
        {
            // Skipped during a fade, because building new lines would replace the objects whose
            // alpha TransitionOff is fading.
            if (UsingNumLerp && !WaitingForNewText)
            {
                if (floatBumLerpPause > 0)
                {
                    floatBumLerpPause -= DeltaTime;
                }
                else
                {
                    numlerper.UpdateNumberLerp(DeltaTime);
                }

                if (textstatus == TextStaus.DisplayDesfrost)
                {
                    int Value = (int)numlerper.CurrentTransitioningValue;

                    // The shown number, then the original trophy count minus that number, placed
                    // around the two header strings.
                    line1 = new TextObject(string.Empty + Value + TransitionalText.DiceReveal_FrozenRevealHeader +
                     (_OriginalTrophyDice - ((int)numlerper.CurrentTransitioningValue)) + TransitionalText.DiceReveal_FrozenRevealHeader2, HEadingScale);

                    int DefrostedNumber = _OriginalFrozenDice - _NewFrozenDice;

                    // Caps the defrosted count at the original; for example, 10 original with a
                    // new count of -2 would give 12 and is held to 10.
                    if (DefrostedNumber > _OriginalFrozenDice)
                    {
                        DefrostedNumber = _OriginalFrozenDice;
                    }

                    line2 = new TextObject(string.Empty + DefrostedNumber + TransitionalText.DiceReveal_FrozenRevealHeader3, BodyScale);
                }
                else if (textstatus == TextStaus.DisplayLostDce)
                {
                    int Value = (int)numlerper.CurrentTransitioningValue;

                    line1 = new TextObject(string.Empty + Value + TransitionalText.DiceReveal_FrozenDice_OpenDice,
                     HEadingScale);

                    line2 = new TextObject(" ", BodyScale);
                }

                line1.vLocation = new Vector2(512f, 600f);
                line2.vLocation = new Vector2(512f, 650f);
            }
        }
        public bool UpdateRevealTextController(float DeltaTime,
                                               Vector2[]  MultiTouchTapArray,
                                               int _OriginalFrozenDice,
                                               int _OriginalTrophyDice,
                                               int _NewFrozenDice,
                                               int _NewTrophyDice,
                                               int HoursSinceLastGame,
                                               out bool StartDefrost,
                                               out bool StartToThrowAwayDice,
                                               Player localplayer,
                                               out bool  StartFreeze,
                                               SpriteFont GameFont,
                                               Vector2[] multiTouchTouchLocations,
                                               DiceGrid dicegrid,
                                               RevealTextController textcontroller)
        {
            bool FinalDisplayNothingWaitForEnd = false;

            StartDefrost = false;
            StartToThrowAwayDice = false;
            StartFreeze = false;

            // The lerper is advanced before the offset is read, so drawing uses this frame's
            // value.
            lerper.UpdateLerpHandler(DeltaTime);

            Offset = new Vector2(0f, lerper.Value);

            PageOffset = Vector2.Zero;

            bool Confirmed = false;

            if (BuyMoreFrozenDiceActive)
            {
                // While the buy page is open it takes the taps; it returns whether to close and
                // sets Confirmed through the out parameter.
                bool CloseDownThrogutPage =  buymoredicemanager.UpdateMoreDiceManager(MultiTouchTapArray, DeltaTime, localplayer,
                    GameFont,multiTouchTouchLocations,
                    out Confirmed,
                    dicegrid,
                    textcontroller);

                PageOffset = buymoredicemanager.OffsetForBuyPage;

                if (CloseDownThrogutPage)
                {
                    TransitionOff();
                    BuyMoreFrozenDiceActive = false;
                }

                if (Confirmed)
                {
                    // On confirm, the page is rebuilt from the game manager's current new frozen
                    // count instead of the value passed in.
                    SetUpNewMessage(_OriginalFrozenDice, _OriginalTrophyDice, PVP_GameManager.PlayerNewFrozenDice, _NewTrophyDice, HoursSinceLastGame);

                }
            }
            else if (System.Math.Abs(lerper.Value) < 5f && !WaitingForNewText && MultiTouchTapArray[0].X > 0f
                && !BuyMoreFrozenDiceActive)
            {
                bool FinishedLerper = true;

                if (UsingNumLerp)
                {
                    // The first tap while the number is still counting jumps it to its target and
                    // skips the transition; the next tap then advances.
                    if (numlerper.CurrentTargetValue_DoNotDraw != numlerper.CurrentTransitioningValue)
                    {
                        FinishedLerper = false;
                        numlerper.CurrentTransitioningValue = numlerper.CurrentTargetValue_DoNotDraw;

                    }
                }
                if (FinishedLerper)
                {
                    TransitionOff();
                }
            }

            line1.UpdateColours(DeltaTime);
            line2.UpdateColours(DeltaTime);

            if (WaitingForNewText)
            {
                if (line1.fAlpha == 0f)
                {
                    SetUpNewMessage(_OriginalFrozenDice, _OriginalTrophyDice, _NewFrozenDice, _NewTrophyDice, HoursSinceLastGame);

                    // Checked after SetUpNewMessage, so the flags follow the page that has just
                    // been entered.
                    if (textstatus == TextStaus.DisplayDesfrost)
                    {
                        StartDefrost = true;
                    }

                    if (textstatus == TextStaus.DisplayLostDce)
                    {
                        StartToThrowAwayDice = true;
                    }

                    if (textstatus == TextStaus.DisplayNewFreezes)
                    {
                        // A new buy manager is created each time the new freezes page is entered,
                        // along with the freeze flag.
                        buymoredicemanager = new RevealManager_BuyMoreFrozenManager( localplayer);

                        BuyMoreFrozenDiceActive = true;
                    }
                    if (textstatus == TextStaus.DisplayNewFreezes)
                    {
                        StartFreeze = true;
                    }
                }
            }

            // Runs after any page change, so a new counting page starts its count on the same
            // frame.
            UpdateUpString(DeltaTime, _OriginalTrophyDice,
                                       _OriginalFrozenDice,
                                        _NewFrozenDice);

            // The end is reported only once the last fade has finished and the end state has been
            // set up.
            if (textstatus == TextStaus.FinalDisplayNothing_WaitForEnd && !WaitingForNewText)
            {

                FinalDisplayNothingWaitForEnd = true;
            }

            return FinalDisplayNothingWaitForEnd;
        }
        private void TransitionOff()
        {
            WaitingForNewText = true;
            line2.SetAlpha(true, .1f, 1f, 0f);
            line1.SetAlpha(true, .1f, 1f, 0f);
            

            // The page order is old results, then new freezes when ShowUpdatedFreezingMode is set,
            // then hours since the last battle, defrost, lost dice, and the end state. The end
            // state has no next page.
            if (textstatus == TextStaus.DisplayOldResults)
            {
                if (PVP_GameManager.ShowUpdatedFreezingMode)
                {
                    textstatus = TextStaus.DisplayNewFreezes;
                }
                else
                {
                    textstatus = TextStaus.DisplayTimeSinceBattle;
                }
            }
            else if (textstatus == TextStaus.DisplayNewFreezes)
            {
                textstatus = TextStaus.DisplayTimeSinceBattle;
            }
            else if (textstatus == TextStaus.DisplayTimeSinceBattle)
            {
                textstatus = TextStaus.DisplayDesfrost;
            }
            else if (textstatus == TextStaus.DisplayDesfrost)
            {
                textstatus = TextStaus.DisplayLostDce;
            }
            else if (textstatus == TextStaus.DisplayLostDce)
            {
                textstatus = TextStaus.FinalDisplayNothing_WaitForEnd;
            }
        }
        public void DrawRevealTextController(   SpriteBatch pointspritebatch, Texture2D SpriteSheet,
                                                SpriteFont GameFont,int _OriginalTrophyDice, 
                                                Vector2 LerpOffOffset, Texture2D HUDSheet,
                                                Player localplayer)
        {
            // Nothing is drawn in the end state, except while its fade-out is still running.
            if (textstatus == TextStaus.FinalDisplayNothing_WaitForEnd && !WaitingForNewText)
            {
                return;
            }

            if (line1.bActive)
            {
                if (UsingNumLerp)
                {
                    if (DrawingDefrost)
                    {
                        float offsetA = 0f;
                        float offsetB = 0f;

                        // Wider gaps are used for 3- and 4-digit numbers: more than 999 moves the
                        // outer pieces 100 pixels apart, and more than 99 moves them 30.
                        if ((int)numlerper.CurrentTransitioningValue > 999 || 
                                (int)numlerper.CurrentTransitioningValue > 999 || _OriginalTrophyDice > 999)
                        {
                            offsetA = -100f;
                            offsetB = 100f;
                        }
                        else if ((int)numlerper.CurrentTransitioningValue > 99 || (int)numlerper.CurrentTransitioningValue > 99
                            || _OriginalTrophyDice > 99)
                        {
                            offsetA = -30f;
                            offsetB = 30f;
                        } 




                        int Test1 = (int)numlerper.CurrentTransitioningValue;

                        // Shown as no lower than zero; the second figure is computed from this
                        // clamped value.
                        if (Test1 < 0)
                        {
                            Test1 = 0;
                        }

                        TextFunctions.DrawJustifiedText(string.Empty + Test1, line1.scale, new Vector2(220f + offsetA, 600f)

                                                          + Offset + PageOffset,
                                                        Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText( TransitionalText.DiceReveal_FrozenRevealHeader, line1.scale,    new Vector2(370f, 600f) 
                                                        + Offset + PageOffset,
                                                       Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(string.Empty + (_OriginalTrophyDice - Test1), line1.scale,
                            new Vector2(510f, 600f) + Offset + PageOffset,
                                                      Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenRevealHeader2, line1.scale,    new Vector2(680f + offsetB, 600f) 
                                                      + Offset + PageOffset,
                                                       Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                    }
                    else if(SignInController.PlayerDiceData.TrophyDice > SignInController.PlayerDiceData.PrivateDice)
                    {
                            float offset = 0f;

                            // Shifts the number left by 80 for 4 digits or 40 for 3 digits, so it
                            // keeps clear of the text beside it.
                            if ((int)numlerper.CurrentTransitioningValue > 999)
                            {
                                offset = -80f;
                            }
                            else if ((int)numlerper.CurrentTransitioningValue > 99)
                            {
                                offset = -40f;
                            }

                            TextFunctions.DrawJustifiedText(string.Empty +

                            -((int)numlerper.CurrentTransitioningValue), line1.scale, LerpOffOffset + new Vector2(360f + offset, 600f)

                                                          + Offset + PageOffset,
                                                        Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers, line1.scale, LerpOffOffset + new Vector2(560f, 600f) 
                                                        + Offset + PageOffset,
                                                           Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers2, 3f, LerpOffOffset + new Vector2(560f, 640f) 
                                                        + Offset + PageOffset,
                                                          Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers3, 3f, LerpOffOffset + new Vector2(560f, 670f) 
                                                        + Offset + PageOffset,
                                                          Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                      
                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText(string.Empty + ((int)numlerper.CurrentTransitioningValue), line1.scale, LerpOffOffset + new Vector2(270f, 600f)

                                                          + Offset + PageOffset,
                                                        Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_OpenDice, line1.scale, LerpOffOffset +    new Vector2(560f, 600f)
                                                      + Offset + PageOffset,
                                                       Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                    }
                }
                else
                {
                    TextFunctions.DrawJustifiedText(line1.TextString, 
                        line1.scale,

                      LerpOffOffset + line1.vLocation + Offset + PageOffset,
                    Color.White, line1.fAlpha,GameFont,pointspritebatch,true, true,S1ToMeasure);
                }
            }

            if (line2.bActive)
            {
                TextFunctions.DrawJustifiedText(line2.TextString, line2.scale, 

                    LerpOffOffset + line2.vLocation + Offset + PageOffset,
                    Color.White, line2.fAlpha, GameFont, pointspritebatch,true,true, S2ToMeasure);
            }

            // The buy page is drawn last, on top of the reveal text.
            if (BuyMoreFrozenDiceActive)
            {
                buymoredicemanager.DrawMoreDiceManager(SpriteSheet, GameFont, pointspritebatch, HUDSheet, localplayer);
            }
        }
    }
    /// <summary>
    /// A line of reveal text, built with its scale and already active; fading and position come
    /// from GameObject.
    /// </summary>
    class TextObject : GameObject
    {
        public string TextString;
        public TextObject(string _TextString, float Scale)
        {
            TextString = _TextString;
            this.scale = Scale;
            bActive = true;
        }
    }
}
