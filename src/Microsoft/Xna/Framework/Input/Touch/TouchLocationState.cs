/*
 * Touch point state type, with no named members declared.
 */
namespace Microsoft.Xna.Framework.Input.Touch
{
    public enum TouchLocationState
    {
    }
}
