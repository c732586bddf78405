using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Sprite-sheet source rectangles of the sign-in service icons.
    /// </summary>
    static class GameCentreIcon
    {
        internal static Rectangle GameCentarIconNew = new Rectangle(475, 233, 16, 16);
        internal static Rectangle GameCenterIconClassic = new Rectangle(492, 233, 16, 16);
        internal static Rectangle KongRectangle = new Rectangle(509, 233, 16, 16);
    }
}
