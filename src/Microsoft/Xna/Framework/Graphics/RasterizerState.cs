namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Culling settings a sprite batch draws with.
    /// </summary>
    public class RasterizerState
    {
        public static readonly RasterizerState CullNone = new RasterizerState();

        private RasterizerState()
        {
        }
    }
}
