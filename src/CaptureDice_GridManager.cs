using System;

namespace PrilaTro
{
    /// <summary>
    /// Lays the capture dice out in a square-ish grid that fills the capture board.
    /// </summary>
    static class CaptureDice_GridManager
    {
        /// <summary>
        /// Width and height of a die face on the sheet.
        /// </summary>
        private const int DiceWidth = 30;
        private const int DiceHeight = 33;

        internal static void SetUpGridForCaptureDice(int DiceCount, ref GridConstructor gridconstruct, ref CaptureDice[] captureDice)
        {
            int count = Math.Max(0, DiceCount);
            int columns = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(count)));
            int rows = Math.Max(1, (int)Math.Ceiling(count / (float)columns));

            gridconstruct = new GridConstructor();
            gridconstruct.SetUpGrid(Game1.ReferenceScreenRes.X * 0.45f, columns, rows, DiceWidth, DiceHeight);

            // Dice are drawn at half a cell so neighbours keep a gap.
            captureDice = new CaptureDice[count];
            for (int i = 0; i < count; i++)
            {
                captureDice[i] = new CaptureDice(gridconstruct.GridLocations[i], gridconstruct.ItemScale * 0.5f);
            }
        }
    }
}
