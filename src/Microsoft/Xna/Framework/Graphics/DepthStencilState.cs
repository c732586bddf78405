namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Depth and stencil settings a sprite batch draws with.
    /// </summary>
    public class DepthStencilState
    {
        public static readonly DepthStencilState Default = new DepthStencilState("Default");

        private DepthStencilState(string name)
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
