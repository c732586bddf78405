/*
 * Draws the jeep sprite and moves it sideways by adding a float lerp value to its fixed base
 * location, plus a wobble while it is driving. PressedGoHunt, StartDriving and Reset retarget the
 * lerp. UpdateJeep must run each frame to advance it. SinSoffset is public so other code can move
 * along with the jeep.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    class Jeep : GameObject
    {

        LerpHandler_Float lerper;
        SinOscillator sinOscilator;
        SinOscillator sinOscilator2;

        public Vector2 SinSoffset;

        public Jeep()
        {
            DrawRect = new Rectangle(126, 583, 33, 21);
            SetDrawOriginToCentre();
            // With the origin at the bottom centre, vLocation marks where the wheels meet the
            // ground.
            DrawOrigin.Y = DrawRect.Height;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 2);
            vLocation = new Vector2(750, 620);
            sinOscilator = new SinOscillator(true, true, 0.3f, 2);
            sinOscilator2 = new SinOscillator(true, false, 0.333f, 0);
            SinSoffset = new Vector2(0, 0);
        }

        public void Reset()
        {
            lerper.SetLerp(false, 0, 1024, 2);
        }

        public void PressedGoHunt()
        {
            lerper.SetLerp(false, -302, 0, 2);
        }

        public void StartDriving()
        {
            // This depends on the base X. With vLocation.X at 750 it gives -450, and a lerp value
            // of -450 draws the jeep at X 300.
            lerper.SetLerp(false, -vLocation.X + 300, 0, 2);
        }

        public void UpdateJeep(float DeltaTime, bool IsDriving)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            if (IsDriving)
            {
                sinOscilator.UpdateSinOscilation(DeltaTime);
                sinOscilator2.UpdateSinOscilation(DeltaTime);
                // Adds both oscillators' X and scales the sum by 15, and shifts the first
                // oscillator's Y by 1.
                SinSoffset = new Vector2(sinOscilator.SinOffset.X + sinOscilator2.SinOffset.X, sinOscilator.SinOffset.Y + 1) * new Vector2(15, 1);
            }
            else if(SinSoffset != Vector2.Zero)
            {
                // Decays by a fixed 0.8 per call rather than per second, so a 10 pixel sway
                // becomes 8, then 6.4, on successive frames.
                SinSoffset = SinSoffset * 0.8f;
            }

        }

        public void DrawJeep(Texture2D DungeonTiles, float XOffset, SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, DungeonTiles, vLocation + new Vector2(lerper.Value + XOffset, 0) + SinSoffset, 8, 0, true);
        }
    }
}
