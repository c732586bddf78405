/*
 * Up or down state of a pad button, as GamePad.Read reports it.
 */
namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState
    {
        Released = 0,
        Pressed = 1,
    }
}
