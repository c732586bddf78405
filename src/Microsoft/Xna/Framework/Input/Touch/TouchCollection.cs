namespace Microsoft.Xna.Framework.Input.Touch
{
    /// <summary>
    /// The touches of one frame; nothing reads them.
    /// </summary>
    public struct TouchCollection
    {
    }
}
