using Microsoft.Xna.Framework;

namespace PrilaTro.SpiritWorld.SpiritWorldMenu
{
    /// <summary>
    /// The spirit world page, the last page of the world map: its guide rises into the middle of
    /// the page when the page opens and then hovers there. It runs on the game's own frame time,
    /// batch and sprite sheet.
    /// </summary>
    class SpiritWorldMenuManager
    {
        GameObject SpiritGuide;
        LerpHandler_Float RiseLerper;
        float HoverTimer;

        public SpiritWorldMenuManager()
        {
            SpiritGuide = new GameObject();
            SpiritGuide.DrawRect = CharacterRectangles.SpiritWorld;
            SpiritGuide.SetDrawOriginToCentre();
            SpiritGuide.scale = 8;
            SpiritGuide.vLocation = Game1.ReferenceScreenRes * 0.5f;
            RiseLerper = new LerpHandler_Float();
            RiseLerper.SetLerp(true, 0, Game1.ReferenceScreenRes.Y, 2f);
        }

        public void UpdateSpiritWorldMenuManager()
        {
            float DeltaTime = Game1.g_self.DeltaTime;
            RiseLerper.UpdateLerpHandler(DeltaTime);
            HoverTimer += DeltaTime;
        }

        public void DrawSpiritWorldMenuManager()
        {
            float Hover = (float)System.Math.Sin(HoverTimer * 2f) * 10f;
            SpiritGuide.Draw(Game1.g_self.pointspritebatchtoplayer, Game1.g_self.SpriteSheet,
                SpiritGuide.vLocation + new Vector2(0, RiseLerper.Value + Hover), SpiritGuide.scale, 0, true);
        }
    }
}
