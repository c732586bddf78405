namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Depth and stencil settings a sprite batch draws with.
    /// </summary>
    public class DepthStencilState
    {
        public static readonly DepthStencilState Default = new DepthStencilState();

        private DepthStencilState()
        {
        }
    }
}
