using Microsoft.Xna.Framework;

namespace PrilaTro.Overworld.MapPieceTypes.Building
{
    /// <summary>
    /// Tap handling for one building on touch screens.
    /// </summary>
    class MobileBuilding
    {
        public MobileBuilding(MapPiece mappiece)
        {
        }

        /// <summary>
        /// True when a released tap this frame lands on the building's body as it is drawn: the
        /// piece's world location plus the drag offset, taken to the screen at the world zoom.
        /// Slots with a negative X hold no tap.
        /// </summary>
        public bool UpdateMobileBuilding(Vector2[] ReleaseTapArray, MapPiece piece, Vector2 OffsetInWorldSpace)
        {
            float Scale = piece.scale * Game1.WorldOriginandScale.Z;
            Vector2 TopLeft = Game1.TranslateLocationToWorldOffsetandScale(piece.vLocation + OffsetInWorldSpace) - piece.DrawOrigin * Scale;
            for (int i = 0; i < ReleaseTapArray.Length; i++)
            {
                if (ReleaseTapArray[i].X >= 0 && MathStuff.CheckPointCollision(false, TopLeft, Scale, piece.DrawRect.Width, piece.DrawRect.Height, ReleaseTapArray[i]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
