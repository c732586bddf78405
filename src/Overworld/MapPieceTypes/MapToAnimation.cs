/*
 * Marks any given map piece as not animated, whatever its type.
 */
namespace PrilaTro.Overworld.MapPieceTypes
{
    class MapToAnimation
    {
        internal static void SetAnimatedObject(MapPiece piecetype)
        {
            piecetype.IsAnimated = false;
        }
    }
}
