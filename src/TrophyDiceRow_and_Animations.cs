/*
 * Animates one row of trophy dice for the table controller, each die a TrophyDice with a
 * TrophyDiceBounce for its vertical offset. The row reads the shared
 * TrophyDiceTableController.currDiceState. In SETUP it places every die on its grid slot. In
 * ISDROP or ISAPPEAR it releases dice from column 0 into updating, and once all are released it
 * raises isFilled and isCounterUp so the table can start the next row. SetAlpha fades the whole
 * row and GetAlpha reports the fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class TrophyDiceAnimationController : TrophyDice
    {
        public bool isActive;
        public bool isDoneAnimating;
        public bool isPositionSet;
        bool isFirstRun;
        public bool newDice;
        public int index;
        /// <summary>
        /// Unless SetBounce is called, the bounce has no bounces set up and its update leaves posY
        /// at 0, so the die shows at its slot.
        /// </summary>
        public TrophyDiceBounce theBounce;

        public TrophyDiceAnimationController(bool FirstRun)
        {
            isActive = false;
            isPositionSet = false;
            isDoneAnimating = false;
            newDice = false;
            isFirstRun = FirstRun;

            theBounce = new TrophyDiceBounce();
        }

        public void SetScale(float _scale)
        {
            scale = _scale;
        }

        public void SetBounce()
        {
            // Start -800, duration 1, two bounces, elasticity -1 so it is derived from the count
            // (about 0.032), multiplier 800, from the top. posY starts at -800, falls, bounces
            // twice and ends at 0 once the duration has passed.
            theBounce.SetupTrophyDiceBounce(-800, 1, 2, -1, 800, true);
        }

        public void UpdateTrophyDiceAnimationController(float DeltaTime, bool SetFirstRun)
        {
            UpdateColours(DeltaTime);

            theBounce.UpdateTrophyDiceBounce(DeltaTime);
        }

        /// <summary>
        /// An active die still above its slot (posY below 0) and visible draws a grey copy at the
        /// slot, while the coloured die is drawn at offset plus posY.
        /// </summary>
        public void DrawTrophyDiceAnimationController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 offset)
        {
            // if not active, show as grayed out
            if (!isActive)
                DrawTrophyDice(pointspritebatch, SpriteSheet, offset, Color.Gray);
            else if (theBounce.posY < 0 && fAlpha != 0 && !isDoneAnimating)
                DrawTrophyDice(pointspritebatch, SpriteSheet, offset, Color.Gray);

            if (isActive && fAlpha != 0)
                DrawTrophyDice(pointspritebatch, SpriteSheet, offset + new Vector2(0, theBounce.posY));
        }
    }

    class TrophyDiceRowController : GridConstructor
    {
        /// <summary>
        /// One entry per column, maxColCount long; only the first activeCol entries are active.
        /// </summary>
        TrophyDiceAnimationController[] trophyDiceAnimationController;
        public bool isPositionSet;
        public bool isFilled;
        public bool isCounterUp;
        /// <summary>
        /// Number of dice from column 0 that receive updates; starts at 1 and grows while the timer
        /// is below zero.
        /// </summary>
        int diceDropCount;
        int additionalDice;
        int currRow;
        int excludedRows;
        int activeCol;
        bool isBounce;
        bool isLastRow;
        bool isLastDice;
        bool isBeforeLastRow;
        float offsetY;
        float timer;
        public int trophyWidth;
        public int trophyHeight;

        public TrophyDiceRowController()
        {
        }

        public void SetupTrophyDiceRowController(bool bounce, bool beforeLastRow, bool lastRow, int lastRowCount, int additionalDiceCount, float rowWidth, int maxColCount, int activeColCount, float _offsetY, int _rowNum, int _excludedRows)
        {
            diceDropCount = 1;
            isFilled = false;
            isCounterUp = false;
            isPositionSet = false;
            activeCol = activeColCount;
            additionalDice = additionalDiceCount;
            offsetY = _offsetY;
            currRow = _rowNum;
            excludedRows = _excludedRows;
            trophyWidth = 0; trophyHeight = 0;

            isBounce = bounce;
            isLastRow = lastRow;
            isBeforeLastRow = beforeLastRow;
            isLastDice = false;
            if (isBounce)
                SetWaitTime();

            trophyDiceAnimationController = new TrophyDiceAnimationController[maxColCount];

            for (int i = 0; i < maxColCount; i++)
            {
                trophyDiceAnimationController[i] = new TrophyDiceAnimationController(bounce);
                // Numbers dice from 1 across rows, so row 1 with 15 columns gives column 0 the
                // index 16.
                trophyDiceAnimationController[i].index = currRow * maxColCount + (i + 1);
                

                // set active dices to true
                if (i < activeCol)
                    trophyDiceAnimationController[i].isActive = true;

                // get size of core drop image
                trophyWidth = trophyDiceAnimationController[i].DrawRect.Width;
                trophyHeight = trophyDiceAnimationController[i].DrawRect.Height;

                // check for last column to set variables accordingly
                int _colCount = maxColCount;

                // _colCount is the column where the added dice begin; in a short or last row it is
                // activeCol minus additionalDice, clamped to 0 below.
                if (activeCol != maxColCount || isLastRow)
                    _colCount = activeCol - additionalDice;

                if (isBeforeLastRow || (activeCol != maxColCount && isBeforeLastRow))
                {
                    // In the row before the last, the added dice can start near its end. With 10
                    // dice plus 8 added, lastRowCount 3 gives 3 - 8 = -5, wrapped to 10. So
                    // columns 10 to 14 here and 0 to 2 of the last row hold the added dice.
                    _colCount = lastRowCount - additionalDice;
                    if (_colCount < 0)
                        _colCount = maxColCount + _colCount;
                    else if (_colCount == 0)
                        _colCount = maxColCount;
                }
                if (_colCount < 0)
                    _colCount = 0;

                // isLastDice is not cleared inside the loop, so every column from _colCount
                // onwards is treated as an added die.
                if ((i == _colCount && isLastRow) || (i == _colCount && isBeforeLastRow) || (isLastRow && !isBeforeLastRow && i == _colCount))
                    isLastDice = true;

                // set bounce style animation
                if (isBounce)
                    trophyDiceAnimationController[i].SetBounce();
                else if ((isLastRow && isLastDice && !isBounce) || (isBeforeLastRow && isLastDice && !isBounce) || (isLastRow && isBeforeLastRow && isLastDice))
                {
                    // Without the bounce flag only those added dice get the drop animation, and
                    // the row gets the 0.07 wait; the other dice appear at their slots.
                    SetWaitTime();
                    trophyDiceAnimationController[i].SetBounce();
                }

                SetUpGrid(rowWidth, maxColCount, 1, trophyWidth + 1, trophyHeight);
            }
        }

        public void UpdateTrophyDiceRowController(float DeltaTime)
        {
            // Counts down on every update; SetWaitTime restarts it at 0.07.
            timer -= DeltaTime;

            if (TrophyDiceTableController.currDiceState == TrophyDiceState.SETUP)
            {
                for (int i = 0; i < trophyDiceAnimationController.Length; i++)
                {
                    // ItemScale and GridLocations come from the grid built in
                    // SetupTrophyDiceRowController; Y is replaced by the row number times offsetY.
                    trophyDiceAnimationController[i].scale = ItemScale;

                    GridLocations[i].Y = offsetY * currRow;

                    trophyDiceAnimationController[i].vLocation = GridLocations[i];
                    trophyDiceAnimationController[i].isPositionSet = true;
                    trophyDiceAnimationController[i].SetScale(ItemScale);
                }
            }
            // check dice drop animation state
            else if (TrophyDiceTableController.currDiceState == TrophyDiceState.ISDROP)
            {
                for (int i = 0; i < diceDropCount; i++)
                {
                    // With the bounce flag the wait restarts at once, so one more die is released
                    // each time 0.07 runs out.
                    if (timer < 0)
                    {
                        // wait time to top from dice one if bounce or last row and not bounce
                        if (isBounce || (isLastRow && i == diceDropCount - additionalDice && !isBounce))
                            SetWaitTime();

                        // When the last die is released, isFilled and isCounterUp tell the table
                        // this row is done.
                        if (diceDropCount < trophyDiceAnimationController.Length)
                        {
                            diceDropCount += 1;
                            isFilled = false;

                            if (!isFilled && diceDropCount == trophyDiceAnimationController.Length)
                            {
                                isFilled = true; isCounterUp = true;
                            }
                        }
                    }

                    trophyDiceAnimationController[i].UpdateTrophyDiceAnimationController(DeltaTime, isBounce);
                }
            }
            else if (TrophyDiceTableController.currDiceState == TrophyDiceState.ISAPPEAR)
            {
                for (int i = 0; i < diceDropCount; i++)
                {
                    // Here the wait restarts only in rows holding added dice. Elsewhere the timer
                    // stays below zero, so diceDropCount rises on every pass of this loop and the
                    // whole row is released in one update.
                    if (timer < 0)
                    {
                        // wait time to top from dice one if bounce or last row and not bounce
                        if ((isLastRow && isLastDice && !isBounce) || (isBeforeLastRow && isLastDice && !isBounce) || (isLastRow && isBeforeLastRow && isLastDice))
                            SetWaitTime();

                        if (diceDropCount < trophyDiceAnimationController.Length)
                        {
                            diceDropCount += 1;
                            isFilled = false;

                            if (!isFilled && diceDropCount == trophyDiceAnimationController.Length)
                            {
                                isFilled = true; isCounterUp = true;
                            }
                        }
                    }

                    trophyDiceAnimationController[i].UpdateTrophyDiceAnimationController(DeltaTime, isBounce);
                }
            }
        }

        public void DrawTrophyDiceRowController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 offset)
        {
            for (int i = 0; i < trophyDiceAnimationController.Length; i++)
                trophyDiceAnimationController[i].DrawTrophyDiceAnimationController(pointspritebatch, SpriteSheet, offset);
        }

        /// <summary>
        /// True only while every die's alpha is above zero; the table waits for false after a
        /// fade-out and for true after a fade-in.
        /// </summary>
        public bool GetAlpha()
        {
            bool _temp = true;

            for (int i = 0; i < trophyDiceAnimationController.Length; i++)
            {
                if (trophyDiceAnimationController[i].fAlpha <= 0)
                    _temp = false;
            }

            return _temp;
        }

        public void SetAlpha(bool isVisible)
        {
            for (int i = 0; i < trophyDiceAnimationController.Length; i++)
            {
                if (isBounce)
                {
                    if (!isVisible)
                        trophyDiceAnimationController[i].SetAlpha(false, .2f, 1, 0);
                    else
                        trophyDiceAnimationController[i].SetAlpha(true, .2f, 0, 1);
                }
                else
                {
                    if (!isVisible)
                        trophyDiceAnimationController[i].SetAlpha(false, 0, 1, 0);
                    else
                        trophyDiceAnimationController[i].SetAlpha(true, 0, 0, 1);
                }
            }
        }

        void SetWaitTime()
        {
            // 7 times 0.01 gives the 0.07 gap between released dice.
            timer = 7;
            timer *= 0.01f;
        }
    }
}
