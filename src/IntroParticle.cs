/*
 * A light-ray sprite that spawns at a random x just above the top of the screen, falls and spins,
 * and deactivates once it is fully below the bottom of the reference resolution. bActive gates
 * both update and draw.
 */
using System;
using System.Linq;


namespace PrilaTro
{
    class IntroParticle : GameObject
    {


        float RotationSpeed;
        float FallSpeed;

      

        public IntroParticle()
            : base()
        {
 
            DrawRect = DiceShard.LightRays01;
            scale = 2;
            bActive = false;
            SetDrawOriginToCentre();
        }


        /// <summary>
        /// Later spawns fall faster and grow larger. SpawnCount adds 500 per spawn to a fall speed
        /// of 8000–9999, and it multiplies a scale of 2.0–3.9, with the multiplier capped at 10.
        /// Example: SpawnCount 3 gives a fall speed of 9500–11499 and a scale of 6.0–11.7;
        /// SpawnCount 0 gives a scale of 0.
        /// </summary>
        public void SetUpNewParticle(int SpawnCount) 
        {
            FallSpeed = Game1.Rnd.Next(8000, 10000);
            FallSpeed += 500 * SpawnCount;
     
            RotationSpeed = Game1.Rnd.Next(100, 190);
            SetAlpha(false,0.2f, 0.3f, 1.0f);

            RotationSpeed *= 0.1f;

            scale = Game1.Rnd.Next(20, 40);
            scale *= 0.1f;

            SpawnCount = Math.Min(10, SpawnCount);

            scale *= SpawnCount;

            // The starting y is half the scaled height above zero, so the centred sprite begins
            // just off-screen.
            vLocation = new Microsoft.Xna.Framework.Vector2(Game1.Rnd.Next(0, (int)Game1.ReferenceScreenRes.X),-scale * DrawRect.Height * 0.5f);
            float val1 = (float)(Game1.Rnd.Next(0, 255));
     
            SetColours(false, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, val1 / 255.0f, val1 / 255.0f);
            SetAlpha(false, 0.8f, 0.8f, 0.8f);
            bActive = true;
        }

        public void UpdateParticles(float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);
                Rotation += RotationSpeed * DeltaTime;

      

                UpdateColours(DeltaTime);
                vLocation.Y += FallSpeed*DeltaTime;
                if (vLocation.Y - scale * DrawRect.Height * 0.5f > Game1.ReferenceScreenRes.Y)
                {
                    bActive = false;
                }
            }
        }

        public void DrawParticles(Microsoft.Xna.Framework.Graphics.SpriteBatch belndbatch, Microsoft.Xna.Framework.Graphics.Texture2D spriteSheet,  
            float AlphaMultiplier = 1.0f)
        {
            if (bActive)
            {

                Draw(belndbatch, spriteSheet, vLocation, scale, 0, true, DrawRect, fAlpha * AlphaMultiplier, GetColour());
            }
        }
    }
}
