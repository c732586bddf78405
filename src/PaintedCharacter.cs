using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// The large painted picture of the selected hero shown on the heroes page. One picture a hero
    /// type, in a row of 128-pixel cells; it fades in and out with the page.
    /// </summary>
    class PaintedCharacter : GameObject
    {
        const int CellSize = 128;

        public PaintedCharacter()
        {
            DrawtoRectangle = true;
            SetAlpha(false, 0f, 0f, 0f);
        }

        /// <summary>
        /// Takes the picture of herotype; StartHidden leaves it invisible until a fade brings it
        /// in, otherwise it shows at once.
        /// </summary>
        public void SetUpPaintedCharacter(HeroType herotype, bool StartHidden)
        {
            int index = (int)herotype;
            DrawRect = new Rectangle((index % 8) * CellSize, (index / 8) * CellSize, CellSize, CellSize);
            SetDrawOriginToCentre();
            vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.25f, Game1.ReferenceScreenRes.Y * 0.5f);
            scale = Game1.PixelScale;
            if (StartHidden)
            {
                SetAlpha(false, 0f, 0f, 0f);
            }
            else
            {
                SetAlpha(false, 0f, 1f, 1f);
            }
        }

        public void UpdatePaintedCharacter(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }
    }
}
