/*
 * Runs one pooled explosion particle: spawning activates an idle instance with a random scale,
 * speed and direction, and each update moves it along that direction plus a growing gravity pull
 * while it fades. The particle deactivates itself once its alpha reaches zero. Spawning an
 * instance that is already active does nothing and returns false, so a caller can walk a pool and
 * stop at the first true.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro
{
    class ExplodingThing : GameObject
    {
        public Vector2 Direction;
        float Speed;
        float Mass;
        Vector2 Gravity;
        public float PauseBeforeColoursUpdate;

        public ExplodingThing()
        {
            
        }

        /// <summary>
        /// Rnd.Next has an exclusive upper bound and works in hundredths, so ScaleMin 0.5 and
        /// ScaleMax 1.5 give Next(50, 150) and a scale from 0.50 to 1.49; speed is drawn the same
        /// way.
        /// </summary>
        public bool SpawnExplodingShit(Vector2 SpawnLocation,Vector2 GravityDirection, Random Rnd, float ScaleMin,float ScaleMax,float MinSpeed,float MaxSpeed,float mass,bool ExplodeUpwardsOnly = false)
        {
            bool BecameActive = false;
            if (!bActive)
            {
                PauseBeforeColoursUpdate = 0;
                bActive = true;
               BecameActive = true;
               this.Mass = mass;
                // A zero gravity direction leaves Gravity as it was from this instance's previous
                // spawn.
                if (GravityDirection != Vector2.Zero)
                {
                    GravityDirection.Normalize();
                    Gravity = GravityDirection;
                }
               scale = Rnd.Next((int)(ScaleMin * 100), (int)(ScaleMax * 100)) / 100f;
               Speed = Rnd.Next((int)(MinSpeed*100), (int)(MaxSpeed*100)) / 100f;
               // Each component is -100 to 99, scaled below by 0.01 to about -1 to 0.99; with
               // ExplodeUpwardsOnly, Y is -100 to -6 and so always negative.
               Direction = new Vector2(Rnd.Next(-100,100), Rnd.Next(-100,100));
               if (ExplodeUpwardsOnly)
               {
                   Direction.Y = Rnd.Next(-100, -5);
               }
               Direction*= 0.01f;

               vLocation = SpawnLocation;
                DrawtoRectangle = true;
                DrawRect = new Rectangle(256, 768, 256, 256);
                DrawOrigin = new Vector2(128, 128);
                SetColours(false, 1, 1, 1, 1, 0, 0, 0);
                SetAlpha(false, 2, 1, 0);
                
               
            }
            return BecameActive;
            
        }

        public void updateExplodingStuff(float DeltaTime)
        {
            if (bActive)
            {
                if (PauseBeforeColoursUpdate > 0)
                {
                    PauseBeforeColoursUpdate -= DeltaTime;
                }
                else
                {
                UpdateColours(DeltaTime);
            }
                if (Gravity != Vector2.Zero)
                {
                    // Gravity is multiplied by (1 + DeltaTime) each frame, so the pull
                    // accelerates: at DeltaTime 0.1 it grows 10% per update.
                    Gravity += Gravity * DeltaTime;
                }
            vLocation += Direction * Speed * DeltaTime + Gravity * Mass * DeltaTime;
            // Exact zero test: the particle becomes reusable only once the fade set at spawn has
            // fully finished.
            if (fAlpha == 0)
            {
                bActive = false;
            }
            }
        }

        public void DrawExplodingThing(SpriteBatch pointspritebatch,Texture2D Sprite,Game1 Game1Instance,Rectangle DrawRect)
        {
            if (bActive)
            {
                WorldOffsetDrawCustomWorldScale(vLocation, 1, scale, pointspritebatch, Sprite);
            }
        }
    }
}
