namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// How a sprite batch samples textures (Point keeps hard pixels, Linear smooths them).
    /// </summary>
    public class SamplerState
    {
        public static readonly SamplerState PointClamp = new SamplerState();

        public static readonly SamplerState LinearClamp = new SamplerState();

        private SamplerState()
        {
        }
    }
}
