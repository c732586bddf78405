namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Culling settings a sprite batch draws with.
    /// </summary>
    public class RasterizerState
    {
        public static readonly RasterizerState CullNone = new RasterizerState("CullNone");

        private RasterizerState(string name)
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
