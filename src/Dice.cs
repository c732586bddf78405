/*
 * Models one on-screen die. It draws a roll result and picks a tint from the die's type. While
 * rolling it animates a trail of random faces under a colour-cycling question mark, and it stops
 * when a tap lands on it or when ReadyToBeStoppedByAI is set. The constructor calls SetUpRoll
 * before choosing the stopped face, so the result is known before the die is first drawn;
 * UpdateDice and DrawDice then run each frame. Static state is shared by every die: ReRollOffset,
 * driven by BeginLerp and UpdateReRollLerp, slides all dice together, and DiceHighlight is one
 * pulsing sprite reused by all of them. Static predicates sort DiceType values into families
 * (element, poison, health, multiplier, whole-party), which SetUpRoll, DrawDice and the stop-sound
 * choice depend on.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// A die is a GameObject whose own DrawRect holds the stopped face. While rolling it draws
    /// three trailing frames, DrawRect0 to DrawRect2, instead. This class reads vLocation but never
    /// assigns it, and every draw adds the caller's HUD offset and the shared ReRollOffset to that
    /// position.
    /// </summary>
    class Dice : GameObject
    {
        /// <summary>
        /// Set once in the constructor from IsThisAWholePartyEffectDice. When true, DrawDice lays
        /// MultiPlierOverlayrect over a stopped die, unless its type is EmptySlot, Locked or None.
        /// </summary>
        bool HitsMultipleAtOnce = false;
        /// <summary>
        /// When true, DrawDice draws the shared highlight 1.2 times larger than the other
        /// highlights, both while the die rolls and after it stops, so gamepad focus stays visible
        /// in either state.
        /// </summary>
        public bool HotSelectedForGamePadMode = false;

        /// <summary>
        /// Suppresses the dice name that DrawDice writes under a stopped die in the menu, and with
        /// it the padlock drawn over a Locked die; in-play numbers are unaffected.
        /// </summary>
        public bool NoText = false;
        /// <summary>
        /// When true, CheckDiceTaps ignores every tap and returns false, so a rolling die can then
        /// be stopped only through ReadyToBeStoppedByAI in UpdateDice.
        /// </summary>
        public bool BlockTaps = false;

        /// <summary>
        /// Set by UpdateCaptureDiceRollStopped and cleared by the constructor. While it is true,
        /// DrawDice writes nothing under a stopped die: no roll number, no bonus label, and no menu
        /// name.
        /// </summary>
        public bool DrawpoiintsWithScale = false;
        /// <summary>
        /// Grows from 0 toward 4 in UpdateCaptureDiceRollStopped once the die has stopped; the
        /// constructor resets it to 0 for each new die.
        /// </summary>
        float capturepointscale = 0;

        /// <summary>
        /// Public flag that the constructor clears; nothing in this class reads or sets it after
        /// that.
        /// </summary>
        public bool AlreadyAssignedToActiveDiceList = false;

        #region Variables

        /// <summary>
        /// Fixed by the constructor. It decides the roll range and tint in SetUpRoll, whether the
        /// die starts rolling, which overlays and text DrawDice adds, whether taps are ignored, and
        /// which stop sound plays.
        /// </summary>
        public DiceType dicetype;
        /// <summary>
        /// Element passed to the constructor. It picks the overlay frame in
        /// GetElementalOverlayRectangle and gates the overlay in DrawDice, independently of whether
        /// dicetype itself names an element.
        /// </summary>
        public Element_Or_AttackType elementForDice;
        /// <summary>
        /// Sprite-sheet source rectangle and draw origin of the elemental overlay, chosen at random
        /// in GetElementalOverlayRectangle; for elements other than Forest, Fire and Water they
        /// keep their zero defaults.
        /// </summary>
        Rectangle ElementalOverlayRectangle;
        Vector2 ElementalDrawOrigin;

        /// <summary>
        /// Source rectangle of the whole-party overlay. Its origin on the next line is half its
        /// size, 42 / 2 = 21 by 41 / 2 = 20.5, so the overlay is centred where the die is centred.
        /// </summary>
        Rectangle MultiPlierOverlayrect = new Rectangle(864, 174, 42, 41);
        Vector2 MultiplierOverlayOrigin = new Vector2(21, 20.5f);

        /// <summary>
        /// Bonus label written by SetDiceBonusColours (Double, Triple or Quadruple). While it is
        /// anything but None, DrawDice shows the matching label under a stopped die instead of
        /// RollResult.
        /// </summary>
        public DicePointsType dicepointstype;

        /// <summary>
        /// The face value. SetUpRoll draws it before the die appears, the constructor uses it to
        /// pick the stopped face, DrawDice prints it, and PlayDicveStopSoundSFX tests it for the 1
        /// and 6 sounds.
        /// </summary>
        public int RollResult;
        /// <summary>
        /// These fields are not assigned in this class; inside SetUpRoll, parameters of the same
        /// names hide them.
        /// </summary>
        public int MaxValue;
        public int MinValue;
        /// <summary>
        /// True while the die tumbles. The constructor sets it, CheckDiceTaps clears it on a hit,
        /// and UpdateDice clears it when it consumes ReadyToBeStoppedByAI. CheckDiceTaps also reads
        /// the neighbours' flags to decide how far to widen the tap area.
        /// </summary>
        public bool rolling;
        /// <summary>
        /// Effect kind, set at the end of SetUpRoll: Attack by default, Poison for the poison
        /// family and Heal for the health family.
        /// </summary>
        public DicePointsType PointsType;


        /// <summary>
        /// SetUpRoll sets this true for types listed by IsThisAMultiplierDice and never sets it
        /// back to false.
        /// </summary>
        public bool IsMultiplier = false;
        #endregion

        #region dicemanipulation
        /// <summary>
        /// Sprite-sheet cells (column, row) of the three trailing frames drawn while rolling. Index
        /// 0 is the newest. Each step in UpdateDice shifts 0 to 1 and 1 to 2, then draws a new 0
        /// that avoids the cells of the two older frames.
        /// </summary>
        Vector2 RectGrid0, RectGrid1, RectGrid2;
        /// <summary>
        /// Source rectangles for those cells. GetRandomDrawRectangle builds each one as 30 by 33
        /// pixels.
        /// </summary>
        Rectangle DrawRect0, DrawRect1, DrawRect2;
        /// <summary>
        /// Timer0 accumulates frame time while the die rolls and advances the trail once every
        /// DefaultRollFadeTime seconds.
        /// </summary>
        float Timer0 = 0, Timer1 = 0, Timer3 = 0;
        /// <summary>
        /// Source rectangle of the padlock. It is drawn over a Locked die in the menu and, at half
        /// scale, over a die that is locked to a character.
        /// </summary>
        public static Rectangle PadlockRect = new Rectangle(729, 117, 18, 18);
        /// <summary>
        /// Small random pixel jitter for each trailing frame, set by SetOffset. The offsets shift
        /// along with the frames, so each frame keeps its own jitter as it ages.
        /// </summary>
        Vector2 Offset0;
        Vector2 Offset1;
        Vector2 Offset2;
        /// <summary>
        /// One highlight sprite shared by every die. Each constructor resets its rectangle and
        /// origin, UpdateHighlight cycles its colour, and DrawDice draws it at 1.1 times the die's
        /// scale, with its red channel scaling the alpha.
        /// </summary>
        public static GameObject DiceHighlight = new GameObject();
        /// <summary>
        /// When true and dice customization is enabled, DrawDice draws the shared highlight beneath
        /// a stopped die and again over it in the flashing select colour.
        /// </summary>
        public bool DiceSelectedForSwap;
        /// <summary>
        /// Overlay drawn on top of a rolling die. UpdateDice copies the die's position into it each
        /// frame and keeps moving its colour toward new random bright targets.
        /// </summary>
        GameObject QuestionMark;
        /// <summary>
        /// Seconds between trail steps. At 0.1 the tumbling face changes ten times per second.
        /// </summary>
        static float DefaultRollFadeTime = 0.1f;
        /// <summary>
        /// Grid cell of the stopped face, filled in by the constructor through the out parameter of
        /// GetRandomDrawRectangle.
        /// </summary>
        Vector2 ThisDiceGrid;

        /// <summary>
        /// Where BeginLerp(true) sends the shared slide: 200 units below every die's normal place.
        /// </summary>
        public static Vector2 RollOffsetOffscreenTarget = new Vector2(0, 200);
        /// <summary>
        /// Current slide offset, added to every die's draw position. DrawDice prints roll numbers
        /// only once it equals TargetReRollOffset.
        /// </summary>
        public static Vector2 ReRollOffset = Vector2.Zero;
        public static Vector2 TargetReRollOffset = Vector2.Zero;

        /// <summary>
        /// Progress of the current slide. BeginLerp resets it to 0, and UpdateReRollLerp treats 0
        /// as a freshly begun slide that must be stepped at least once.
        /// </summary>
        static float OffsetLerpTimer;
        public static bool ReRollLerpOffSceenComplete = false;

        /// <summary>
        /// Request to stop a rolling die without a tap. UpdateDice honours it only while the
        /// player-tap window is closed, and clears it so it takes effect once.
        /// </summary>
        public bool ReadyToBeStoppedByAI = false;

        #endregion


        #region constructors

        /// <summary>
        /// Builds a die ready to show: it sets the family flag, seeds the three trailing frames and
        /// their jitter, rolls the result, picks the matching stopped face, and prepares the
        /// question mark. SetUpRoll must run before the stopped face is chosen, because that face's
        /// column comes from RollResult. The caller's minvalue and highvallue reach only the types
        /// that keep the caller's range in SetUpRoll.
        /// </summary>
        public Dice(Random Rnd, int minvalue, int highvallue, DiceType dtype, Element_Or_AttackType elementforthisdice)
        {

            // The whole-party flag depends only on the type passed in, not on the element.
            HitsMultipleAtOnce = IsThisAWholePartyEffectDice(dtype);
            if (HitsMultipleAtOnce)
            {
                MultiPlierOverlayrect = new Rectangle(864, 174, 42, 41);
                MultiplierOverlayOrigin = new Vector2(21, 20.5f);
            }


            // Tap blocking, the scaled-points flag and the capture scale are reset so that every
            // new die starts tappable, with its normal text under it.
            BlockTaps = false;

            elementForDice = elementforthisdice;
            
            capturepointscale = 0;
            DrawpoiintsWithScale = false;

            AlreadyAssignedToActiveDiceList = false;

            // Every construction rewrites the static highlight's rectangle, drawing mode and
            // origin, so all dice share one setup.
            DiceHighlight.DrawRect = new Rectangle(288, 102, 30, 33);
            DiceHighlight.DrawtoRectangle = true;
            DiceHighlight.SetDrawOriginToCentre();

            #region variabledicestuff
            dicetype = dtype;
            ReadyToBeStoppedByAI = false;
            // Dice start rolling, except an empty slot or a die locked forever. Those are shown
            // stopped from the first frame, and UpdateDice skips their trail animation.
            rolling = true;
            if (dtype == DiceType.EmptySlot || dtype == DiceType.InactiveDice_LockedForever)
            {
                rolling = false;
            }
            
            // Restarting the trail timer makes the first face change come a full
            // DefaultRollFadeTime after construction.
            Timer0 = 0;

            // Seeds the trail: frame 0 may take any cell, frame 1 must differ from frame 0, and
            // frame 2 from both. Passing -1 as the value lets GetRandomDrawRectangle choose a
            // random face for each; (-1, -1) means there is no cell to avoid.
            DrawRect0 = GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out RectGrid0, new Vector2(-1, -1),-1);
            DrawRect1 = GetRandomDrawRectangle(Rnd, RectGrid0, out RectGrid1, new Vector2(-1, -1), -1);
            DrawRect2 = GetRandomDrawRectangle(Rnd, RectGrid0, out RectGrid2, RectGrid1, -1);

            // Set before the question mark copies it below, so the mark is sized for the die.
            scale = 2.8f;

            // Each trailing frame gets its own jitter of up to about 5 pixels per axis.
            SetOffset(out Offset0, Rnd);
            SetOffset(out Offset1, Rnd);
            SetOffset(out Offset2, Rnd);


            // Draws RollResult and sets the tint and alpha for the type. Cases that fix their own
            // bounds ignore minvalue and highvallue.
            SetUpRoll(Rnd, minvalue, highvallue);


            // Chooses the stopped face in the column for RollResult on a random row. A roll of 4
            // gives column 3 and x = 90. With no cells to avoid, the first try is kept.
            DrawRect = GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out ThisDiceGrid,new Vector2(-1, -1), RollResult);
            DrawtoRectangle = true;
            SetDrawOriginToCentre();

            #endregion

            #region questionmark



            // The question mark uses its own 27 by 27 frame, copies the die's scale, starts toward
            // a random bright colour, and uses a 0.5 second colour transition until UpdateDice
            // shortens it.
            QuestionMark = new GameObject();
            QuestionMark.DrawRect = new Rectangle(182, 103, 27, 27);
            QuestionMark.DrawtoRectangle = true;
            QuestionMark.SetDrawOriginToCentre();
            QuestionMark.scale = scale;
            Game1.GetRandomBrightColour(ref QuestionMark.fTargetRed, ref QuestionMark.fTargetGreen, ref QuestionMark.fTargetBlue, Rnd);

            QuestionMark.SetAlpha(false, 0.1f, 0.0f, 0.8f);
            QuestionMark.fColourTransitionTime = 0.5f;
            #endregion

        }
        #endregion


        

        #region setups&utility
        /// <summary>
        /// Chooses one of three overlay frames for the element, drawing from Game1.Rnd rather than
        /// the Random the constructor received. Forest frames share one origin, and so do Fire
        /// frames; each Water frame sets its own origin. Any other element leaves both overlay
        /// fields untouched. SetUpRoll calls this on every roll, so a re-rolled die may show a
        /// different frame.
        /// </summary>
        void GetElementalOverlayRectangle()
        {

            if (elementForDice == Element_Or_AttackType.Forest)
            {
                
                ElementalDrawOrigin = new Vector2(15, 16.5f);// divide overlay+ rectangle by 2

                // Next(0, 3) yields 0, 1 or 2, one value per frame.
                int rn = Game1.Rnd.Next(0, 3);

                if(rn == 0)
                {
                    ElementalOverlayRectangle = new Rectangle(746, 257, 30, 33);

                }else if( rn == 1)
                {
                    // 746 + 31 = 777: one 30-pixel frame width plus a 1-pixel gap to the right of
                    // the first frame. The third frame at 808 follows the same 31-pixel stride.
                    ElementalOverlayRectangle = new Rectangle(746 + 31, 257, 30, 33);
                }
                else
                {
                    ElementalOverlayRectangle = new Rectangle(808, 257, 30, 33);
                }

            }else if(elementForDice == Element_Or_AttackType.Fire)
            {
                ElementalDrawOrigin = new Vector2(15, 21.5f);// div extra spacing betwen + extra thing by 2

                int rn = Game1.Rnd.Next(0, 3);

                if (rn == 0)
                {
                    // The Fire frames sit 31 pixels apart, at 839, 870 and 901, and are 38 pixels
                    // tall rather than 33.
                    ElementalOverlayRectangle = new Rectangle(839, 252, 30, 38);
                }
                else if (rn == 1)
                {
                    ElementalOverlayRectangle = new Rectangle(870, 252, 30, 38);
                }
                else
                {
                    ElementalOverlayRectangle = new Rectangle(901, 252, 30, 38);
                }
            }
            else if(elementForDice == Element_Or_AttackType.Water)
            {
              
                // Unlike Forest and Fire, each Water branch below sets its own origin together
                // with its rectangle.
                int rn = Game1.Rnd.Next(0, 3);

                if (rn == 0)
                {
                    ElementalOverlayRectangle = new Rectangle(873, 214, 34, 37);
                    ElementalDrawOrigin = new Vector2(18, 20.5f);
                }
                else if (rn == 1)
                {
                    ElementalOverlayRectangle = new Rectangle(939, 253, 34, 38);
                    ElementalDrawOrigin = new Vector2(15, 20.5f);
                }
                else
                {
                    ElementalOverlayRectangle = new Rectangle(983, 252, 34, 38);
                    ElementalDrawOrigin = new Vector2(18, 21.5f);
                }
            }
        }



        /// <summary>
        /// Returns a short display name for a dice type and, through the out parameter, a longer
        /// description. Both start as two spaces. A type with no case keeps that name and gets
        /// "String Not Found" as its description; this applies, for example, to the elemental
        /// Multiplier_GreaterThan types, the digit dice, None and InactiveDice_LockedForever.
        /// Whole-party types read TransitionalText and all others read AllGameText. Many types
        /// share one description string, so editing a shared string changes the text for each type
        /// that uses it.
        /// </summary>
        internal static string GetDiceTypeToSTring(DiceType dicetype, out string RewardStringDescription)
        {
            RewardStringDescription = "  ";
            string RewardType = "  ";

            switch (dicetype)
            {

                case DiceType.Locked:
                    {
                        // A Locked die gets three question marks as its description instead of a
                        // text lookup, so nothing about its contents is shown.
                        RewardType = AllGameText.Dice_Locked;
                        RewardStringDescription = "???";
                        break;
                    }
                case DiceType.EmptySlot:
                    {
                        // An empty slot is described with the build text rather than a dice
                        // effect.
                        RewardType = AllGameText.Dice_Empty;
                        RewardStringDescription = AllGameText.Dice_Build;
                        break;
                    }
                case DiceType.PlansPurchased:
                    {
                        RewardType = AllGameText.Dice_Plans;
                        RewardStringDescription = AllGameText.Dice_PlansAvailable;
                        break;
                    }
                case DiceType.PlansReady:
                    {
                        RewardType = AllGameText.Dice_Ready;
                        RewardStringDescription = AllGameText.Dice_Purchased;
                        break;
                    }
                case DiceType.Attack:
                    {
                        RewardType = AllGameText.DiceTypeName_Attack;
                        RewardStringDescription = AllGameText.Dice_DescriptionNormalDescription;
                        break;
                    }
                // The greater-than attack types each have their own name and description strings.
                case DiceType.Attack_GreaterThanOne:
                    {
                        RewardType = AllGameText.Dice_DescriptionGreaterThanOne;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanOneDescription;
                        break;
                    }
                case DiceType.Attack_GreaterThanTwo:
                    {
                        RewardType = AllGameText.Dice_DescriptionGreaterThanTwo;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanTwoDescription;
                        break;
                    }
                case DiceType.Attack_GreaterThanThree:
                    {
                        RewardType = AllGameText.Dice_DescriptionGreaterThanThree;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanThreeDescription;
                        break;
                    }
                case DiceType.Attack_Multiplier1_2:
                    {
                        RewardType = AllGameText.Dice_DescriptionMultiplier_1_2;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_2Description;
                        break;
                    }
                case DiceType.Attack_Multiplier1_3:
                    {
                        RewardType = AllGameText.Dice_DescriptionMultiplier_1_3;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_3Description;
                        break;
                    }
                case DiceType.Attack_Multiplier1_4:
                    {
                        RewardType = AllGameText.Dice_DescriptionMultiplier_1_4;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Attack_Multiplier1_5:
                    {
                        RewardType = AllGameText.Dice_DescriptionMultiplier_1_5;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_5Description;
                        break;
                    }
                case DiceType.Attack_Multiplier1_6:
                    {
                        RewardType = AllGameText.Dice_DescriptionMultiplier_1_6;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_6Description;
                        break;
                    }
                case DiceType.AttackDiceTimestwo:
                    {
                        RewardType = AllGameText.Dice_Description_AttackTimesTwo;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesTwoDescription;
                        break;
                    }
                case DiceType.AttackDiceTimesThree:
                    {
                        RewardType = AllGameText.Dice_Description_AttackTimesThree;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesThreeDescription;
                        break;
                    }
                case DiceType.AttackDiceTimesFour:
                    {
                        RewardType = AllGameText.Dice_Description_AttackTimesFour;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesFourDescription;
                        break;
                    }
                case DiceType.AttackDiceTimesFive:
                    {
                        RewardType = AllGameText.Dice_Description_AttackTimesFive;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesFiveDescription;
                        break;
                    }
                case DiceType.AttackDiceTimesSix:
                    {
                        RewardType = AllGameText.Dice_Description_AttackTimesSix;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesSixDescription;
                        break;
                    }
                case DiceType.Attack_Multiplier_GreaterThanOne:
                    {
                        // The multiplier greater-than types reuse the plain greater-than
                        // descriptions and differ from those types only in name.
                        RewardType = AllGameText.Dice_DescriptionMultiplier_GreaterThanOne;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanOneDescription;
                        break;
                    }
                case DiceType.Attack_Multiplier_GreaterThanTwo:
                    {
                        RewardType =AllGameText.Dice_DescriptionMultiplier_GreaterThanTwo;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanTwoDescription;
                        break;
                    }
                case DiceType.Attack_Multiplier_GreaterThanThree:
                    {
                        RewardType = AllGameText.Dice_DescriptionMultiplier_GreaterThanThree;
                        RewardStringDescription =AllGameText.Dice_DescriptionGreaterThanThreeDescription;
                        break;
                    }
                case DiceType.PoisonDice:
                    {
                        RewardType = AllGameText.Dice_Description_Poison;
                        RewardStringDescription = AllGameText.Dice_Description_PoisonDescription;
                        break;
                    }
                case DiceType.PoisonDiceTimesTwo:
                    {
                        RewardType = AllGameText.Dice_Description_PoisonTimesTwo;
                        RewardStringDescription = AllGameText.Dice_Description_PoisonTimesTwoDescription;
                        break;
                    }
                case DiceType.PoisonDiceTimesThree:
                    {
                        RewardType = AllGameText.Dice_Description_PoisonTimesThree;
                        RewardStringDescription = AllGameText.Dice_Description_PoisonTimesThreeDescription;
                        break;
                    }
                case DiceType.PoisonDiceTimesFour:
                    {
                        RewardType = AllGameText.Dice_Description_PoisonTimesFour;
                        RewardStringDescription = AllGameText.Dice_Description_PoisonTimesFourDescription;
                        break;
                    }
                case DiceType.PoisonDiceTimesFive:
                    {
                        RewardType = AllGameText.Dice_Description_PoisonTimesFive;
                        RewardStringDescription = AllGameText.Dice_Description_PoisonTimesFiveDescription;
                        break;
                    }
                case DiceType.PoisonDieceTimesSix:
                    {
                        RewardType = AllGameText.Dice_Description_PoisonTimesSix;
                        RewardStringDescription = AllGameText.Dice_Description_PoisonTimesSixDescription;
                        break;
                    }
                case DiceType.Health:
                    {
                        RewardType = AllGameText.Dice_Description_Health;
                        RewardStringDescription = AllGameText.Dice_Description_HealthDescription;
                        break;
                    }
            
                case DiceType.Health_GreaterThanOne:
                    {
                        RewardType = AllGameText.Dice_Description_HealthGreaterThanOne;
                        RewardStringDescription =AllGameText.Dice_Description_HealthGreaterThanOneDescription;
                        break;
                    }
                case DiceType.Health_GreaterThanTwo:
                    {
                        RewardType =AllGameText.Dice_Description_HealthGreaterThanTwo;
                        RewardStringDescription =AllGameText.Dice_Description_HealthGreaterThanTwoDescription;
                        break;
                    }
                case DiceType.Health_GreaterThanThree:
                    {
                        RewardType =AllGameText.Dice_Description_HealthGreaterThanThree;
                        RewardStringDescription =AllGameText.Dice_Description_HealthGreaterThanThreeDescription;
                        break;
                    }
                case DiceType.HealthMult_GreaterThanOne:
                    {
                        RewardType =AllGameText.Dice_Description_HealthMult_GreaterThanOne;
                        RewardStringDescription =AllGameText.Dice_Description_HealthMult_GreaterThanOneDescription;
                        break;
                    }
                case DiceType.HealthMult_GreaterThanTwo:
                    {
                        RewardType =AllGameText.Dice_Description_HealthMult_GreaterThanTwo;
                        RewardStringDescription =AllGameText.Dice_Description_HealthMult_GreaterThanTwoDescription;
                        break;
                    }
                case DiceType.HealthMult_GreaterThanThree:
                    {
                        RewardType = AllGameText.Dice_Description_HealthMult_GreaterThanThree;
                        RewardStringDescription = AllGameText.Dice_Description_HealthMult_GreaterThanThreeDescription;
                        break;
                    }
                case DiceType.HealthMult1_2:
                    {
                        RewardType = AllGameText.Dice_Description_HealthMult1_2;
                        RewardStringDescription =AllGameText.Dice_Description_HealthMult1_2Description;
                        break;
                    }
                case DiceType.HealthMult1_3:
                    {
                        RewardType =AllGameText.Dice_Description_HealthMult1_3;
                        RewardStringDescription =AllGameText.Dice_Description_HealthMult1_3Description;
                        break;
                    }
                case DiceType.HealthMult1_4:
                    {
                        RewardType =AllGameText.Dice_Description_HealthMult1_4;
                        RewardStringDescription =AllGameText.Dice_Description_HealthMult1_4Description;
                        break;
                    }
                case DiceType.HealthMult1_5:
                    {
                        RewardType =AllGameText.Dice_Description_HealthMult1_5;
                        RewardStringDescription =AllGameText.Dice_Description_HealthMult1_5Description;
                        break;
                    }
                case DiceType.HealthMult1_6:
                    {
                        RewardType =AllGameText.Dice_Description_HealthMult1_6;
                        RewardStringDescription = AllGameText.Dice_Description_HealthMult1_6Description;
                        break;
                    }
                case DiceType.Fire_At:
                    {
                        // The plain elemental types share Attack's normal description; only the
                        // name carries the element.
                        RewardType = AllGameText.Dice_DescriptionFire;
                        RewardStringDescription =AllGameText.Dice_DescriptionNormalDescription;
                        break;
                    }
                case DiceType.Forest_At:
                    {
                        RewardType =AllGameText.Dice_DescriptionForest;
                        RewardStringDescription = AllGameText.Dice_DescriptionNormalDescription;
                        break;
                    }
                case DiceType.Water_At:
                    {
                        RewardType = AllGameText.Dice_DescriptionWater;
                        RewardStringDescription =AllGameText.Dice_DescriptionNormalDescription;
                        break;
                    }
                case DiceType.Forest_At_GreaterThanOne:
                    {
                        // The elemental greater-than types likewise reuse the plain greater-than
                        // descriptions.
                        RewardType = AllGameText.Dice_DescriptionForestGreaterThanOne;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanOneDescription;
                        break;
                    }
                case DiceType.Fire_At_GreaterThanOne:
                    {
                        RewardType = AllGameText.Dice_DescriptionFireGreaterThanOne;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanOneDescription;
                        break;
                    }
                case DiceType.Water_At_GreaterThanOne:
                    {
                        RewardType =AllGameText.Dice_DescriptionWaterGreaterThanOne;
                        RewardStringDescription =AllGameText.Dice_DescriptionGreaterThanOneDescription;
                        break;
                    }
                case DiceType.Forest_At_GreaterThanTwo:
                    {
                        RewardType =AllGameText.Dice_DescriptionForestGreaterThanTwo;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanTwoDescription;
                        break;
                    }
                case DiceType.Fire_At_GreaterThanTwo:
                    {
                        RewardType =AllGameText.Dice_DescriptionFireGreaterThanTwo;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanTwoDescription;
                        break;
                    }
                case DiceType.Water_At_GreaterThanTwo:
                    {
                        RewardType = AllGameText.Dice_DescriptionWaterGreaterThanTwo;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanTwoDescription;
                        break;
                    }
                case DiceType.Forest_At_GreaterThanThree:
                    {
                        RewardType = AllGameText.Dice_DescriptionForestGreaterThanThree;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanThreeDescription;
                        break;
                    }
                case DiceType.Fire_At_GreaterThanThree:
                    {
                        RewardType = AllGameText.Dice_DescriptionFireGreaterThanThree;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanThreeDescription;
                        break;
                    }
                case DiceType.Water_At_GreaterThanThree:
                    {
                        RewardType = AllGameText.Dice_DescriptionWaterGreaterThanThree;
                        RewardStringDescription = AllGameText.Dice_DescriptionGreaterThanThreeDescription;
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_2:
                    {
                        RewardType = AllGameText.Dice_DescriptionForestMultiplier_1_2;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_2Description;
                        break;
                    }
                case DiceType.Fire_At_Multiplier1_2:
                    {
                        RewardType = AllGameText.Dice_DescriptionFireMultiplier_1_2;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_2Description;
                        break;
                    }
                case DiceType.Water_At_Multiplier1_2:
                    {
                        RewardType = AllGameText.Dice_DescriptionWaterMultiplier_1_2;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_2Description;
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_3:
                    {
                        RewardType = AllGameText.Dice_DescriptionForestMultiplier_1_3;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_3Description;
                        break;
                    }
                case DiceType.Fire_At_Multiplier1_3:
                    {
                        RewardType = AllGameText.Dice_DescriptionFireMultiplier_1_3;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_3Description;
                        break;
                    }
                case DiceType.Water_At_Multiplier1_3:
                    {
                        RewardType = AllGameText.Dice_DescriptionWaterMultiplier_1_3;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_3Description;
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_4:
                    {
                        RewardType = AllGameText.Dice_DescriptionForestMultiplier_1_4;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Fire_At_Multiplier1_4:
                    {
                        RewardType = AllGameText.Dice_DescriptionFireMultiplier_1_4;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Water_At_Multiplier1_4:
                    {
                        RewardType = AllGameText.Dice_DescriptionWaterMultiplier_1_4;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_5:
                    {
                        RewardType = AllGameText.Dice_DescriptionForestMultiplier_1_5;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Fire_At_Multiplier1_5:
                    {
                        RewardType = AllGameText.Dice_DescriptionFireMultiplier_1_5;
                        RewardStringDescription =AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Water_At_Multiplier1_5:
                    {
                        RewardType =AllGameText.Dice_DescriptionWaterMultiplier_1_5;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_6:
                    {
                        RewardType =AllGameText.Dice_DescriptionForestMultiplier_1_6;
                        RewardStringDescription =AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Fire_At_Multiplier1_6:
                    {
                        RewardType = AllGameText.Dice_DescriptionFireMultiplier_1_6;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Water_At_Multiplier1_6:
                    {
                        RewardType = AllGameText.Dice_DescriptionWaterMultiplier_1_6;
                        RewardStringDescription = AllGameText.Dice_DescriptionMultiplier_1_4Description;
                        break;
                    }
                case DiceType.Forest_AtDiceTimestwo:
                    {
                        // The elemental Times types reuse the plain AttackTimes descriptions for
                        // the same factor.
                        RewardType = AllGameText.Dice_Description_ForestAttackTimesTwo;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesTwoDescription;
                        break;
                    }
                case DiceType.Fire_AtDiceTimestwo:
                    {
                        RewardType = AllGameText.Dice_Description_FireAttackTimesTwo;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesTwoDescription;
                        break;
                    }
                case DiceType.Water_AtDiceTimestwo:
                    {
                        RewardType = AllGameText.Dice_Description_WaterAttackTimesTwo;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesTwoDescription;
                        break;
                    }
                case DiceType.Forest_AtDiceTimesThree:
                    {
                        RewardType =AllGameText.Dice_Description_ForestAttackTimesThree;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesThreeDescription;
                        break;
                    }
                case DiceType.Fire_AtDiceTimesThree:
                    {
                        RewardType = AllGameText.Dice_Description_FireAttackTimesThree;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesThreeDescription;
                        break;
                    }
                case DiceType.Water_AtDiceTimesThree:
                    {
                        RewardType = AllGameText.Dice_Description_WaterAttackTimesThree;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesThreeDescription;
                        break;
                    }
                case DiceType.Forest_AtDiceTimesFour:
                    {
                        RewardType =AllGameText.Dice_Description_ForestAttackTimesFour;
                        RewardStringDescription =AllGameText.Dice_Description_AttackTimesFourDescription;
                        break;
                    }
                case DiceType.Fire_AtDiceTimesFour:
                    {
                        RewardType = AllGameText.Dice_Description_FireAttackTimesFour;
                        RewardStringDescription =AllGameText.Dice_Description_AttackTimesFourDescription;
                        break;
                    }
                case DiceType.Water_AtDiceTimesFour:
                    {
                        RewardType = AllGameText.Dice_Description_WaterAttackTimesFour;
                        RewardStringDescription =AllGameText.Dice_Description_AttackTimesFourDescription;
                        break;
                    }
                case DiceType.Forest_AtDiceTimesFive:
                    {
                        RewardType =AllGameText.Dice_Description_ForestAttackTimesFive;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesFiveDescription;
                        break;
                    }
                case DiceType.Fire_AtDiceTimesFive:
                    {
                        RewardType = AllGameText.Dice_Description_FireAttackTimesFive;
                        RewardStringDescription =AllGameText.Dice_Description_AttackTimesFiveDescription;
                        break;
                    }
                case DiceType.Water_AtDiceTimesFive:
                    {
                        RewardType = AllGameText.Dice_Description_WaterAttackTimesFive;
                        RewardStringDescription =AllGameText.Dice_Description_AttackTimesFiveDescription;
                        break;
                    }
                case DiceType.Forest_AtDiceTimesSix:
                    {
                        RewardType =AllGameText.Dice_Description_ForestAttackTimesSix;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesSixDescription;
                        break;
                    }
                case DiceType.Fire_AtDiceTimesSix:
                    {
                        RewardType = AllGameText.Dice_Description_FireAttackTimesSix;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesSixDescription;
                        break;
                    }
                case DiceType.Water_AtDiceTimesSix:
                    {
                        RewardType = AllGameText.Dice_Description_WaterAttackTimesSix;
                        RewardStringDescription = AllGameText.Dice_Description_AttackTimesSixDescription;
                        break;
                    }
                case DiceType.MultiHealth:
                    {
                        // Whole-party types take both strings from TransitionalText.
                        RewardType = TransitionalText.DiceName_MultiHealth;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealth;
                        break;
                    }
                case DiceType.MultiHealthResult3_6:
                    {
                        RewardType = TransitionalText.DiceName_MultiHealthT3_6;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealthResult3_6;
                        break;
                    }
                case DiceType.MultiHealthResult4_6:
                    {
                        RewardType = TransitionalText.DiceName_MultiHealthT4_6;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealthResult4_6;
                        break;
                    }
                case DiceType.MultiHealthTimes_2:
                    {
                        RewardType = TransitionalText.DiceName_MultiHealthTimes_2;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealthTimes_2;
                        break;
                    }
                case DiceType.MultiHealthTimes_3:
                    {
                        RewardType = TransitionalText.DiceName_MultiHealthTimes_3;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealthTimes_3;
                        break;
                    }
                case DiceType.MultiHealthTimes_4:
                    {
                        RewardType = TransitionalText.DiceName_MultiHealthTimes_4;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealthTimes_4;
                        break;
                    }
                case DiceType.MultiHealthTimes_5:
                    {
                        RewardType = TransitionalText.DiceName_MultiHealthTimes_5;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealthTimes_5;
                        break;
                    }
                case DiceType.MultiHealthTimes_6:
                    {
                        RewardType = TransitionalText.DiceName_MultiHealthTimes_6;
                        RewardStringDescription = TransitionalText.Dice_Description_MultiHealthTimes_6;
                        break;
                    }
                case DiceType.MultiAttack:
                    {
                        RewardType = TransitionalText.DiceName_MultiAttack;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiAttack;
                        break;
                    }
                case DiceType.MultiAttackGreaterThan1:
                    {
                        RewardType = TransitionalText.DiceName_MultiAttackGreaterThan1;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiAttackGreaterThan1;
                        break;
                    }
                case DiceType.MultiAttackGreaterThan2:
                    {
                        RewardType = TransitionalText.DiceName_MultiAttackGreaterThan2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiAttackGreaterThan2;
                        break;
                    }
                case DiceType.MultiAttackGreaterThan3:
                    {
                        RewardType =TransitionalText.DiceName_MultiAttackGreaterThan3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiAttackGreaterThan3;
                        break;
                    }
                case DiceType.MultiAttackTimes2:
                    {
                        RewardType = TransitionalText.DiceName_MultiAttackTimes_2;
                        RewardStringDescription =TransitionalText.DiceDescription_MultiAttackTimes_2;
                        break;
                    }
                case DiceType.MultiAttackTimes3:
                    {
                        RewardType = TransitionalText.DiceName_MultiAttackTimes_3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiAttackTimes_3;
                        break;
                    }
                case DiceType.MultiAttackTimes4:
                    {
                        RewardType = TransitionalText.DiceName_MultiAttackTimes_4;
                        RewardStringDescription =TransitionalText.DiceDescription_MultiAttackTimes_4;
                        break;
                    }
                case DiceType.MultiAttackTimes5:
                    {
                        RewardType =TransitionalText.DiceName_MultiAttackTimes_5;
                        RewardStringDescription =TransitionalText.DiceDescription_MultiAttackTimes_5;
                        break;
                    }
                case DiceType.MultiAttackTimes6:
                    {
                        RewardType =TransitionalText.DiceName_MultiAttackTimes_6;
                        RewardStringDescription =TransitionalText.DiceDescription_MultiAttackTimes_6;
                        break;
                    }
                case DiceType.MultiFire_Attack:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttack;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttack;
                        break;
                    }
                case DiceType.MultiFire_AttackGreaterThan1:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackGreaterThan1;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackGreaterThan1;
                        break;
                    }
                case DiceType.MultiFire_AttackGreaterThan2:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackGreaterThan2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackGreaterThan2;
                        break;
                    }
                case DiceType.MultiFire_AttackGreaterThan3:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackGreaterThan3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackGreaterThan3;
                        break;
                    }
                case DiceType.MultiFire_AttackTimes2:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackTimes_2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackTimes_2;
                        break;
                    }
                case DiceType.MultiFire_AttackTimes3:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackTimes_3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackTimes_3;
                        break;
                    }
                case DiceType.MultiFire_AttackTimes4:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackTimes_4;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackTimes_4;
                        break;
                    }
                case DiceType.MultiFire_AttackTimes5:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackTimes_5;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackTimes_5;
                        break;
                    }
                case DiceType.MultiFire_AttackTimes6:
                    {
                        RewardType = TransitionalText.DiceName_MultiFireAttackTimes_6;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiFireAttackTimes_6;
                        break;
                    }
                case DiceType.MultiForest_Attack:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttack;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttack;
                        break;
                    }
                case DiceType.MultiForest_AttackGreaterThan1:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackGreaterThan1;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackGreaterThan1;
                        break;
                    }
                case DiceType.MultiForest_AttackGreaterThan2:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackGreaterThan2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackGreaterThan2;
                        break;
                    }
                case DiceType.MultiForest_AttackGreaterThan3:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackGreaterThan3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackGreaterThan3;
                        break;
                    }
                case DiceType.MultiForest_AttackTimes2:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackTimes_2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackTimes_2;
                        break;
                    }
                case DiceType.MultiForest_AttackTimes3:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackTimes_3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackTimes_3;
                        break;
                    }
                case DiceType.MultiForest_AttackTimes4:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackTimes_4;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackTimes_4;
                        break;
                    }
                case DiceType.MultiForest_AttackTimes5:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackTimes_5;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackTimes_5;
                        break;
                    }
                case DiceType.MultiForest_AttackTimes6:
                    {
                        RewardType = TransitionalText.DiceName_MultiForestAttackTimes_6;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiForestAttackTimes_6;
                        break;
                    }
                case DiceType.MultiWater_Attack:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttack;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttack;
                        break;
                    }
                case DiceType.MultiWater_AttackGreaterThan1:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackGreaterThan1;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackGreaterThan1;
                        break;
                    }
                case DiceType.MultiWater_AttackGreaterThan2:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackGreaterThan2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackGreaterThan2;
                        break;
                    }
                case DiceType.MultiWater_AttackGreaterThan3:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackGreaterThan3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackGreaterThan3;
                        break;
                    }
                case DiceType.MultiWater_AttackTimes2:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackTimes_2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackTimes_2;
                        break;
                    }
                case DiceType.MultiWater_AttackTimes3:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackTimes_3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackTimes_3;
                        break;
                    }
                case DiceType.MultiWater_AttackTimes4:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackTimes_4;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackTimes_4;
                        break;
                    }
                case DiceType.MultiWater_AttackTimes5:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackTimes_5;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackTimes_5;
                        break;
                    }
                case DiceType.MultiWater_AttackTimes6:
                    {
                        RewardType = TransitionalText.DiceName_MultiWaterAttackTimes_6;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiWaterAttackTimes_6;
                        break;
                    }
                // Whole-party poison types follow the same name-and-description pattern, also from
                // TransitionalText.
                case DiceType.MultiPoison:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoison;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoison;
                        break;
                    }
                case DiceType.MultiPoisonGreaterThan1:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoisonGreaterThan1;
                        RewardStringDescription =TransitionalText.DiceDescription_MultiPoisonGreaterThan1;
                        break;
                    }
                case DiceType.MultiPoisonGreaterThan2:
                    {
                        RewardType =TransitionalText.DiceName_MultiPoisonGreaterThan2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoisonGreaterThan2;
                        break;
                    }
                case DiceType.MultiPoisonGreaterThan3:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoisonGreaterThan3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoisonGreaterThan3;
                        break;
                    }
                case DiceType.MultiPoisonTimes2:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoisonTimes2;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoisonTimes2;
                        break;
                    }
                case DiceType.MultiPoisonTimes3:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoisonTimes3;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoisonTimes3;
                        break;
                    }
                case DiceType.MultiPoisonTimes4:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoisonTimes4;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoisonTimes4;
                        break;
                    }
                case DiceType.MultiPoisonTimes5:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoisonTimes5;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoisonTimes5;
                        break;
                    }
                case DiceType.MultiPoisonTimes6:
                    {
                        RewardType = TransitionalText.DiceName_MultiPoisonTimes6;
                        RewardStringDescription = TransitionalText.DiceDescription_MultiPoisonTimes6;
                        break;
                    }


                default:
                    // The name stays at its two-space start, so callers get a near-blank name
                    // paired with this description.
                    RewardStringDescription = "String Not Found";
                    break;




            }
            return RewardType;

         
        }



        /// <summary>
        /// Rolls RollResult and tints the die for its type, then derives IsMultiplier, PointsType
        /// and the elemental overlay. The first draw uses the caller's range; most cases then
        /// replace it with bounds fixed by the type. The MinValue and MaxValue parameters hide the
        /// fields of the same names, which stay unchanged.
        /// </summary>
        public void SetUpRoll( Random Rnd, int MinValue, int MaxValue)
        {
           
            // Next's upper bound is exclusive, hence the + 1: SetUpRoll(Rnd, 1, 6) gives 1 through
            // 6. Cases that keep this value use the caller's range as is.
            RollResult = Rnd.Next(MinValue, MaxValue + 1);

            // White and fully opaque are the defaults before the switch. Each case overrides only
            // what it needs, and Locked and EmptySlot also drop the alpha to 0.3.
            SetAllColours(1.0f, 1.0f, 1.0f);
            SetAlpha(false, 0,1.0f, 1.0f);
            switch (dicetype)
            {

                case DiceType.Attack:
                    {
                        // Attack keeps the caller's range from the first draw and only restates
                        // the white default.
                        SetAllColours(1.0f, 1.0f, 1.0f);
                        break;
                    }
                
                case DiceType.Attack_Multiplier1_2:
                    {
                        // The 1_N multiplier types ignore the caller's range and roll 1 to N:
                        // Next(1, 3) gives 1 or 2, and Next(1, 7) gives 1 to 6. Their tint steps
                        // up with N.
                        RollResult = Rnd.Next(1, 3);
                        SetAllColours(.3f, .3f, 0.0f);
                        break;
                    }
                case DiceType.Attack_Multiplier1_3:
                    {
                        RollResult = Rnd.Next(1, 4);
                        SetAllColours(.35f, .35f, .05f);
                        break;
                    }
                case DiceType.Attack_Multiplier1_4:
                    {
                        RollResult = Rnd.Next(1, 5);
                        SetAllColours(.4f, .4f, .1f);
                        break;
                    }
                case DiceType.Attack_Multiplier1_5:
                    {
                        RollResult = Rnd.Next(1, 6);
                        SetAllColours(.45f, .45f, .15f);
                        break;
                    }
                case DiceType.Attack_Multiplier1_6:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(.5f, .5f, .2f);
                        break;
                    }

                    //######        Multi
                case DiceType.Attack_Multiplier_GreaterThanOne:
                    {
                        // The multiplier greater-than types roll from one above the named number
                        // up to 6: Next(2, 7) gives 2 to 6, Next(3, 7) gives 3 to 6, and Next(4,
                        // 7) gives 4 to 6.
                        RollResult = Rnd.Next(2, 7);
                        SetAllColours(.6f, .5f, 0.2f);
                        break;
                    }
                case DiceType.Attack_Multiplier_GreaterThanTwo:
                    {
                        RollResult = Rnd.Next(3, 7);
                        SetAllColours(.7f, .6f, .2f);
                        break;
                    }
                case DiceType.Attack_Multiplier_GreaterThanThree:
                    {
                        RollResult = Rnd.Next(4, 7);
                        SetAllColours(.8f, .7f, 0.2f);
                        break;
                    }

                case DiceType.Attack_GreaterThanOne:
                    {
                       
                        // The attack greater-than types use the same bounds, 2 to 6, 3 to 6 and 4
                        // to 6, with their own tints.
                        RollResult = Rnd.Next(2, 7);

                        SetAllColours(.5f, .25f, 0.1f);
                        break;
                    }
                case DiceType.Attack_GreaterThanTwo:
                    {
                        RollResult = Rnd.Next(3, 7);

                        SetAllColours(.7f, .35f, .1f);
                        break;
                    }
                case DiceType.Attack_GreaterThanThree:
                    {
                        RollResult = Rnd.Next(4, 7);

                        SetAllColours(.9f, .45f, 0.1f);
                        break;
                    }
                case DiceType.AttackDiceTimestwo:
                    {
                        // The Times types keep the caller's lower bound and cap the top at 6:
                        // MinValue 1 gives 1 to 6, and MinValue 3 gives 3 to 6. The factor is not
                        // applied here; IsThisASelfMultiplierDice reports it.
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.5f, .10f, .10f);
                        break;
                    }
                case DiceType.AttackDiceTimesThree:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.6f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.AttackDiceTimesFour:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.7f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.AttackDiceTimesFive:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.8f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.AttackDiceTimesSix:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.9f, 0.10f, 0.10f);
                        break;
                    }


                    //fire,water,forest

                case DiceType.Forest_At:
                case DiceType.Water_At:
                case DiceType.Fire_At:
                    {
                        // The elemental cases mirror the plain attack cases above, with the same
                        // bounds and tints. The element shows only through the overlay chosen from
                        // elementForDice.
                        SetAllColours(1.0f, 1.0f, 1.0f);
                        break;
                    }

                case DiceType.Forest_At_Multiplier1_2:
                case DiceType.Fire_At_Multiplier1_2:
                case DiceType.Water_At_Multiplier1_2:
                    {
                        // The elemental 1_N types roll 1 to N, exactly as the plain multiplier
                        // types do.
                        RollResult = Rnd.Next(1, 3);
                        SetAllColours(.3f, .3f, 0.0f);
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_3:
                case DiceType.Fire_At_Multiplier1_3:
                case DiceType.Water_At_Multiplier1_3:
                    {
                        RollResult = Rnd.Next(1, 4);
                        SetAllColours(.35f, .35f,.05f);
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_4:
                case DiceType.Fire_At_Multiplier1_4:
                case DiceType.Water_At_Multiplier1_4:
                    {
                        RollResult = Rnd.Next(1, 5);
                        SetAllColours(.4f, .4f,.1f);
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_5:
                case DiceType.Fire_At_Multiplier1_5:
                case DiceType.Water_At_Multiplier1_5:
                    {
                        RollResult = Rnd.Next(1, 6);
                        SetAllColours(.45f, .45f, .15f);
                        break;
                    }
                case DiceType.Forest_At_Multiplier1_6:
                case DiceType.Fire_At_Multiplier1_6:
                case DiceType.Water_At_Multiplier1_6:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(.5f, .5f, .2f);
                        break;
                    }

                    //######        Multi
                case DiceType.Forest_At_Multiplier_GreaterThanOne:
                case DiceType.Fire_At_Multiplier_GreaterThanOne:
                case DiceType.Water_At_Multiplier_GreaterThanOne:
                    {
                        // The elemental multiplier greater-than types use 2 to 6, 3 to 6 and 4 to
                        // 6, like the plain ones.
                        RollResult = Rnd.Next(2, 7);
                        SetAllColours(.6f, .5f, 0.2f);
                        break;
                    }
                case DiceType.Forest_At_Multiplier_GreaterThanTwo:
                case DiceType.Fire_At_Multiplier_GreaterThanTwo:
                case DiceType.Water_At_Multiplier_GreaterThanTwo:
                    {
                        RollResult = Rnd.Next(3, 7);
                        SetAllColours(.7f, .6f, .2f);
                        break;
                    }
                case DiceType.Forest_At_Multiplier_GreaterThanThree:
                case DiceType.Fire_At_Multiplier_GreaterThanThree:
                case DiceType.Water_At_Multiplier_GreaterThanThree:
                    {
                        RollResult = Rnd.Next(4, 7);
                        SetAllColours(.8f, .7f, 0.2f);
                        break;
                    }

                case DiceType.Forest_At_GreaterThanOne:
                case DiceType.Fire_At_GreaterThanOne:
                case DiceType.Water_At_GreaterThanOne:
                    {
                        // The elemental greater-than types share the plain greater-than bounds and
                        // tints.
                        RollResult = Rnd.Next(2, 7);

                        SetAllColours(.5f, .25f, 0.1f);
                        break;
                    }
                case DiceType.Forest_At_GreaterThanTwo:
                case DiceType.Fire_At_GreaterThanTwo:
                case DiceType.Water_At_GreaterThanTwo:
                    {
                        RollResult = Rnd.Next(3, 7);

                        SetAllColours(.7f, .35f, .1f);
                        break;
                    }
                case DiceType.Fire_At_GreaterThanThree:
                case DiceType.Water_At_GreaterThanThree:
                case DiceType.Forest_At_GreaterThanThree:
                    {
                        RollResult = Rnd.Next(4, 7);

                        SetAllColours(.9f, .45f, 0.1f);
                        break;
                    }
                case DiceType.Forest_AtDiceTimestwo:
                case DiceType.Fire_AtDiceTimestwo:
                case DiceType.Water_AtDiceTimestwo:
                    {
                        // The elemental Times types keep the caller's lower bound with 6 as the
                        // top, like the plain Times types.
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.5f, .10f, .10f);
                        break;
                    }
                case DiceType.Forest_AtDiceTimesThree:
                case DiceType.Fire_AtDiceTimesThree:
                case DiceType.Water_AtDiceTimesThree:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.6f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.Forest_AtDiceTimesFour:
                case DiceType.Fire_AtDiceTimesFour:
                case DiceType.Water_AtDiceTimesFour:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.7f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.Forest_AtDiceTimesFive:
                case DiceType.Fire_AtDiceTimesFive:
                case DiceType.Water_AtDiceTimesFive:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.8f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.Forest_AtDiceTimesSix:
                case DiceType.Water_AtDiceTimesSix:
                case DiceType.Fire_AtDiceTimesSix:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.9f, 0.10f, 0.10f);
                        break;
                    }

                    //multi attack

                case DiceType.MultiFire_Attack:
                case DiceType.MultiAttack:
                case DiceType.MultiForest_Attack:
                case DiceType.MultiWater_Attack:
                    {
                        // Unbounded whole-party attack types keep the caller's range and a white
                        // tint, just as Attack does.
                        SetAllColours(1.0f, 1.0f, 1.0f);
                        break;
                    }

                    //######        Multi

                case DiceType.MultiForest_AttackGreaterThan1:
                case DiceType.MultiFire_AttackGreaterThan1:
                case DiceType.MultiWater_AttackGreaterThan1:
                case DiceType.MultiAttackGreaterThan1:
                    {
                        // Whole-party greater-than attack types share the single-target bounds and
                        // tints: 2 to 6, 3 to 6 and 4 to 6.
                        RollResult = Rnd.Next(2, 7);

                        SetAllColours(.5f, .25f, 0.1f);
                        break;
                    }
                case DiceType.MultiForest_AttackGreaterThan2:
                case DiceType.MultiFire_AttackGreaterThan2:
                case DiceType.MultiWater_AttackGreaterThan2:
                case DiceType.MultiAttackGreaterThan2:
                    {
                        RollResult = Rnd.Next(3, 7);

                        SetAllColours(.7f, .35f, .1f);
                        break;
                    }
                case DiceType.MultiForest_AttackGreaterThan3:
                case DiceType.MultiFire_AttackGreaterThan3:
                case DiceType.MultiWater_AttackGreaterThan3:
                case DiceType.MultiAttackGreaterThan3:
                    {
                        RollResult = Rnd.Next(4, 7);

                        SetAllColours(.9f, .45f, 0.1f);
                        break;
                    }
                case DiceType.MultiFire_AttackTimes2:
                case DiceType.MultiWater_AttackTimes2:
                case DiceType.MultiForest_AttackTimes2:
                case DiceType.MultiAttackTimes2:
                    {
                        // Whole-party Times types use the caller's lower bound up to 6, with the
                        // same tints as the single-target Times types.
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.5f, .10f, .10f);
                        break;
                    }
                case DiceType.MultiFire_AttackTimes3:
                case DiceType.MultiWater_AttackTimes3:
                case DiceType.MultiForest_AttackTimes3:
                case DiceType.MultiAttackTimes3:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.6f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.MultiFire_AttackTimes4:
                case DiceType.MultiWater_AttackTimes4:
                case DiceType.MultiForest_AttackTimes4:
                case DiceType.MultiAttackTimes4:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.7f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.MultiFire_AttackTimes5:
                case DiceType.MultiWater_AttackTimes5:
                case DiceType.MultiForest_AttackTimes5:
                case DiceType.MultiAttackTimes5:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.8f, 0.10f, 0.10f);
                        break;
                    }
                case DiceType.MultiForest_AttackTimes6:
                case DiceType.MultiWater_AttackTimes6:
                case DiceType.MultiFire_AttackTimes6:
                case DiceType.MultiAttackTimes6:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(0.9f, 0.10f, 0.10f);
                        break;
                    }



                case DiceType.Health:
                    {
                        // Health ignores the caller's range and always rolls 1 to 6.
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.4f, 0.1f);
                        break;
                    }
             
                case DiceType.HealthMult1_2:
                    {
                        // Health 1_N types roll 1 to N, as the attack multipliers do, with tints
                        // that step up with N.
                        RollResult = Rnd.Next(1, 3);
                        SetAllColours(0.1f, 0.5f, 0.25f);
                        break;
                    }
                case DiceType.HealthMult1_3:
                    {
                        RollResult = Rnd.Next(1, 4);
                        SetAllColours(0.1f, 0.6f, 0.3f);
                        break;
                    }
                case DiceType.HealthMult1_4:
                    {
                        RollResult = Rnd.Next(1, 5);
                        SetAllColours(0.1f, 0.7f, 0.35f);
                        break;
                    }
                case DiceType.HealthMult1_5:
                    {
                        RollResult = Rnd.Next(1, 6);
                        SetAllColours(0.1f, 0.8f, 0.4f);
                        break;
                    }
                case DiceType.HealthMult1_6:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.9f, 0.45f);
                        break;
                    }

                    //######        Multi
                case DiceType.HealthMult_GreaterThanOne:
                    {
                        // Health multiplier greater-than types roll 2 to 6, 3 to 6 and 4 to 6.
                        RollResult = Rnd.Next(2, 7);
                        SetAllColours(0.3f, 0.6f, 0.2f);
                        break;
                    }
                case DiceType.HealthMult_GreaterThanTwo:
                    {
                        RollResult = Rnd.Next(3, 7);
                        SetAllColours(0.35f, 0.7f, 0.2f);
                        break;
                    }
                case DiceType.HealthMult_GreaterThanThree:
                    {
                        RollResult = Rnd.Next(4, 7);
                        SetAllColours(0.4f, 0.8f, 0.2f);
                        break;
                    }

                case DiceType.Health_GreaterThanOne:
                    {
                        // Health greater-than types use the same three bounds, with tints of their
                        // own.
                        RollResult = Rnd.Next(2, 7);
                        SetAllColours(0.1f, 0.6f, 0.1f);
                        break;
                    }
                case DiceType.Health_GreaterThanTwo:
                    {
                        RollResult = Rnd.Next(3, 7);
                        SetAllColours(0.15f, 0.65f, 0.15f);
                        break;
                    }
                case DiceType.Health_GreaterThanThree:
                    {
                        RollResult = Rnd.Next(4, 7);
                        SetAllColours(0.2f, 0.7f, 0.2f);
                        break;
                    }

                case DiceType.PoisonDice:
                case DiceType.MultiPoisonGreaterThan1:
                    {
                        // PoisonDice and MultiPoisonGreaterThan1 share this case and its tint. The
                        // conditional lower bound gives 1 to 6 for PoisonDice and 2 to 6 for the
                        // whole-party type.
                        RollResult = Rnd.Next(dicetype == DiceType.MultiPoisonGreaterThan1 ? 2 : 1, 7);
                        SetAllColours(.4f, 0.12f, 0.7f);
                        break;
                    }
                case DiceType.MultiPoisonGreaterThan2:
                    {
                        // MultiPoisonGreaterThan2 rolls 3 to 6.
                        RollResult = Rnd.Next(3, 7);
                        SetAllColours(.43f, 0.12f, .8f);

                        break;
                    }
                case DiceType.MultiPoisonGreaterThan3:
                    {
                        if (dicetype == DiceType.MultiPoisonGreaterThan3)
                        {
                            RollResult = Rnd.Next(4, 7);
                        }
                        else
                        {
                            RollResult = Rnd.Next(1, 7);
                        }

                        SetAllColours(.45f, 0.12f, 8.5f);

                        break;
                    }
                case DiceType.MultiPoison:
                    {
                        // MultiPoison keeps the caller's lower bound with 6 as the top.
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(.25f, 0.1f, 0.5f);
                        break;
                    }
                case DiceType.PoisonDiceTimesTwo:
                case DiceType.MultiPoisonTimes2:
                    {
                        // Single-target and whole-party poison Times types share a case for each
                        // factor, so they roll and tint alike.
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(.35f, 0.1f, .7f);
                        break;
                    }
                case DiceType.PoisonDiceTimesThree:
                case DiceType.MultiPoisonTimes3:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(.4f, 0.1f, .8f);
                        break;
                    }
                case DiceType.PoisonDiceTimesFour:
                case DiceType.MultiPoisonTimes4:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(.425f, 0.1f, 8.5f);
                        break;
                    }
                case DiceType.PoisonDiceTimesFive:
                case DiceType.MultiPoisonTimes5:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(.45f, 0.1f, 9f);
                        break;
                    }
                case DiceType.PoisonDieceTimesSix:
                case DiceType.MultiPoisonTimes6:
                    {
                        RollResult = Rnd.Next(MinValue, 7);
                        SetAllColours(.5f, 0.1f, 1.0f);
                        break;
                    }
                case DiceType.Locked:
                case DiceType.EmptySlot:
                    {
                        // Locked and empty slots still roll 1 to 4, and that roll decides the face
                        // column chosen for them in the constructor. They are tinted dark and set
                        // to 0.3 alpha.
                        RollResult = Rnd.Next(1, 5);
                        SetAllColours(0.1f, 0.1f, 0.1f);
                        SetAlpha(false, 0, 0.3f, 0.3f);
                        break;
                    }


                #region multiplayer
                case DiceType.MultiHealth:
                    {
                        // Whole-party health types roll 1 to 6 regardless of the caller's range.
                        // The MultiHealthTimes types reuse the HealthMult1_N tints but not their
                        // ranges.
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.4f, 0.1f);
                        break;
                    }
                case DiceType.MultiHealthTimes_2:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.5f, 0.25f);
                        break;
                    }
                case DiceType.MultiHealthTimes_3:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.6f, 0.3f);
                        break;
                    }
                case DiceType.MultiHealthTimes_4:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.7f, 0.35f);
                        break;
                    }
                case DiceType.MultiHealthTimes_5:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.8f, 0.4f);
                        break;
                    }
                case DiceType.MultiHealthTimes_6:
                    {
                        RollResult = Rnd.Next(1, 7);
                        SetAllColours(0.1f, 0.9f, 0.45f);
                        break;
                    }

                case DiceType.MultiHealthResult3_6:
                    {
                        // MultiHealthResult3_6 rolls 3 to 6 and MultiHealthResult4_6 rolls 4 to 6.
                        RollResult = Rnd.Next(3, 7);
                        SetAllColours(0.4f, 0.7f, 0.2f);
                        break;
                    }
                case DiceType.MultiHealthResult4_6:
                    {
                        RollResult = Rnd.Next(4, 7);
                        SetAllColours(0.2f, 0.8f, 0.2f);
                        break;
                    }
                #endregion


                default:
                    {
                        // Types without a case, such as the digit dice and None, keep the caller's
                        // range and get their own distinct tint.
                        SetAllColours(1.0f, .1f, 1.0f);
                        break;
                    }

            }

            // The Times types are not in this list, so this flag does not mark them; their factor
            // comes from IsThisASelfMultiplierDice.
            if (IsThisAMultiplierDice(dicetype))
            {
                IsMultiplier = true;
            }

            // Attack is the fallback. The poison and health families do not overlap, so at most
            // one of the two overrides below applies.
            PointsType = DicePointsType.Attack;

            if(IsThisAPoisonDice(dicetype))
            {
                PointsType = DicePointsType.Poison;
            }
            if (IsThisAHealthDice(dicetype))
            {
                PointsType = DicePointsType.Heal;
            }

            // The overlay is chosen again on every roll.
            GetElementalOverlayRectangle();

           
        }




        /// <summary>
        /// Marks a stopped die with a Double, Triple or Quadruple bonus: it starts a colour
        /// transition and records the kind in dicepointstype, which DrawDice turns into a label.
        /// Any other value, including None, changes nothing here, so removing a label means
        /// assigning dicepointstype directly.
        /// </summary>
        public void SetDiceBonusColours(DicePointsType dicepoints)
        {

            if (dicepoints == DicePointsType.Double)
            {
                // Double and Triple pass identical colour arguments, so they look alike and differ
                // only in their label. The die's current target colour is passed through as the
                // last three arguments.
                SetColours(false, 1,.4f,1,.2f, fTargetRed, fTargetGreen, fTargetBlue);
                dicepointstype = DicePointsType.Double;
            }
            if (dicepoints == DicePointsType.Triple)
            {
                SetColours(false, 1, .4f,1,.2f, fTargetRed, fTargetGreen, fTargetBlue);
                dicepointstype = DicePointsType.Triple;
            }
            if (dicepoints == DicePointsType.Quadruple)
            {
                // Quadruple passes a different colour set from Double and Triple, so it is tinted
                // apart from them.
                SetColours(false, 1f, .03f, 1f, 0f, fTargetRed, fTargetGreen, fTargetBlue);
                dicepointstype = DicePointsType.Quadruple;
            }

        }

        #endregion

        #region ReRollLerp

        /// <summary>
        /// Starts a slide of every die at once, because the offset and its target are static. True
        /// sends the dice to RollOffsetOffscreenTarget and false brings them back to zero.
        /// Resetting the timer makes UpdateReRollLerp step at least once, even when the dice
        /// already sit at the new target.
        /// </summary>
        public static void BeginLerp(bool LerpOffScreen)
        {
            OffsetLerpTimer = 0;
            if (LerpOffScreen)
            {
                TargetReRollOffset = RollOffsetOffscreenTarget;
            }
            else
            {
                TargetReRollOffset = Vector2.Zero;
            }

           
        }

        /// <summary>
        /// ReRollLerpOffSceenComplete is true only on the frame the slide arrives at a non-zero
        /// target. On every other frame it is false, so readers see a one-frame signal. A slide
        /// begun where the dice already are (parked off screen by a round that ended on a one)
        /// arrives on its first frame.
        /// </summary>
        public static void UpdateReRollLerp(float DeltaTime)
        {
            // Runs while the offset has not reached its target, or on the first update after
            // BeginLerp, while the timer is still 0.
            if (TargetReRollOffset != ReRollOffset || OffsetLerpTimer == 0)
            {
                ReRollLerpOffSceenComplete = false;
                // MathStuff.LerpVector advances OffsetLerpTimer and moves ReRollOffset toward the
                // target. The frame time is tripled before it is passed in.
                MathStuff.LerpVector(DeltaTime * 3, 0.5f, 0.3f, ref OffsetLerpTimer, TargetReRollOffset, ref ReRollOffset);

                if (TargetReRollOffset == ReRollOffset && ReRollOffset != Vector2.Zero)
                {
                    ReRollLerpOffSceenComplete = true;
                }

            }else
            {
                ReRollLerpOffSceenComplete = false;
            }

        }


        #endregion


        #region diceupdates
        /// <summary>
        /// only for character select for first updates
        /// </summary>
        /// <param name="MultitouchTapArray"></param>
        /// <param name="DeltaTime"></param>
        /// <param name="DicePositionOffset"></param>
        /// <returns></returns>
        public bool UpdateDiceForCharacterSelect(Vector2[] MultitouchTapArray, float DeltaTime, Vector2 DicePositionOffset)
        {
            bool pressed = false;
            // Passes true as the game-loop flag, so a hit also stops the die and plays a stop
            // sound; outside the Game state that sound is the menu navigation one. No dice array
            // is passed, so the tap box is not widened toward neighbours and keeps a height
            // multiplier of 1.
            pressed =CheckDiceTaps(MultitouchTapArray, DicePositionOffset, true);

            return pressed;


        }


        /// <summary>
        /// Turns on DrawpoiintsWithScale at once. After the die stops, each call adds twice the
        /// frame time to capturepointscale until it reaches 4, which takes 2 seconds from 0. A call
        /// that crosses 4 can leave it slightly above, for example 3.99 + 0.033 = 4.023, and the
        /// next call clamps it back to 4.
        /// </summary>
        public void UpdateCaptureDiceRollStopped(float DeltaTime)
        {
            DrawpoiintsWithScale = true;


            if (!rolling)
            {
                if (capturepointscale < 4)
                {
                    capturepointscale += ((DeltaTime * 2));
                    
                }else if(capturepointscale > 4)
                {
                    capturepointscale = 4;
                }

                
            }
        }

        /// <summary>
        /// Per-frame battle update. It advances the die's colours and, while rolling, animates the
        /// trail and the question mark, then tries to stop the die. A player tap can stop it once
        /// the HUD has settled in the player's rolling state; otherwise a pending
        /// ReadyToBeStoppedByAI request does. Returns true on the frame the die stops. GameDice and
        /// ThisDiceID pass through to CheckDiceTaps for the neighbour widening.
        /// </summary>
        public bool UpdateDice(Vector2[] MultitouchTapArray, Random Rnd, float DeltaTime, Vector2 DiceHudTargetOffset, Vector2 DiceHUDOffset, GameRoundState gameroundstate, bool PlayerTakingTurn, Dice [] GameDice = null, int ThisDiceID = -1)
        {

            bool pressed = false;

            // Runs whether or not the die is rolling, so the colour transitions started by
            // SetDiceBonusColours continue after it stops.
            UpdateColours(DeltaTime);

            if (rolling)
            {

                // The question mark follows the die every frame, and DrawDice reads this copied
                // position rather than vLocation.
                QuestionMark.vLocation = vLocation;
                QuestionMark.UpdateColours(DeltaTime);


                // An exact float comparison: once the transition has landed on its target, a new
                // bright target is chosen with a shorter 0.3 second transition than the
                // constructor's 0.5, so the mark keeps cycling colours.
                if(QuestionMark.fRed == QuestionMark.fTargetRed && QuestionMark.fBlue == QuestionMark.fTargetBlue
                    && QuestionMark.fGreen == QuestionMark.fTargetGreen)
                {
                    Game1.GetRandomBrightColour(ref QuestionMark.fTargetRed, ref QuestionMark.fTargetGreen, ref QuestionMark.fTargetBlue, Rnd);
                    QuestionMark.fColourTransitionTime = 0.3f;
                }


                // Subtracting one step instead of zeroing keeps leftover time. A 0.15 second frame
                // steps once and carries 0.05; a 0.35 second frame also steps only once and
                // carries 0.25 into the next frame.
                Timer0 += DeltaTime;

                if (Timer0 > DefaultRollFadeTime)
                {
                    Timer0 -= DefaultRollFadeTime;
                    // Restarts the die's alpha transition at each step. DrawDice then draws the
                    // two older frames at fAlpha minus 1/3 and minus 2/3.
                    SetAlpha(false, DefaultRollFadeTime, 1.0f, 0.66666666f);

                    // Shifts the trail from newest to oldest before drawing a new newest frame, so
                    // the oldest frame is dropped.
                    DrawRect2 = DrawRect1;
                    DrawRect1 = DrawRect0;

                    RectGrid2 = RectGrid1;
                    RectGrid1 = RectGrid0;

                    Offset2 = Offset1;
                    Offset1 = Offset0;

                    // The new frame avoids the cells of both frames still on screen, so no two
                    // visible trail frames share a face and row.
                    DrawRect0 = GetRandomDrawRectangle(Rnd, RectGrid2,out RectGrid0, RectGrid1,-1);
                    SetOffset(out Offset0, Rnd);
                }

                // Player taps count only when the HUD offset is within 20 units of its target, the
                // target has no vertical offset, and the round is in PlayerDiceRolling.
                if ((DiceHUDOffset - DiceHudTargetOffset).Length() < 20 && DiceHudTargetOffset.Y == 0 && gameroundstate == GameRoundState.PlayerDiceRolling)
                {
                    // Taps also need the player's turn and Game1.AllowDiceTaps. If either is false
                    // the frame passes without a stop, and a pending AI request still waits,
                    // because the else branch below is skipped.
                    if (PlayerTakingTurn && Game1.AllowDiceTaps)
                    {
                        pressed = CheckDiceTaps(MultitouchTapArray, DiceHudTargetOffset,true, GameDice, ThisDiceID);
                        
                    }
                }else if(ReadyToBeStoppedByAI )
                {
                    // An AI stop runs only while the tap window above is closed. It stops the die,
                    // plays the AI stop sound, restores full alpha, reports the stop, and clears
                    // the request.
                    rolling = false;
                    
                   
                    PlayDicveStopSoundSFX(true);

                    SetAlpha(false, 0, 1.0f, 1.0f);

                    pressed = true;
                    ReadyToBeStoppedByAI = false;
                }



            }
         

            return pressed;
        }

        /// <summary>
        /// Tests each live tap against the die and, on the first hit, uses up the tap and, if
        /// asked, stops the die. A tap is live while its X is at least 0; a hit overwrites it with
        /// (-1000, -1000), so later checks on this die or any other skip it. When a dice array and
        /// index are given and this die is still rolling, the tap box widens toward neighbours that
        /// have already stopped, so taps in their space land on this die.
        /// </summary>
        public bool CheckDiceTaps(Vector2[] MultitouchTapArray, Vector2 DiceHudTargetOffset, bool DureingGameLoopCheck, Dice[] GameDice = null, int ThisDiceID = -1)
        {
            bool pressed =false;

            

            bool DiceLeftOfCentreRolled = false;
            bool HasDiceRight = false;
            // With BlockTaps set, nothing below runs and the method returns false.
            if (!BlockTaps)
            {
                // The neighbour checks need both GameDice and ThisDiceID. Callers that pass -1 get
                // the plain rectangle.
                if (ThisDiceID != -1)
                {
                    if (rolling)
                    {
                        // Right side: the next die counts when it exists and has stopped rolling.
                        if (GameDice.Length > ThisDiceID + 1)
                        {
                            if (!GameDice[ThisDiceID + 1].rolling)
                            {

                                HasDiceRight = true;


                            }

                        }
                        else if (GameDice.Length < 4)
                        {
                            // The last die of an array with fewer than 4 entries is also treated
                            // as having a stopped right neighbour.
                            if (ThisDiceID + 1 == GameDice.Length)
                            {
                                HasDiceRight = true;
                            }
                        }
                        // Left side: the previous die counts when it has stopped; the first die,
                        // at index 0, never widens left.
                        if (ThisDiceID > 0)
                        {
                            if (GameDice.Length > ThisDiceID - 1)
                            {

                                if (!GameDice[ThisDiceID - 1].rolling)
                                {

                                    DiceLeftOfCentreRolled = true;

                                }

                            }
                        }
                    }
                }


                // A die locked forever ignores taps entirely.
                if (dicetype != DiceType.InactiveDice_LockedForever)
                {

                    for (int i = 0; i < MultitouchTapArray.Length; i++)
                    {
                        // After the first hit, the remaining taps are left untouched for other
                        // dice.
                        if (!pressed)
                        {
                            if (MultitouchTapArray[i].X >= 0)
                            {
                                float RectYMultiplier = 1f;
                                // In the battle HUD outside PvP the hit box is 1.8 times the frame
                                // height; in every other case it matches the frame.
                                if (ThisDiceID != -1 && !Game1.PVP_Active)
                                {
                                    RectYMultiplier = 1.8f;
                                }

                                // With both sides open the width doubles about the centre. With
                                // one side open the width becomes 1.5 frame widths and the centre
                                // moves a quarter of the scaled frame width toward that side: for
                                // a 30-pixel frame at scale 2.8 that is 30 × 2.8 × 0.25 = 21
                                // pixels.
                                if (DiceLeftOfCentreRolled == true || HasDiceRight == true)
                                {
                                    if (DiceLeftOfCentreRolled == true && HasDiceRight == true)
                                    {
                                        pressed = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset, scale, (DrawRect.Width) * 2,
                                            ((float)DrawRect.Height) * RectYMultiplier, MultitouchTapArray[i]);
                                    }
                                    else if (DiceLeftOfCentreRolled == true)
                                    {

                                        pressed = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset - new Vector2(DrawRect.Width * scale * 0.25f, 0), scale, (DrawRect.Width) * 1.5f,
                                            ((float)DrawRect.Height) * RectYMultiplier, MultitouchTapArray[i]);
                                    }
                                    else if (HasDiceRight == true)
                                    {
                                        pressed = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset + new Vector2(DrawRect.Width * scale * 0.25f, 0), scale, (DrawRect.Width) * 1.5f,
                                            ((float)DrawRect.Height) * RectYMultiplier, MultitouchTapArray[i]);
                                    }
                                }
                                else
                                {
                                    pressed = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset, scale, (DrawRect.Width),
                                        ((float)DrawRect.Height) * RectYMultiplier, MultitouchTapArray[i]);
                                }
                                if (pressed)
                                {
                                    // Uses up the tap so that no other die in the same frame can
                                    // claim it.
                                    MultitouchTapArray[i] = new Vector2(-1000, -1000);
                                    // With the flag false the call only reports the hit. With it
                                    // true the die stops, Locked and empty dice keep their reduced
                                    // alpha, and a stop sound plays.
                                    if (DureingGameLoopCheck)
                                    {
                                        rolling = false;
                                        if (dicetype != DiceType.EmptySlot && dicetype != DiceType.Locked)
                                        {
                                            SetAlpha(false, 0, 1.0f, 1.0f);
                                        }

                                        PlayDicveStopSoundSFX(false);

                                    }

                                }

                            }
                        }

                    }
                }

            }
            return pressed;

        }

        /// <summary>
        /// Chooses one stop sound during the Game state, in priority order: a 1 on a type listed by
        /// DoesThisDiceTypeRollAOne first, then an AI stop, then a 6, then the ordinary sound. For
        /// example, an AI stopping an Attack die on 6 plays the AI sound, not the 6 sound. Outside
        /// the Game state, every stop plays the menu navigation sound.
        /// </summary>
        public void PlayDicveStopSoundSFX(bool isAI)
        {
            if (Game1.gamestate == GameState.Game)
            {

                // A 1 takes priority even over an AI stop, so the player hears it whoever stopped
                // the die.
                if (DoesThisDiceTypeRollAOne(dicetype) && RollResult == 1)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.StopDiceOne);
                }
                else if (isAI)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.StopDiceAI);
                }
                else if (RollResult == 6)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.StopDice6);

                }
                else
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.StopDice);
                }

            }
            else
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
            }
        }
        /// <summary>
        /// Next(-50, 50) excludes 50, so each axis is a whole number from -50 to 49. Scaled by 0.1,
        /// that gives an offset from -5.0 to 4.9 in steps of 0.1.
        /// </summary>
        public void SetOffset(out Vector2 offset, Random Rnd)
        {

            int MaxRange = 50;

            float x1 = Rnd.Next(-MaxRange, MaxRange);
            float y1 = Rnd.Next(-MaxRange, MaxRange);

           
            offset = new Vector2(x1 * 0.1f, y1 * 0.1f);
        }

        /// <summary>
        /// Returns a 30 by 33 face frame from a grid of 6 columns by 4 rows: the column comes from
        /// the face value, the row is random, and two given cells are avoided. A value of 0 or less
        /// means pick a face from 1 to 6 at random. The out parameter shares its name with the
        /// ThisDiceGrid field and hides it inside this method.
        /// </summary>
        public Rectangle GetRandomDrawRectangle(Random Rnd, Vector2 Dontmatch, out Vector2 ThisDiceGrid, Vector2 alsodontmatch, int GetRectangleForthisValue)
        {
            Rectangle Thisrect = new Rectangle(0, 0, 0, 0);
            ThisDiceGrid = new Vector2(-1, -1);
            bool loop = true;

            while (loop)
            {
                if (GetRectangleForthisValue <= 0)
                {
                    GetRectangleForthisValue = Rnd.Next(1, 7);
                }
                // The value is 1-based, so decrementing gives the column: 4 becomes column 3. On a
                // retry the decremented value is used again; it is decremented once more, or
                // redrawn once it has reached 0, so a forced value can move to a lower column when
                // its cell is excluded.
                GetRectangleForthisValue--;

                int randomycomponent = Rnd.Next(0, 4);

                ThisDiceGrid = new Vector2(GetRectangleForthisValue, randomycomponent);
                // The loop ends on the first cell that differs from both excluded cells. (-1, -1)
                // never matches, because rows start at 0.
                if (ThisDiceGrid != alsodontmatch)
                {
                    if (ThisDiceGrid != Dontmatch)
                    {
                        loop = false;
                    }
                }

            }



            // Pixel position is the column times 30 and the row times 33: column 3 and row 2 give
            // (90, 66).
            Thisrect = new Rectangle(GetRectangleForthisValue * 30, ((int)ThisDiceGrid.Y) * 33, 30, 33);

            return Thisrect;
        }

        /// <summary>
        /// Unlike GetRandomDrawRectangle, the value is used here as a 0-based column with no
        /// decrement, so the frame for a face of 4 needs GetDiceRectangle(3) to reach the same x =
        /// 90. The row comes from Game1.Rnd, and no cells are avoided.
        /// </summary>
        internal static Rectangle GetDiceRectangle(int GetRectangleForthisValue)
        {
            Rectangle Thisrect = new Rectangle(GetRectangleForthisValue * 30, (Game1.Rnd.Next(0, 4)) * 33, 30, 33);
            return Thisrect;

        }

        /// <summary>
        /// Advances the colour cycle of the shared highlight. Because the sprite is static, one
        /// call animates the highlight for every die that draws it.
        /// </summary>
        public static void UpdateHighlight(float DeltaTime)
        {

            DiceHighlight.ColourCycle(.2f, 1f, 1f, 1f, .5f, 1f, 1f);
            DiceHighlight.UpdateColours(DeltaTime);
        }



        /// <summary>
        /// Draws the die in one of three states and returns the anchor point for its text: the HUD
        /// offset plus vLocation plus the shared ReRollOffset. A die locked forever draws nothing.
        /// A rolling die draws its trail and the question mark. A stopped die draws its face,
        /// overlays and highlights, then the roll number or bonus label in play, or its name in the
        /// menu. Every part adds ReRollOffset, so the shared slide moves them all together.
        /// </summary>
        public Vector2 DrawDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 DiceHudOffset, float AlphaMultiplierForCustomization, bool DrawFromMenuWithHighlight, bool LockedToCharacter, Game1 Game1instance,float VerticalYOffsetForDiceText, bool DrawRollResult= true)
        {

            // Text is placed at this point minus VerticalYOffsetForDiceText, and the same point is
            // returned so callers can place their own text.
            Vector2 DrawNumberLoc = DiceHudOffset + vLocation + ReRollOffset;

            // A die locked forever draws nothing but still returns the text anchor.
            if (dicetype == DiceType.InactiveDice_LockedForever)
            {

            }
            else if (rolling)
            {

                #region dice highlight
                if (HotSelectedForGamePadMode)
                {
                    // The gamepad focus highlight is 1.2 times the normal highlight size, and the
                    // shared highlight's red channel scales its alpha.
                    DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * scale * Game1.ScreenRationReductionMultiplier.Y * 1.2f,
                        0, true, DiceHighlight.DrawRect, .3f * DiceHighlight.fRed, CharacterSelect.FastFlashingForSelect.GetColour());
                }
                #endregion
                // The three trail frames, each nudged by its own jitter, fade from fAlpha to
                // fAlpha minus 1/3 and minus 2/3: at full alpha they draw at 1, about 0.67 and
                // about 0.33.
                Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation+Offset0 + ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y,
                    0, true, DrawRect0, fAlpha, GetColour());

                Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation+Offset1 + ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y,
                 0, true, DrawRect1, fAlpha - ((1.0f) / 3.0f), GetColour());

                Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation+Offset2 + ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y,
                    0, true, DrawRect2, fAlpha - ((2.0f) / 3.0f), GetColour());

                // The mark's scale is multiplied by the die's scale over 4; at the default 2.8
                // that factor is 0.7.
                QuestionMark.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + QuestionMark.vLocation + ReRollOffset, 
                    QuestionMark.scale * Game1.ScreenRationReductionMultiplier.Y*(scale/4), 0, true);
            }
            else
            {
                #region dice highlight
                // The menu highlight sits behind a die that is not locked to a character, coloured
                // by the shared customization upgrade colour; dice locked to a character get the
                // padlock at the end instead.
                if (DrawFromMenuWithHighlight && !LockedToCharacter)
                {
                    DiceHighlight.SetDrawOriginToCentre();

                    DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * scale * Game1.ScreenRationReductionMultiplier.Y,
                        0, true, DiceHighlight.DrawRect, CustomizationUpgradeColour.UpgradeColour.fAlpha, CustomizationUpgradeColour.UpgradeColour.GetColour());
                }
                // The swap highlight is drawn here behind the face and again further down, over
                // the overlays, in the flashing colour.
                if (DiceSelectedForSwap && !Game1.Feature_Customization_DiceCustomizationDisabled)
                {
                    DiceHighlight.SetDrawOriginToCentre();
                    DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * scale * Game1.ScreenRationReductionMultiplier.Y,
                        0, true, DiceHighlight.DrawRect, .8f * DiceHighlight.fRed, Color.White);
                }
                #endregion
                // An empty slot shows its face only in the menu; in play its face is skipped.
                if (dicetype != DiceType.EmptySlot || Game1.gamestate == GameState.Menu)
                {
                    // AlphaMultiplierForCustomization fades the face and both overlays together.
                    Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y,
                        0, true, DrawRect, fAlpha * AlphaMultiplierForCustomization, GetColour());
                }

                // The whole-party overlay is drawn for dice flagged in the constructor, except
                // empty slots, Locked dice and None.
                if (HitsMultipleAtOnce && dicetype != DiceType.EmptySlot && dicetype != DiceType.Locked
                    && dicetype != DiceType.None)
                {
                    Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y,
                   0, true, MultiPlierOverlayrect, fAlpha * AlphaMultiplierForCustomization, Color.White, MultiplierOverlayOrigin);
                }

                // The elemental overlay needs a real element in elementForDice and a die type that
                // is not poison, health, an empty slot, Locked or None.
                if (elementForDice != Element_Or_AttackType.Neutral && !IsThisAPoisonDice( dicetype)
                    && !IsThisAHealthDice (dicetype) && elementForDice != Element_Or_AttackType.None && dicetype != DiceType.EmptySlot  && dicetype != DiceType.Locked
                    && dicetype != DiceType.None)
                {
                    Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y,
                    0, true, ElementalOverlayRectangle, fAlpha * AlphaMultiplierForCustomization, Color.White, ElementalDrawOrigin);
                }

                if (DiceSelectedForSwap && !Game1.Feature_Customization_DiceCustomizationDisabled)
                {
                    #region  swap highlight
                    DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * scale * Game1.ScreenRationReductionMultiplier.Y, 0,
                        true, DiceHighlight.DrawRect, .3f * DiceHighlight.fRed, CharacterSelect.FastFlashingForSelect.GetColour());

                    #endregion
                }






                #region  dice highlight for multitouchtesting
                if (HotSelectedForGamePadMode)
                {

                    DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * scale * Game1.ScreenRationReductionMultiplier.Y * 1.2f, 0,
                        true, DiceHighlight.DrawRect, .3f * DiceHighlight.fRed, CharacterSelect.FastFlashingForSelect.GetColour());

                }
                #endregion


                #region captured point
                // Outside the menu, or while DrawpoiintsWithScale is set, this branch owns the
                // text. The scaled-points case writes nothing here; otherwise text waits for the
                // shared slide.
                if (Game1.gamestate != GameState.Menu || DrawpoiintsWithScale)
                {
                    if (DrawpoiintsWithScale)
                    {
                    }
                    else
                    {
                        // Numbers are hidden while the dice slide, and reappear once ReRollOffset
                        // reaches TargetReRollOffset, including when the dice are parked off
                        // screen.
                        if (ReRollOffset == TargetReRollOffset)
                        {
                            // A bonus label replaces the roll number, and the labels use different
                            // colours.
                            if (dicepointstype != DicePointsType.None)
                            {
                                if (dicepointstype == DicePointsType.Double)
                                {
                                    TextFunctions.DrawJustifiedText(AllGameText.Dice_DoubleX2, 2, new Vector2(DrawNumberLoc.X, DrawNumberLoc.Y - VerticalYOffsetForDiceText),
                                        Color.PaleGreen, fAlpha, GameFont, pointspritebatch,true,true);
                                }
                                if (dicepointstype == DicePointsType.Triple)
                                {
                                    TextFunctions.DrawJustifiedText(AllGameText.Dice_TripleX3, 2, new Vector2(DrawNumberLoc.X, DrawNumberLoc.Y - VerticalYOffsetForDiceText),
                                       Color.YellowGreen, fAlpha, GameFont, pointspritebatch, true,true);
                                }
                                if (dicepointstype == DicePointsType.Quadruple)
                                {
                                    TextFunctions.DrawJustifiedText(AllGameText.Dice_QuadX4, 2, new Vector2(DrawNumberLoc.X, DrawNumberLoc.Y - VerticalYOffsetForDiceText),
                                        Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true,true);
                                }
                            }
                            else
                            {
                                // Empty slots show no number, and callers can pass DrawRollResult
                                // as false to hide it for other dice.
                                if (dicetype != DiceType.EmptySlot && DrawRollResult)
                                {
                                    TextFunctions.DrawJustifiedText(string.Empty + RollResult, 2, new Vector2(DrawNumberLoc.X, DrawNumberLoc.Y - VerticalYOffsetForDiceText),
                                        Color.White, fAlpha, GameFont, pointspritebatch, true, true);
                                }
                            }

                        }
                    }
                }
                else
                {
                    // In the menu the die shows its name instead of a number.
                    if (!NoText)
                    {
                        string DiceName = GetDiceName();

                        TextFunctions.DrawJustifiedText(DiceName, 2, new Vector2(DrawNumberLoc.X, DrawNumberLoc.Y - VerticalYOffsetForDiceText),
                            Color.White, fAlpha * AlphaMultiplierForCustomization, GameFont, pointspritebatch, true, true);
                        // A Locked die also gets the padlock over its face at 0.6 alpha.
                        if (dicetype == DiceType.Locked)
                        {
                            Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation+ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y,
                            0, true, PadlockRect, .6f, Color.White);
                        }

                    }

                }

                // A die locked to a character gets a grey padlock at half the die's scale, drawn
                // with the die's own draw origin scaled by 2.3.
                if (LockedToCharacter)
                {
                    Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, scale * Game1.ScreenRationReductionMultiplier.Y * 0.5f,
                            0, true, PadlockRect, .5f, Color.Gray, DrawOrigin * 2.3f);
                }
            }
          #endregion

           
            return DrawNumberLoc;
        }

        /// <summary>
        /// Short name shown under a die in the menu. A type with no match falls back to
        /// DiceName_Normal; this covers Attack and the single-target elemental types. Every check
        /// is an exact equality, so the order of the checks does not matter. Whole-party types read
        /// TransitionalText, and the whole-party poison types use its short-name strings.
        /// </summary>
        private string GetDiceName()
        {

            string DiceName = AllGameText.DiceName_Normal;
            if(dicetype == DiceType.DigitDiceA)
            {
                DiceName = AllGameText.DiceName_DigitDiceA;
               
            }else if(dicetype == DiceType.DigitDiceB)
            {
                DiceName = AllGameText.DiceName_DigitDiceB;
            }
            else if (dicetype == DiceType.Attack_GreaterThanOne)
            {
                DiceName = AllGameText.DiceName_GreaterThanOne;
            }
            else if (dicetype == DiceType.Attack_GreaterThanTwo)
            {
                DiceName = AllGameText.DiceName_GreaterThanTwo;
            }
            else if (dicetype == DiceType.Attack_GreaterThanThree)
            {
                DiceName = AllGameText.DiceName_GreaterThanThree;
            }
            else if (dicetype == DiceType.Health)
            {
                DiceName = AllGameText.DiceName_Health;
            }
            else if (dicetype == DiceType.Health_GreaterThanOne)
            {
                DiceName = AllGameText.DiceName_HealthGreaterThanOne;
            }
            else if (dicetype == DiceType.Health_GreaterThanTwo)
            {
                DiceName = AllGameText.DiceName_HealthGreaterThanTwo;
            }
            else if (dicetype == DiceType.Health_GreaterThanThree)
            {
                DiceName = AllGameText.DiceName_HealthGreaterThanThree;
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanOne)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier_GreaterThanOne;
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanTwo)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier_GreaterThanTwo;
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanThree)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier_GreaterThanThree;
            }
            else if (dicetype == DiceType.HealthMult1_2)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier1_2;
            }
            else if (dicetype == DiceType.HealthMult1_3)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier1_3;
            }
            else if (dicetype == DiceType.HealthMult1_4)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier1_4;
            }
            else if (dicetype == DiceType.HealthMult1_5)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier1_5;
            }
            else if (dicetype == DiceType.HealthMult1_6)
            {
                DiceName = AllGameText.DiceName_HealthMultiplier1_6;
            }
            else if (dicetype == DiceType.Attack_Multiplier1_4)
            {
                DiceName = AllGameText.DiceName_Muliplier1_4;
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanOne)
            {
                DiceName = AllGameText.DiceName_Multiplier_GreaterThanOne;
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanTwo)
            {
                DiceName = AllGameText.DiceName_Multiplier_GreaterThanTwo;
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanThree)
            {
                DiceName = AllGameText.DiceName_Multiplier_GreaterThanThree;
            }
            else if (dicetype == DiceType.Attack_Multiplier1_2)
            {
                DiceName = AllGameText.DiceName_Multiplier1_2;
            }
            else if (dicetype == DiceType.Attack_Multiplier1_3)
            {
                DiceName = AllGameText.DiceName_Multiplier1_3;
            }
            else if (dicetype == DiceType.Attack_Multiplier1_5)
            {
                DiceName = AllGameText.DiceName_Multiplier1_5;
            }
            else if (dicetype == DiceType.Attack_Multiplier1_6)
            {
                DiceName = AllGameText.DiceName_Multiplier1_6;
            }
            else if (dicetype == DiceType.PoisonDice)
            {
                DiceName = AllGameText.DiceName_Poison;
            }
            else if (dicetype == DiceType.PoisonDiceTimesTwo)
            {
                DiceName = AllGameText.DiceName_PoisonDBL;
            }
            else if (dicetype == DiceType.PoisonDiceTimesThree)
            {
                DiceName = AllGameText.DiceName_PoisonTPL;
            }
            else if (dicetype == DiceType.PoisonDiceTimesFour)
            {
                DiceName = AllGameText.DiceName_PoisonQDL;
            }
            else if (dicetype == DiceType.PoisonDiceTimesFive)
            {
                DiceName = AllGameText.DiceName_PoisonQUIN;
            }
            else if (dicetype == DiceType.PoisonDieceTimesSix)
            {
                DiceName = AllGameText.DiceName_PoisonSEX;
            }
            else if (dicetype == DiceType.AttackDiceTimestwo)
            {
                DiceName = AllGameText.DiceName_AttackDBL;
            }
            else if (dicetype == DiceType.AttackDiceTimesThree)
            {
                DiceName = AllGameText.DiceName_AttackTPL;
            }
            else if (dicetype == DiceType.AttackDiceTimesFour)
            {
                DiceName = AllGameText.DiceName_AttackQDL;
            }
            else if (dicetype == DiceType.AttackDiceTimesFive)
            {
                DiceName = AllGameText.DiceName_AttackQUIN;
            }
            else if (dicetype == DiceType.AttackDiceTimesSix)
            {
                DiceName = AllGameText.DiceName_AttackSEX;
            }
            else if (dicetype == DiceType.EmptySlot)
            {
                DiceName = AllGameText.DiceName_EmptySlot;
            }
            else if (dicetype == DiceType.Locked)
            {
                DiceName = AllGameText.DiceName_Locked;
            }

            #region multihealthdice

            else if (dicetype == DiceType.MultiHealth)
            {
                // Whole-party health types take their names from TransitionalText, matching
                // GetDiceTypeToSTring.
                DiceName = TransitionalText.DiceName_MultiHealth;
            }
            else if (dicetype == DiceType.MultiHealthTimes_2)
            {
                DiceName = TransitionalText.DiceName_MultiHealthTimes_2;
            }
            else if (dicetype == DiceType.MultiHealthTimes_3)
            {
                DiceName = TransitionalText.DiceName_MultiHealthTimes_3;
            }
            else if (dicetype == DiceType.MultiHealthTimes_4)
            {
                DiceName = TransitionalText.DiceName_MultiHealthTimes_4;
            }
            else if (dicetype == DiceType.MultiHealthTimes_5)
            {
                DiceName = TransitionalText.DiceName_MultiHealthTimes_5;
            }
            else if (dicetype == DiceType.MultiHealthTimes_6)
            {
                DiceName = TransitionalText.DiceName_MultiHealthTimes_6;
            }

            else if (dicetype == DiceType.MultiHealthResult3_6)
            {
                DiceName = TransitionalText.DiceName_MultiHealthT3_6;
            }
            else if (dicetype == DiceType.MultiHealthResult4_6)
            {
                DiceName = TransitionalText.DiceName_MultiHealthT4_6;
            }

            #endregion

            #region multiatkdice

            else if (dicetype == DiceType.MultiAttack)
            {
                DiceName = TransitionalText.DiceName_MultiAttack;
            }
            else if (dicetype == DiceType.MultiAttackGreaterThan1)
            {
                DiceName = TransitionalText.DiceName_MultiAttackGreaterThan1;
            }
            else if (dicetype == DiceType.MultiAttackGreaterThan2)
            {
                DiceName = TransitionalText.DiceName_MultiAttackGreaterThan2;
            }
            else if (dicetype == DiceType.MultiAttackGreaterThan3)
            {
                DiceName = TransitionalText.DiceName_MultiAttackGreaterThan3;
            }
            else if (dicetype == DiceType.MultiAttackTimes2)
            {
                DiceName = TransitionalText.DiceName_MultiAttackTimes_2;
            }
            else if (dicetype == DiceType.MultiAttackTimes3)
            {
                DiceName = TransitionalText.DiceName_MultiAttackTimes_3;
            }
            else if (dicetype == DiceType.MultiAttackTimes4)
            {
                DiceName = TransitionalText.DiceName_MultiAttackTimes_4;
            }
            else if (dicetype == DiceType.MultiAttackTimes5)
            {
                DiceName = TransitionalText.DiceName_MultiAttackTimes_5;
            }
            else if (dicetype == DiceType.MultiAttackTimes6)
            {
                DiceName = TransitionalText.DiceName_MultiAttackTimes_6;
            }
            #endregion

            #region multifireatkdice


            else if (dicetype == DiceType.MultiFire_Attack)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttack;
            }
            else if (dicetype == DiceType.MultiFire_AttackGreaterThan1)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackGreaterThan1;
            }
            else if (dicetype == DiceType.MultiFire_AttackGreaterThan2)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackGreaterThan2;
            }
            else if (dicetype == DiceType.MultiFire_AttackGreaterThan3)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackGreaterThan3;
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes2)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackTimes_2;
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes3)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackTimes_3;
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes4)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackTimes_4;
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes5)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackTimes_5;
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes6)
            {
                DiceName = TransitionalText.DiceName_MultiFireAttackTimes_6;
            }
            #endregion

            #region multiforestatk

            else if (dicetype == DiceType.MultiForest_Attack)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttack;
            }
            else if (dicetype == DiceType.MultiForest_AttackGreaterThan1)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackGreaterThan1;
            }
            else if (dicetype == DiceType.MultiForest_AttackGreaterThan2)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackGreaterThan2;
            }
            else if (dicetype == DiceType.MultiForest_AttackGreaterThan3)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackGreaterThan3;
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes2)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackTimes_2;
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes3)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackTimes_3;
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes4)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackTimes_4;
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes5)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackTimes_5;
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes6)
            {
                DiceName = TransitionalText.DiceName_MultiForestAttackTimes_6;
            }
            #endregion

            #region multiwateratkdice


            else if (dicetype == DiceType.MultiWater_Attack)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttack;
            }
            else if (dicetype == DiceType.MultiWater_AttackGreaterThan1)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackGreaterThan1;
            }
            else if (dicetype == DiceType.MultiWater_AttackGreaterThan2)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackGreaterThan2;
            }
            else if (dicetype == DiceType.MultiWater_AttackGreaterThan3)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackGreaterThan3;
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes2)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackTimes_2;
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes3)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackTimes_3;
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes4)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackTimes_4;
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes5)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackTimes_5;
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes6)
            {
                DiceName = TransitionalText.DiceName_MultiWaterAttackTimes_6;
            }
            #endregion

            #region multipoison

            else if (dicetype == DiceType.MultiPoison)
            {
                // Whole-party poison uses the short-name strings here, while GetDiceTypeToSTring
                // uses the full names.
                DiceName = TransitionalText.DiceShortName_MultiPoison;
            }
            else if (dicetype == DiceType.MultiPoisonGreaterThan1)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonGreaterThan1;
            }
            else if (dicetype == DiceType.MultiPoisonGreaterThan2)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonGreaterThan2;
            }
            else if (dicetype == DiceType.MultiPoisonGreaterThan3)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonGreaterThan3;
            }
            else if (dicetype == DiceType.MultiPoisonTimes2)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonTimes2;
            }
            else if (dicetype == DiceType.MultiPoisonTimes3)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonTimes3;
            }
            else if (dicetype == DiceType.MultiPoisonTimes4)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonTimes4;
            }
            else if (dicetype == DiceType.MultiPoisonTimes5)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonTimes5;
            }
            else if (dicetype == DiceType.MultiPoisonTimes6)
            {
                DiceName = TransitionalText.DiceShortName_MultiPoisonTimes6;
            }

            #endregion

            return DiceName;
        }

        /// <summary>
        /// True for the single-target fire types, including the multipliers and Times variants, and
        /// for every whole-party fire type. It checks only the DiceType, never elementForDice.
        /// IsThisAnElementalDice combines it with the water and forest checks below.
        /// </summary>
        public static bool IsThisAFireDice(DiceType thisdicetype)
        {
            bool thisisafiredice = false;

            if (thisdicetype == DiceType.Fire_At ||
                thisdicetype == DiceType.Fire_At_GreaterThanOne ||
                thisdicetype == DiceType.Fire_At_GreaterThanTwo ||
                thisdicetype == DiceType.Fire_At_GreaterThanThree ||
                thisdicetype == DiceType.Fire_At_Multiplier1_2 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_3 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_4 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_5 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_6 ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanThree ||

                #region multifire
                thisdicetype == DiceType.Fire_AtDiceTimestwo ||
                thisdicetype == DiceType.Fire_AtDiceTimesThree ||
                thisdicetype == DiceType.Fire_AtDiceTimesFour ||
                thisdicetype == DiceType.Fire_AtDiceTimesFive ||
                thisdicetype == DiceType.Fire_AtDiceTimesSix ||

                thisdicetype == DiceType.MultiFire_Attack ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes2 ||
                thisdicetype == DiceType.MultiFire_AttackTimes3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes4 ||
                thisdicetype == DiceType.MultiFire_AttackTimes5 ||
                thisdicetype == DiceType.MultiFire_AttackTimes6

                #endregion
                )
            {
                thisisafiredice = true;
            }
            return thisisafiredice;
        }

        /// <summary>
        /// The water counterpart of IsThisAFireDice, built the same way: single-target water types
        /// plus every whole-party water type.
        /// </summary>
        public static bool IsThisAWaterDice(DiceType thisdicetype)
        {
            bool thisisawaterdice = false;

            if (thisdicetype == DiceType.Water_At ||
                thisdicetype == DiceType.Water_At_GreaterThanOne ||
                thisdicetype == DiceType.Water_At_GreaterThanTwo ||
                thisdicetype == DiceType.Water_At_GreaterThanThree ||
                thisdicetype == DiceType.Water_At_Multiplier1_2 ||
                thisdicetype == DiceType.Water_At_Multiplier1_3 ||
                thisdicetype == DiceType.Water_At_Multiplier1_4 ||
                thisdicetype == DiceType.Water_At_Multiplier1_5 ||
                thisdicetype == DiceType.Water_At_Multiplier1_6 ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Water_AtDiceTimestwo ||
                thisdicetype == DiceType.Water_AtDiceTimesThree ||
                thisdicetype == DiceType.Water_AtDiceTimesFour ||
                thisdicetype == DiceType.Water_AtDiceTimesFive ||
                thisdicetype == DiceType.Water_AtDiceTimesSix ||

                #region multiwater
                thisdicetype == DiceType.MultiWater_Attack ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes2 ||
                thisdicetype == DiceType.MultiWater_AttackTimes3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes4 ||
                thisdicetype == DiceType.MultiWater_AttackTimes5 ||
                thisdicetype == DiceType.MultiWater_AttackTimes6
                #endregion
                )
            {
                thisisawaterdice = true;
            }
            return thisisawaterdice;
        }

        /// <summary>
        /// The forest counterpart, with the same structure: single-target forest types plus every
        /// whole-party forest type.
        /// </summary>
        public static bool IsThisAForestDice(DiceType thisdicetype)
        {
            bool thisisaforestdice = false;

            if (thisdicetype == DiceType.Forest_At ||
                thisdicetype == DiceType.Forest_At_GreaterThanOne ||
                thisdicetype == DiceType.Forest_At_GreaterThanTwo ||
                thisdicetype == DiceType.Forest_At_GreaterThanThree ||
                thisdicetype == DiceType.Forest_At_Multiplier1_2 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_3 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_4 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_5 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_6 ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Forest_AtDiceTimestwo ||
                thisdicetype == DiceType.Forest_AtDiceTimesThree ||
                thisdicetype == DiceType.Forest_AtDiceTimesFour ||
                thisdicetype == DiceType.Forest_AtDiceTimesFive ||
                thisdicetype == DiceType.Forest_AtDiceTimesSix ||
                #region multiforest
                thisdicetype == DiceType.MultiForest_Attack ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes2 ||
                thisdicetype == DiceType.MultiForest_AttackTimes3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes4 ||
                thisdicetype == DiceType.MultiForest_AttackTimes5 ||
                thisdicetype == DiceType.MultiForest_AttackTimes6
                #endregion
                )
            {
                thisisaforestdice = true;
            }
            return thisisaforestdice;
        }

        /// <summary>
        /// True for every whole-party Multi type: health, plain attack, each element, and poison.
        /// The constructor uses it to set HitsMultipleAtOnce, which decides whether DrawDice adds
        /// the whole-party overlay.
        /// </summary>
        public static bool IsThisAWholePartyEffectDice(DiceType thisdicetype)
        {
            bool thisisamultiplayerdice = false;

            if (thisdicetype == DiceType.MultiHealth ||
                thisdicetype == DiceType.MultiHealthResult3_6 ||
                thisdicetype == DiceType.MultiHealthResult4_6 ||
                thisdicetype == DiceType.MultiHealthTimes_2 ||
                thisdicetype == DiceType.MultiHealthTimes_3 ||
                thisdicetype == DiceType.MultiHealthTimes_4 ||
                thisdicetype == DiceType.MultiHealthTimes_5 ||
                thisdicetype == DiceType.MultiHealthTimes_6 ||
                thisdicetype == DiceType.MultiAttack ||
                thisdicetype == DiceType.MultiAttackGreaterThan1 ||
                thisdicetype == DiceType.MultiAttackGreaterThan2 ||
                thisdicetype == DiceType.MultiAttackGreaterThan3 ||
                thisdicetype == DiceType.MultiAttackTimes2 ||
                thisdicetype == DiceType.MultiAttackTimes3 ||
                thisdicetype == DiceType.MultiAttackTimes4 ||
                thisdicetype == DiceType.MultiAttackTimes5 ||
                thisdicetype == DiceType.MultiAttackTimes6 ||

                #region multiplayer types
                thisdicetype == DiceType.MultiFire_Attack ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes2 ||
                thisdicetype == DiceType.MultiFire_AttackTimes3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes4 ||
                thisdicetype == DiceType.MultiFire_AttackTimes5 ||
                thisdicetype == DiceType.MultiFire_AttackTimes6 ||
                thisdicetype == DiceType.MultiWater_Attack ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes2 ||
                thisdicetype == DiceType.MultiWater_AttackTimes3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes4 ||
                thisdicetype == DiceType.MultiWater_AttackTimes5 ||
                thisdicetype == DiceType.MultiWater_AttackTimes6 ||
                thisdicetype == DiceType.MultiForest_Attack ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes2 ||
                thisdicetype == DiceType.MultiForest_AttackTimes3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes4 ||
                thisdicetype == DiceType.MultiForest_AttackTimes5 ||
                thisdicetype == DiceType.MultiForest_AttackTimes6 ||
                thisdicetype == DiceType.MultiPoison ||
                thisdicetype == DiceType.MultiPoisonGreaterThan1 ||
                thisdicetype == DiceType.MultiPoisonGreaterThan2 ||
                thisdicetype == DiceType.MultiPoisonGreaterThan3 ||
                thisdicetype == DiceType.MultiPoisonTimes2 ||
                thisdicetype == DiceType.MultiPoisonTimes3 ||
                thisdicetype == DiceType.MultiPoisonTimes4 ||
                thisdicetype == DiceType.MultiPoisonTimes5 ||
                thisdicetype == DiceType.MultiPoisonTimes6
                #endregion
                )
            {
                thisisamultiplayerdice = true;
            }

            return thisisamultiplayerdice;
        }


        /// <summary>
        /// Reports whether a type multiplies its own result, and by how much, through
        /// MultiplierValue, which stays 1 when the answer is false. AttackDiceTimesFour gives true
        /// and 4; MultiHealthTimes_2 gives true and 2. The list covers plain attack, plain poison,
        /// and the whole-party health, attack and poison Times types. Elemental Times types, such
        /// as Fire_AtDiceTimestwo and MultiFire_AttackTimes2, return false with 1.
        /// </summary>
        public static bool IsThisASelfMultiplierDice(DiceType thisdicetype, out int MultiplierValue)
        {
            MultiplierValue = 1;


            bool IsMultiplier = false;

            if (
                thisdicetype == DiceType.AttackDiceTimesFive ||
                thisdicetype == DiceType.AttackDiceTimesFour ||
                thisdicetype == DiceType.AttackDiceTimesSix ||
                thisdicetype == DiceType.AttackDiceTimesThree ||
                thisdicetype == DiceType.AttackDiceTimestwo ||
                thisdicetype == DiceType.PoisonDiceTimesFive ||
                thisdicetype == DiceType.PoisonDiceTimesFour ||
                thisdicetype == DiceType.PoisonDiceTimesThree ||
                thisdicetype == DiceType.PoisonDiceTimesTwo ||
                thisdicetype == DiceType.PoisonDieceTimesSix ||

                // multiplayer types
                thisdicetype == DiceType.MultiHealthTimes_2 ||
                thisdicetype == DiceType.MultiHealthTimes_3 ||
                thisdicetype == DiceType.MultiHealthTimes_4 ||
                thisdicetype == DiceType.MultiHealthTimes_5 ||
                thisdicetype == DiceType.MultiHealthTimes_6 ||
                thisdicetype == DiceType.MultiAttackTimes2 ||
                thisdicetype == DiceType.MultiAttackTimes3 ||
                thisdicetype == DiceType.MultiAttackTimes4 ||
                thisdicetype == DiceType.MultiAttackTimes5 ||
                thisdicetype == DiceType.MultiAttackTimes6 ||
                thisdicetype == DiceType.MultiPoisonTimes2 ||
                thisdicetype == DiceType.MultiPoisonTimes3 ||
                thisdicetype == DiceType.MultiPoisonTimes4 ||
                thisdicetype == DiceType.MultiPoisonTimes5 ||
                thisdicetype == DiceType.MultiPoisonTimes6
                )
            {

                IsMultiplier = true;
                // Checks run from the highest factor down, and every listed type matches exactly
                // one of them, five types for each factor from 6 to 2.
                if (thisdicetype == DiceType.AttackDiceTimesSix ||
                thisdicetype == DiceType.PoisonDieceTimesSix ||
                thisdicetype == DiceType.MultiHealthTimes_6 ||
                thisdicetype == DiceType.MultiAttackTimes6 ||
                thisdicetype == DiceType.MultiPoisonTimes6)
                {
                    MultiplierValue = 6;
                }
                else if (thisdicetype == DiceType.AttackDiceTimesFive ||
                thisdicetype == DiceType.PoisonDiceTimesFive ||
                thisdicetype == DiceType.MultiHealthTimes_5 ||
                thisdicetype == DiceType.MultiAttackTimes5 ||
                thisdicetype == DiceType.MultiPoisonTimes5)
                {
                    MultiplierValue = 5;
                }
                else if (thisdicetype == DiceType.AttackDiceTimesFour ||
                thisdicetype == DiceType.PoisonDiceTimesFour ||
                thisdicetype == DiceType.MultiHealthTimes_4 ||
                thisdicetype == DiceType.MultiAttackTimes4 ||
                thisdicetype == DiceType.MultiPoisonTimes4)
                {
                    MultiplierValue = 4;
                }
                else if (thisdicetype == DiceType.AttackDiceTimesThree ||
                thisdicetype == DiceType.PoisonDiceTimesThree ||
                thisdicetype == DiceType.MultiHealthTimes_3 ||
                thisdicetype == DiceType.MultiAttackTimes3 ||
                thisdicetype == DiceType.MultiPoisonTimes3)
                {
                    MultiplierValue = 3;
                }
                else if (thisdicetype == DiceType.AttackDiceTimestwo ||
                thisdicetype == DiceType.PoisonDiceTimesTwo ||
                thisdicetype == DiceType.MultiHealthTimes_2 ||
                thisdicetype == DiceType.MultiAttackTimes2 ||
                thisdicetype == DiceType.MultiPoisonTimes2)
                {
                    MultiplierValue = 2;
                }
            }


            return IsMultiplier;
        }


        /// <summary>
        /// Plain poison types and every whole-party poison type. SetUpRoll uses this to set
        /// PointsType to Poison, and DrawDice uses it to keep the elemental overlay off poison
        /// dice.
        /// </summary>
        public static bool IsThisAPoisonDice(DiceType thisdicetype)
        {
            bool Ispoison = false;

            if (
            thisdicetype == DiceType.PoisonDice ||
            thisdicetype == DiceType.PoisonDiceTimesFive ||
            thisdicetype == DiceType.PoisonDiceTimesFour ||
            thisdicetype == DiceType.PoisonDiceTimesThree ||
            thisdicetype == DiceType.PoisonDiceTimesTwo ||
            thisdicetype == DiceType.PoisonDieceTimesSix ||

             #region multiplayer dice
              thisdicetype == DiceType.MultiPoison ||
              thisdicetype == DiceType.MultiPoisonGreaterThan1 ||
              thisdicetype == DiceType.MultiPoisonGreaterThan2 ||
              thisdicetype == DiceType.MultiPoisonGreaterThan3 ||
              thisdicetype == DiceType.MultiPoisonTimes2 ||
              thisdicetype == DiceType.MultiPoisonTimes3 ||
              thisdicetype == DiceType.MultiPoisonTimes4 ||
              thisdicetype == DiceType.MultiPoisonTimes5 ||
              thisdicetype == DiceType.MultiPoisonTimes6
             #endregion
             )
            {
                Ispoison = true;

            }
            return Ispoison;
        }
        /// <summary>
        /// The single-target health types, their multipliers, and every whole-party health type.
        /// SetUpRoll uses this to set PointsType to Heal, and DrawDice skips the elemental overlay
        /// for these dice.
        /// </summary>
        public static bool IsThisAHealthDice(DiceType thisdicetype)
        {
            bool ishealth = false;


            if (
            thisdicetype == DiceType.Health ||
            thisdicetype == DiceType.Health_GreaterThanOne ||
            thisdicetype == DiceType.Health_GreaterThanThree ||
            thisdicetype == DiceType.Health_GreaterThanTwo ||
            thisdicetype == DiceType.HealthMult_GreaterThanOne ||
            thisdicetype == DiceType.HealthMult_GreaterThanThree ||
            thisdicetype == DiceType.HealthMult_GreaterThanTwo ||
            thisdicetype == DiceType.HealthMult1_2 ||
            thisdicetype == DiceType.HealthMult1_3 ||
            thisdicetype == DiceType.HealthMult1_4 ||
            thisdicetype == DiceType.HealthMult1_5 ||
            thisdicetype == DiceType.HealthMult1_6 ||

            #region multiplayer dice
            thisdicetype == DiceType.MultiHealth ||
            thisdicetype == DiceType.MultiHealthResult3_6 ||
            thisdicetype == DiceType.MultiHealthResult4_6 ||
            thisdicetype == DiceType.MultiHealthTimes_2 ||
            thisdicetype == DiceType.MultiHealthTimes_3 ||
            thisdicetype == DiceType.MultiHealthTimes_4 ||
            thisdicetype == DiceType.MultiHealthTimes_5 ||
            thisdicetype == DiceType.MultiHealthTimes_6
            #endregion

            )
            {
                ishealth = true;

            }
            return ishealth;
        }

        /// <summary>
        /// True when any one of the fire, forest or water checks matches, so it includes the
        /// whole-party elemental types.
        /// </summary>
        public static bool IsThisAnElementalDice(DiceType thisdicetype)
        {
            bool thisdiceisanelemetaldice = false;

            if (IsThisAFireDice(thisdicetype) == true
                || IsThisAForestDice(thisdicetype) == true
                || IsThisAWaterDice(thisdicetype) == true)
            {

                thisdiceisanelemetaldice = true;
            }
            return thisdiceisanelemetaldice;
        }


        /// <summary>
        /// Covers the plain and elemental single-target attack types, including their greater-than,
        /// multiplier and Times variants. None of the whole-party Multi attack types are listed, so
        /// they return false here.
        /// </summary>
        public static bool IsThisAnAttackDice(DiceType thisdicetype)
        {
            bool isanattackdice = false;


            if (thisdicetype == DiceType.Attack ||
           thisdicetype == DiceType.AttackDiceTimesFive ||
           thisdicetype == DiceType.AttackDiceTimesFour ||
           thisdicetype == DiceType.AttackDiceTimesSix ||
           thisdicetype == DiceType.AttackDiceTimesThree ||
           thisdicetype == DiceType.AttackDiceTimestwo ||
           thisdicetype == DiceType.Attack_GreaterThanOne ||
           thisdicetype == DiceType.Attack_GreaterThanThree ||
           thisdicetype == DiceType.Attack_GreaterThanTwo ||
           thisdicetype == DiceType.Attack_Multiplier_GreaterThanOne ||
           thisdicetype == DiceType.Attack_Multiplier_GreaterThanThree ||
           thisdicetype == DiceType.Attack_Multiplier_GreaterThanTwo ||
           thisdicetype == DiceType.Attack_Multiplier1_2 ||
           thisdicetype == DiceType.Attack_Multiplier1_3 ||
           thisdicetype == DiceType.Attack_Multiplier1_4 ||
           thisdicetype == DiceType.Attack_Multiplier1_5 ||
           thisdicetype == DiceType.Attack_Multiplier1_6 ||
           thisdicetype == DiceType.Fire_At ||
           thisdicetype == DiceType.Fire_At_GreaterThanOne ||
           thisdicetype == DiceType.Fire_At_GreaterThanTwo ||
           thisdicetype == DiceType.Fire_At_GreaterThanThree ||
           thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanOne ||
           thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo ||
           thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanThree ||
           thisdicetype == DiceType.Fire_At_Multiplier1_2 ||
           thisdicetype == DiceType.Fire_At_Multiplier1_3 ||
           thisdicetype == DiceType.Fire_At_Multiplier1_4 ||
           thisdicetype == DiceType.Fire_At_Multiplier1_5 ||
           thisdicetype == DiceType.Fire_At_Multiplier1_6 ||
           thisdicetype == DiceType.Fire_AtDiceTimestwo ||
           thisdicetype == DiceType.Fire_AtDiceTimesThree ||
           thisdicetype == DiceType.Fire_AtDiceTimesFour ||
           thisdicetype == DiceType.Fire_AtDiceTimesFive ||
           thisdicetype == DiceType.Fire_AtDiceTimesSix ||
           thisdicetype == DiceType.Forest_At ||
           thisdicetype == DiceType.Forest_At_GreaterThanOne ||
           thisdicetype == DiceType.Forest_At_GreaterThanTwo ||
           thisdicetype == DiceType.Forest_At_GreaterThanThree ||
           thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanOne ||
           thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo ||
           thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanThree ||
           thisdicetype == DiceType.Forest_At_Multiplier1_2 ||
           thisdicetype == DiceType.Forest_At_Multiplier1_3 ||
           thisdicetype == DiceType.Forest_At_Multiplier1_4 ||
           thisdicetype == DiceType.Forest_At_Multiplier1_5 ||
           thisdicetype == DiceType.Forest_At_Multiplier1_6 ||
           thisdicetype == DiceType.Forest_AtDiceTimestwo ||
           thisdicetype == DiceType.Forest_AtDiceTimesThree ||
           thisdicetype == DiceType.Forest_AtDiceTimesFour ||
           thisdicetype == DiceType.Forest_AtDiceTimesFive ||
           thisdicetype == DiceType.Forest_AtDiceTimesSix ||
           thisdicetype == DiceType.Water_At ||
           thisdicetype == DiceType.Water_At_GreaterThanOne ||
           thisdicetype == DiceType.Water_At_GreaterThanTwo ||
           thisdicetype == DiceType.Water_At_GreaterThanThree ||
           thisdicetype == DiceType.Water_At_Multiplier_GreaterThanOne ||
           thisdicetype == DiceType.Water_At_Multiplier_GreaterThanTwo ||
           thisdicetype == DiceType.Water_At_Multiplier_GreaterThanThree ||
           thisdicetype == DiceType.Water_At_Multiplier1_2 ||
           thisdicetype == DiceType.Water_At_Multiplier1_3 ||
           thisdicetype == DiceType.Water_At_Multiplier1_4 ||
           thisdicetype == DiceType.Water_At_Multiplier1_5 ||
           thisdicetype == DiceType.Water_At_Multiplier1_6 ||
           thisdicetype == DiceType.Water_AtDiceTimestwo ||
           thisdicetype == DiceType.Water_AtDiceTimesThree ||
           thisdicetype == DiceType.Water_AtDiceTimesFour ||
           thisdicetype == DiceType.Water_AtDiceTimesFive ||
           thisdicetype == DiceType.Water_AtDiceTimesSix)
            {
                isanattackdice = true;
            }
            return isanattackdice;
        }

        /// <summary>
        /// Lists the 1_N and greater-than multiplier types for health, plain attack and each
        /// element. It includes neither the Times types nor any whole-party type. SetUpRoll uses it
        /// to set IsMultiplier.
        /// </summary>
        public static bool IsThisAMultiplierDice(DiceType thisdicetype)
        {
            bool isamultiplierdice = false;

            if (thisdicetype == DiceType.HealthMult_GreaterThanOne ||
                   thisdicetype == DiceType.HealthMult_GreaterThanThree ||
                   thisdicetype == DiceType.HealthMult_GreaterThanTwo ||
                   thisdicetype == DiceType.HealthMult1_2 ||
                   thisdicetype == DiceType.HealthMult1_3 ||
                   thisdicetype == DiceType.HealthMult1_4 ||
                   thisdicetype == DiceType.HealthMult1_5 ||
                   thisdicetype == DiceType.HealthMult1_6 ||
                   thisdicetype == DiceType.Attack_Multiplier_GreaterThanOne ||
                   thisdicetype == DiceType.Attack_Multiplier_GreaterThanThree ||
                   thisdicetype == DiceType.Attack_Multiplier_GreaterThanTwo ||
                   thisdicetype == DiceType.Attack_Multiplier1_2 ||
                   thisdicetype == DiceType.Attack_Multiplier1_3 ||
                   thisdicetype == DiceType.Attack_Multiplier1_4 ||
                   thisdicetype == DiceType.Attack_Multiplier1_5 ||
                   thisdicetype == DiceType.Attack_Multiplier1_6 ||
                   thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanOne ||
                   thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanThree ||
                   thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo ||
                   thisdicetype == DiceType.Fire_At_Multiplier1_2 ||
                   thisdicetype == DiceType.Fire_At_Multiplier1_3 ||
                   thisdicetype == DiceType.Fire_At_Multiplier1_4 ||
                   thisdicetype == DiceType.Fire_At_Multiplier1_5 ||
                   thisdicetype == DiceType.Fire_At_Multiplier1_6 ||
                   thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanOne ||
                   thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanThree ||
                   thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo ||
                   thisdicetype == DiceType.Forest_At_Multiplier1_2 ||
                   thisdicetype == DiceType.Forest_At_Multiplier1_3 ||
                   thisdicetype == DiceType.Forest_At_Multiplier1_4 ||
                   thisdicetype == DiceType.Forest_At_Multiplier1_5 ||
                   thisdicetype == DiceType.Forest_At_Multiplier1_6 ||
                   thisdicetype == DiceType.Water_At_Multiplier_GreaterThanOne ||
                   thisdicetype == DiceType.Water_At_Multiplier_GreaterThanThree ||
                   thisdicetype == DiceType.Water_At_Multiplier_GreaterThanTwo ||
                   thisdicetype == DiceType.Water_At_Multiplier1_2 ||
                   thisdicetype == DiceType.Water_At_Multiplier1_3 ||
                   thisdicetype == DiceType.Water_At_Multiplier1_4 ||
                   thisdicetype == DiceType.Water_At_Multiplier1_5 ||
                   thisdicetype == DiceType.Water_At_Multiplier1_6
                   )
            {
                isamultiplierdice = true;
            }
            return isamultiplierdice;
        }

        /// <summary>
        /// for digit dice
        /// </summary>
        /// <param name="thisdicetype"></param>
        /// <returns></returns>
        public static bool DoesThisDiceTypeRollAOne(DiceType thisdicetype)
        {
            // PlayDicveStopSoundSFX plays the special one sound only for the types listed here.
            // These are the unbounded plain, elemental and whole-party attack types and their
            // Times variants, the digit dice, and plain and whole-party poison with their Times
            // variants. Greater-than, 1_N multiplier and health types are absent, so a 1 on any of
            // them never gets the one sound.
            bool Itrollsaone = false;

            if (thisdicetype == DiceType.Attack ||
                thisdicetype == DiceType.AttackDiceTimesFive ||
                thisdicetype == DiceType.AttackDiceTimesFour ||
                thisdicetype == DiceType.AttackDiceTimesSix ||
                thisdicetype == DiceType.AttackDiceTimesThree ||
                thisdicetype == DiceType.AttackDiceTimestwo ||
                thisdicetype == DiceType.DigitDiceA ||
                thisdicetype == DiceType.DigitDiceB ||
                thisdicetype == DiceType.PoisonDice ||
                thisdicetype == DiceType.PoisonDiceTimesFive ||
                thisdicetype == DiceType.PoisonDiceTimesFour ||
                thisdicetype == DiceType.PoisonDiceTimesThree ||
                thisdicetype == DiceType.PoisonDiceTimesTwo ||
                thisdicetype == DiceType.PoisonDieceTimesSix ||
                thisdicetype == DiceType.Fire_At ||
                thisdicetype == DiceType.Fire_AtDiceTimestwo ||
                thisdicetype == DiceType.Fire_AtDiceTimesThree ||
                thisdicetype == DiceType.Fire_AtDiceTimesFour ||
                thisdicetype == DiceType.Fire_AtDiceTimesFive ||
                thisdicetype == DiceType.Fire_AtDiceTimesSix ||
                thisdicetype == DiceType.Forest_At ||
                thisdicetype == DiceType.Forest_AtDiceTimestwo ||
                thisdicetype == DiceType.Forest_AtDiceTimesThree ||
                thisdicetype == DiceType.Forest_AtDiceTimesFour ||
                thisdicetype == DiceType.Forest_AtDiceTimesFive ||
                thisdicetype == DiceType.Forest_AtDiceTimesSix ||
                thisdicetype == DiceType.Water_At ||
                thisdicetype == DiceType.Water_AtDiceTimestwo ||
                thisdicetype == DiceType.Water_AtDiceTimesThree ||
                thisdicetype == DiceType.Water_AtDiceTimesFour ||
                thisdicetype == DiceType.Water_AtDiceTimesFive ||
                thisdicetype == DiceType.Water_AtDiceTimesSix ||
                #region Multi
                 thisdicetype == DiceType.MultiAttack ||
                thisdicetype == DiceType.MultiAttackTimes2 ||
                thisdicetype == DiceType.MultiAttackTimes3 ||
                thisdicetype == DiceType.MultiAttackTimes4 ||
                thisdicetype == DiceType.MultiAttackTimes5 ||
                thisdicetype == DiceType.MultiAttackTimes6 ||
                thisdicetype == DiceType.MultiFire_Attack ||
                thisdicetype == DiceType.MultiFire_AttackTimes2 ||
                thisdicetype == DiceType.MultiFire_AttackTimes3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes4 ||
                thisdicetype == DiceType.MultiFire_AttackTimes5 ||
                thisdicetype == DiceType.MultiFire_AttackTimes6 ||
                thisdicetype == DiceType.MultiForest_Attack ||
                thisdicetype == DiceType.MultiForest_AttackTimes2 ||
                thisdicetype == DiceType.MultiForest_AttackTimes3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes4 ||
                thisdicetype == DiceType.MultiForest_AttackTimes5 ||
                thisdicetype == DiceType.MultiForest_AttackTimes6 ||
                thisdicetype == DiceType.MultiWater_Attack ||
                thisdicetype == DiceType.MultiWater_AttackTimes2 ||
                thisdicetype == DiceType.MultiWater_AttackTimes3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes4 ||
                thisdicetype == DiceType.MultiWater_AttackTimes5 ||
                thisdicetype == DiceType.MultiWater_AttackTimes6 ||

                 thisdicetype == DiceType.MultiPoison ||
                thisdicetype == DiceType.MultiPoisonTimes2 ||
                thisdicetype == DiceType.MultiPoisonTimes3 ||
                thisdicetype == DiceType.MultiPoisonTimes4 ||
                thisdicetype == DiceType.MultiPoisonTimes5 ||
                thisdicetype == DiceType.MultiPoisonTimes6
                 #endregion
                 )
            {
                Itrollsaone = true;
            }

            return Itrollsaone;
        }
    }
    #endregion

}
