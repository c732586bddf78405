/*
 * A light-ray sprite drawn at 20 times scale that keeps spinning. Each instance starts at a random
 * rotation from 0 to 2.99 and turns at a random 1.0 to 1.499 per second of DeltaTime.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class SpinningRays : GameObject
    {
        float RotationSpeed;
        public SpinningRays()
        {
            DrawRect = DiceShard.LightRays01;
            SetDrawOriginToCentre();
            scale = 20f;
            RotationSpeed = Game1.Rnd.Next(1000, 1500);

            RotationSpeed *= 0.001f;

            Rotation = Game1.Rnd.Next(0, 300);
            Rotation *= 0.01f;
        }

        public void UpdateSpinningRay(float DeltaTime)
        {
            Rotation += DeltaTime * RotationSpeed;
        }

        public void DrawSpinningRay(SpriteBatch pointspritebatch, Texture2D SpriteSHeet,Vector2 Offset)
        {
            // Offset moves only the drawn position, leaving vLocation unchanged.
            Draw(pointspritebatch, SpriteSHeet,vLocation + Offset,scale,Rotation, true);
        }


    }
}
