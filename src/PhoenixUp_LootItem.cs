using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// A phoenix-up (revive) item as loot: the feather sprite dropped by a monster, kept on the
    /// loot lists until the run ends, and shown on the status bar.
    /// </summary>
    class PhoenixUp_LootItem : GameObject
    {
        static internal Rectangle PhoenixUpRect = new Rectangle(230, 117, 9, 11);

        public PhoenixUp_LootItem()
        {
            DrawRect = PhoenixUpRect;
            DrawtoRectangle = true;
        }
    }
}
