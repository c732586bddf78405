/*
 * Mirroring flags; SpriteBatch.Draw tests FlipHorizontally bitwise against negative scale.
 */
namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteEffects
    {
        None = 0,
        FlipHorizontally = 1,
    }
}
