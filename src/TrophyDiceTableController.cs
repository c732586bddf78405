/*
 * Lays out a count of trophy dice in rows of 15, shows two rows at a time and animates them. Setup
 * skips whole 30-dice tables and keeps the remainder. The first update in SETUP builds one
 * TrophyDiceRowController per row, then sets the shared dice state to ISDROP or ISAPPEAR. After
 * that a state machine runs NOT_FULL, FADE_OUT, SHIFT_UP, FADE_IN: it releases rows one after
 * another, fades the top row out, shifts rows up with a lerp and fades the next row in.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class TrophyDiceTableController {

        TrophyDiceRowController newTrophyDiceRowController;
        List<TrophyDiceRowController> trophyDiceRows = new List<TrophyDiceRowController>();
        /// <summary>
        /// Static, so every table and every row share one dice state; the rows read it to choose
        /// their behaviour.
        /// </summary>
        public static TrophyDiceState currDiceState;
        TrophyDiceTableState currTableState;
        LerpHandler_Float posLerp;

        int trophyCount;
        int currTrophyCount;
        int additionalTrophyCount;
        int rowDropCount;
        int activeColCount;
        int maxColCount;
        int maxRowCount;
        int currRowCount;
        int overallRowCount;
        int rowCounter;
        float rowWidth;
        float rowOffsetY;
        bool isReset;
        bool isCount;
        bool isMoreThenGrid;
        bool isBounce;
        bool isLastRow;
        float timer;
        int tableSize;
        int tableX;

        public TrophyDiceTableController()
        {
        }

        public void SetupTrophyDiceTableController(bool _isBounce, int _trophyCount)
        {
            rowCounter = 0;
            activeColCount = 0;
            trophyCount = _trophyCount;
            currTrophyCount = trophyCount;
            rowDropCount = 1;
            maxColCount = 15;
            maxRowCount = 2;
            currRowCount = maxRowCount;
            rowWidth = 580 * Game1.ScreenRationReductionMultiplier.Y;
            rowOffsetY = 50;
            tableX = 0;
            isBounce = _isBounce;
            currDiceState = TrophyDiceState.SETUP;
            tableSize = maxColCount * maxRowCount;

            if (isBounce)
            {
                // tableX counts full 30-dice tables and only the remainder is laid out, so 47 dice
                // give tableX 1 and 17 dice to show.
                tableX = trophyCount / tableSize;
                currTrophyCount = currTrophyCount - tableSize * tableX;
                isMoreThenGrid = currTrophyCount > tableSize;
                // Bounce mode sizes the rows from the full count, at least two; 47 dice give
                // ceil(47 / 15) = 4 rows.
                overallRowCount = (int) Math.Ceiling((double) trophyCount / (double) maxColCount);
                if (overallRowCount < maxRowCount)
                    overallRowCount = maxRowCount;
            }
            else
            {
                tableX = trophyCount / tableSize;
                currTrophyCount = currTrophyCount - tableSize * tableX;
                overallRowCount = maxRowCount;
            }
            
            isReset = false;
            isCount = false;
            isLastRow = false;
            posLerp = new LerpHandler_Float();
        }

        public void UpdateTrophyDiceTableController(float DeltaTime)
        {
            timer -= DeltaTime;

            // AddDice only sets a flag; any extra row is added here on the next update so it never
            // happens while rows are being iterated. The rows are then set up again, from the
            // count the table was set up with (the set-up pass uses currTrophyCount up) plus the
            // added dice.
            if (isReset)
            {
                currTrophyCount = trophyCount - tableSize * tableX;
                isLastRow = false;
                currDiceState = TrophyDiceState.SETUP;
                // Rows needed for the remainder plus the added dice; 10 + 8 = 18 gives 2. Only
                // when this exceeds overallRowCount is one row added to the list and the count
                // raised.
                int _temp = (int) Math.Ceiling((double)(currTrophyCount + additionalTrophyCount) / (double) maxColCount);

                if (overallRowCount < _temp)
                {
                    overallRowCount = _temp;
                    newTrophyDiceRowController = new TrophyDiceRowController();
                    trophyDiceRows.Add(newTrophyDiceRowController);
                    isMoreThenGrid = true;
                }

                isReset = false;
            }

            if (currDiceState == TrophyDiceState.SETUP)
            {
                // The reset branch restored the base count, so the added dice are counted once per
                // set-up.
                currTrophyCount += additionalTrophyCount;

                int _temp = 0;
                // Dice in the final partial row, passed on as lastRowCount; 18 gives 3.
                if (maxColCount != 0)
                    _temp = currTrophyCount % maxColCount;

                if (overallRowCount > 150)
                    overallRowCount = 150;

                for (int i = 0; i < overallRowCount; i++)
                {
                    newTrophyDiceRowController = new TrophyDiceRowController();

                    // Each row takes up to 15 of the remaining dice. The row that uses up the
                    // count is flagged last, and the flag stays set for any later rows in this
                    // pass.
                    if (currTrophyCount >= maxColCount)
                    {
                        if (currTrophyCount == maxColCount)
                            isLastRow = true;

                        activeColCount = maxColCount;
                        currTrophyCount -= maxColCount;

                        trophyDiceRows.Add(newTrophyDiceRowController);
                    }
                    else
                    {
                        isLastRow = true;

                        activeColCount = currTrophyCount;
                        currTrophyCount = 0;

                        trophyDiceRows.Add(newTrophyDiceRowController);
                    }

                    if (currTrophyCount < 0)
                        isLastRow = false;

                    bool _isLastRowCustom = false;
                    // Marks the row before the last when fewer dice remain than the added dice
                    // plus a full row. With 18 dice and 8 added, row 0 leaves 3, and 3 - 23 is
                    // below zero.
                    if (currTrophyCount - (additionalTrophyCount + maxColCount) < 0 && !isLastRow)
                        _isLastRowCustom = true;

                    // Rows are indexed from 0 here, so a set-up after AddDice sets the earlier
                    // rows up again; tableX times 2 gives the rows of earlier full grids, used to
                    // offset dice numbering.
                    trophyDiceRows[i].SetupTrophyDiceRowController(isBounce, _isLastRowCustom, isLastRow, _temp, additionalTrophyCount, rowWidth, maxColCount, activeColCount, rowOffsetY, i, tableX * maxRowCount);

                    trophyDiceRows[i].isPositionSet = true;
                    // Each row is set up and placed in this same update, while the state is still
                    // SETUP.
                    trophyDiceRows[i].UpdateTrophyDiceRowController(DeltaTime);
                }

                if (isBounce)
                    currDiceState = TrophyDiceState.ISDROP;
                else
                    currDiceState = TrophyDiceState.ISAPPEAR;

            }
            else
            {
                switch (currTableState)
                {
                    case TrophyDiceTableState.NOT_FULL:
                        // Only the first rowDropCount rows are updated, so later rows wait until
                        // the row above has released all its dice.
                        for (int i = 0; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(DeltaTime);

                            // Clearing isCounterUp lets each filled row advance rowDropCount only
                            // once.
                            if (rowDropCount < currRowCount && trophyDiceRows[i].isCounterUp && trophyDiceRows[i].isFilled)
                            {
                                trophyDiceRows[i].isCounterUp = false;
                                rowDropCount++;

                                if (currRowCount != overallRowCount && rowDropCount == currRowCount)
                                    isCount = false;
                            }

                            // The last visible row being filled ends this phase.
                            if (trophyDiceRows[currRowCount - 1].isFilled)
                                currTableState = TrophyDiceTableState.FADE_OUT;
                        }
                        break;

                    case TrophyDiceTableState.FADE_OUT:
                        for (int i = 0; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(DeltaTime);

                            if (rowDropCount == currRowCount)
                            {
                                // isCount lets only one row fade out per cycle, and only when the
                                // table holds more rows than the grid; otherwise no row is faded
                                // here.
                                if (trophyDiceRows[i].isCounterUp && trophyDiceRows[i].isFilled && !isCount && isMoreThenGrid)
                                {
                                    trophyDiceRows[rowCounter].SetAlpha(false);
                                    rowCounter++;
                                    isCount = true;
                                }

                                // currRowCount - maxRowCount is the top visible row; once any of
                                // its dice reaches zero alpha, the shift begins.
                                if (!trophyDiceRows[currRowCount - maxRowCount].GetAlpha())
                                    currTableState = TrophyDiceTableState.SHIFT_UP;
                            }
                        }
                        break;

                    case TrophyDiceTableState.SHIFT_UP:
                        // Starts at 1, so row 0 is not updated while the rows shift.
                        for (int i = 1; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(DeltaTime);
                            if (rowDropCount == currRowCount)
                            {
                              
                                // SetLerp is called again on each pass with values built from
                                // rowCounter, scaled by rowOffsetY outside bounce mode.
                                // UpdateLerpHandler returning true moves on to FADE_IN.
                                if (isBounce)
                                    posLerp.SetLerp(false, rowCounter, rowCounter -1, 1);
                                else
                                    posLerp.SetLerp(false, -rowOffsetY * rowCounter, 0, 100);

                                if (posLerp.UpdateLerpHandler(DeltaTime))
                                    currTableState = TrophyDiceTableState.FADE_IN;
                            }
                        }
                        break;

                    case TrophyDiceTableState.FADE_IN:
                        bool _Fade = false;

                        for (int i = 0; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(DeltaTime);

                            // _Fade limits the reveal to once per update; after currRowCount
                            // grows, rowDropCount no longer equals it, so each row is revealed
                            // once.
                            if (rowDropCount == currRowCount && !_Fade)
                            {
                                if (currRowCount < overallRowCount)
                                    currRowCount++;

                                trophyDiceRows[currRowCount - 1].SetAlpha(true);
                                _Fade = true;
                            }

                            // NOT_FULL resumes when every die of the newly shown row has alpha
                            // above zero.
                            if (trophyDiceRows[currRowCount - 1].GetAlpha())
                                currTableState = TrophyDiceTableState.NOT_FULL;

                        }
                        break;
                }
            }
        }

        public void DrawTrophyDiceTableController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 trophyDiceOffset ,Vector2 offset)
        {
            for (int i = 0; i < currRowCount; i++)
            {
                if (trophyDiceRows[i].isPositionSet && timer < 0)
                {
                    // A zero trophyDiceOffset right-aligns the rows: X is the screen width minus
                    // 16.5 scaled die widths, and Y is 73% of the height, moved up by
                    // posLerp.Value times rowOffsetY. Otherwise posLerp.Value is added to the
                    // given offset directly.
                    if (trophyDiceOffset == new Vector2(0))
                        trophyDiceRows[i].DrawTrophyDiceRowController(pointspritebatch, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X - ((maxColCount + 1.5f) * trophyDiceRows[i].trophyWidth) * trophyDiceRows[i].ItemScale, Game1.ReferenceScreenRes.Y * 0.73F + (posLerp.Value * -rowOffsetY)) + offset);
                    else
                        trophyDiceRows[i].DrawTrophyDiceRowController(pointspritebatch, SpriteSheet, new Vector2(trophyDiceOffset.X, trophyDiceOffset.Y + posLerp.Value) + offset);
                }
            }
        }

        public void AddDice(int diceToAdd)
        {
            // Replaces, rather than adds to, any earlier requested count.
            additionalTrophyCount = diceToAdd;
            isReset = true;
        }
    }
}
