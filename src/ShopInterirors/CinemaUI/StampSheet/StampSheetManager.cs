/*
 * Builds a 10-column by 2-row sheet of StampEntry cells and forwards update and draw calls to each
 * cell. A cell is redeemable when the collected stamp count exceeds its index. A tap that hits a
 * cell stores that cell's index in the static SeletedID.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CinemaUI.StampSheet
{
    class StampSheetManager
    {
        StampEntry[,] stampentries;

        static int Rows = 2;
        static int Columns = 10;

        internal static int SeletedID;

        public StampSheetManager()
{
    SeletedID = -1;
    // Indexed as [column, row]; the cell at column i, row j gets index i + j × 10.
    stampentries = new StampEntry[Columns, Rows];

    for (int i = 0; i < Columns; i++)
    {
        for (int j = 0; j < Rows; j++)
        {
            // For example, with 3 stamps collected, only indices 0, 1 and 2 are buyable.
            stampentries[i, j] = new StampEntry(i, j, Columns, Rows, Game1.CinemaStampsCollected > (i + (j * Columns)));
        }
    }
}


        public bool UpdateStampSheet(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 TopMiddle)
        {

            bool ReturnValue = false;

            for (int i = 0; i < Columns; i++)
            {
                for (int j = 0; j < Rows; j++)
                {

                    // After the first hit, later cells are skipped this frame. Cell [0,0] is
                    // always visited first, so the shared icon animations still advance.
                    if (!ReturnValue)
                    {
                        ReturnValue = stampentries[i, j].UpdateStampEntry(DeltaTime, MultiTouchTapArray, TopMiddle);

                        if (ReturnValue)
                        {
                            SeletedID = stampentries[i, j].Index;
                        }
                    }

                }
            }

            return ReturnValue;

        }

        public void DrawStampSheet(Vector2 TopMiddle, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet)
        {
            for (int i = 0; i < Columns; i++)
            {
                for (int j = 0; j < Rows; j++)
                {
                    stampentries[i, j].DrawStampEntry(TopMiddle, pointspritebatchtoplayer, SpriteSheet, HUDSheet);
                }
            }

        }




    }
}
