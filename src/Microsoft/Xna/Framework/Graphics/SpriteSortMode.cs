/*
 * Sort modes for SpriteBatch.Begin, which ignores the value and always defers.
 */
namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteSortMode
    {
        Deferred = 0,
    }
}
