using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// The frame drawn over the dice HUD, pinned by its bottom-right corner to the corner of the
    /// screen like the HUD itself. Its alpha also fades the HUD's labels and dice.
    /// </summary>
    class HudFrame : GameObject
    {
        public HudFrame()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(0, 0, 512, 100);
            DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height);
            vLocation = Game1.ReferenceScreenRes;
            scale = 2;
            SetAlpha(false, 0f, 1f, 1f);
        }

        /// <summary>
        /// Fades the frame out, as when the battle leaves the dice behind for a capture.
        /// </summary>
        public void SetOffSCreen()
        {
            SetAlpha(true, 0.3f, 0f, 0f);
        }

        public void UpdateHudFrame(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }
    }
}
