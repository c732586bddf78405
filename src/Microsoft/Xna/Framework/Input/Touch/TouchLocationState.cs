namespace Microsoft.Xna.Framework.Input.Touch
{
    public enum TouchLocationState
    {
        Invalid = 0,
        Moved = 1,
        Pressed = 2,
        Released = 3,
    }
}
