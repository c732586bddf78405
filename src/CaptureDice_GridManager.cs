using System;

namespace PrilaTro
{
    /// <summary>
    /// Lays out the capture game's dice in a square-ish grid that fits the capture board.
    /// </summary>
    static class CaptureDice_GridManager
    {
        /// <summary>
        /// Width of the board the grid fills, as a share of the reference width.
        /// </summary>
        const float GridWidthShare = 0.45f;
        const int DiceArtSize = 20;

        /// <summary>
        /// Builds the grid for DiceCount dice (at least one) and one CaptureDice per cell, in
        /// row-major order.
        /// </summary>
        public static void SetUpGridForCaptureDice(int DiceCount, ref GridConstructor gridconstruct, ref CaptureDice[] captureDice)
        {
            int count = Math.Max(1, DiceCount);
            int columns = (int)Math.Ceiling(Math.Sqrt(count));
            int rows = (int)Math.Ceiling(count / (float)columns);

            gridconstruct = new GridConstructor();
            gridconstruct.SetUpGrid(Game1.ReferenceScreenRes.X * GridWidthShare, columns, rows, DiceArtSize, DiceArtSize);

            captureDice = new CaptureDice[count];
            for (int i = 0; i < count; i++)
            {
                captureDice[i] = new CaptureDice(gridconstruct.GridLocations[i], gridconstruct.ItemScale * 0.5f);
            }
        }
    }
}
