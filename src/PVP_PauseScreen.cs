/*
 * Draws the opponent's XP level and the local hero's XP level on the PVP pause screen, shifting
 * both lines vertically by a float lerp. Update must run every frame. It holds the lerp until the
 * accumulated DeltaTime passes 0.4, then advances it. It also consumes the shared
 * PauseScreen.BeginLerp flag to start the reverse lerp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class PVP_PauseScreen
    {
        private LerpHandler_Float lerper;
        private float timer;

        public PVP_PauseScreen()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 512, 3);
            timer = 0;
        }

        public void UpdatePVP_PauseSCreen(float DeltaTime)
        {
            timer += DeltaTime;
            // The lerp only advances once the timer passes 0.4, so until then the text keeps its
            // starting offset.
            if (timer > 0.4f)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }
            if (PauseScreen.BeginLerp)
            {
                // Clearing the static flag before calling LerpOff means each request starts the
                // reverse lerp once.
                PauseScreen.BeginLerp = false;
                LerpOff();
            }
        }

        public void LerpOff()
        {
            lerper.SetLerp(false, 512, 0, 3);
        }

        public void DrawPVP_PauseSCreen(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            // Nothing is drawn until the opponent hero's XP level is above zero. lerper.Value is
            // added to both Y positions, so the two lines move together.
            if (PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel > 0)
            {
                TextFunctions.DrawJustifiedText(AllGameText.OpponentXPLevel + PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel, 3, new Vector2(512, 680 + lerper.Value), Color.Goldenrod, 1f, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(AllGameText.OpponentXPLevelYou + localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel, 3, new Vector2(512, 720 + lerper.Value), Color.White, 1f, GameFont, pointspritebatchtoplayer, true, true);
            }
        }
    }
}
