/*
 * Splits a given width into equal slots and computes each slot's centre plus the scale that fits
 * one item per slot. SetUpGrid must run before GridLocations, ItemScale or RowHeight are read; it
 * fills slots row by row, left to right.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class GridConstructor
    {
        public float ItemScale;

        public int TotalRows;
        public int TotalColumns;

        public float RowHeight;

        public Vector2[] GridLocations;
        Vector2[] GridArrayIndex_X_Y;

        public GridConstructor()
        {
        }

        public void SetUpGrid(float TotalGridWidth, int X_Columns, int Y_Rows, int ItemWidth, int ItemHeight)
        {
            TotalColumns = X_Columns;
            TotalRows = Y_Rows;

            GridArrayIndex_X_Y = new Vector2[TotalRows*TotalColumns];
            GridLocations = new Vector2[TotalRows * TotalColumns];

            float SingleSlotWidth = (TotalGridWidth / X_Columns);

            // Width 400, 4 columns and a 20-pixel-wide item give 100 / 20 = 5; RowHeight then uses
            // the item's height at that scale.
            ItemScale = TotalGridWidth / X_Columns / ItemWidth;

            RowHeight = ItemScale * ItemHeight;

            int XCounter = 0;
            int YCounter = 0;

            for (int i = 0; i < GridLocations.Length; i++)
            {
                GridArrayIndex_X_Y[i] = new Vector2(XCounter, YCounter);

                // Centres sit half a slot in from each edge: with slot width 100 and row height
                // 50, index 5 of a 4-column grid is column 1, row 1, at (150, 75).
                GridLocations[i] = new Vector2(XCounter * SingleSlotWidth + SingleSlotWidth * 0.5f, YCounter * RowHeight + RowHeight * 0.5f);

                XCounter++;

                if (XCounter >= X_Columns)
                {
                    XCounter = 0;
                    YCounter++;
                }
            }
        }

    }
}
