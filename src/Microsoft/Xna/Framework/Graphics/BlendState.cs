namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// How a sprite batch blends its sprites with what is already drawn (Additive adds the colours, AlphaBlend draws over).
    /// </summary>
    public class BlendState
    {
        public static readonly BlendState AlphaBlend = new BlendState();

        public static readonly BlendState Additive = new BlendState();

        private BlendState()
        {
        }
    }
}
