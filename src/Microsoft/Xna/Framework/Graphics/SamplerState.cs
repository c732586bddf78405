namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// How a sprite batch samples textures (Point keeps hard pixels, Linear smooths them).
    /// </summary>
    public class SamplerState
    {
        public static readonly SamplerState PointClamp = new SamplerState("PointClamp");

        public static readonly SamplerState LinearClamp = new SamplerState("LinearClamp");

        private SamplerState(string name)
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
