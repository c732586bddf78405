namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// How a sprite batch blends its sprites with what is already drawn (Additive adds the colours, AlphaBlend draws over).
    /// </summary>
    public class BlendState
    {
        public static readonly BlendState AlphaBlend = new BlendState("AlphaBlend");

        public static readonly BlendState Additive = new BlendState("Additive");

        private BlendState(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
