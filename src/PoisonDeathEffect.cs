/*
 * Runs a pool of particle bursts. Each spawn claims free slots from a fixed set of 60 sprites,
 * gives each one a random size and launch velocity, and hands its motion to a
 * VerticalBounceController. Every update copies each bouncer's position into its sprite and fades
 * the sprite once it stops falling, freeing the slot when alpha reaches zero. The pool arrays are
 * static, so all instances share the same 60 particles and the same bouncers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro
{
    public class PoisonDeathEffect
    {
        /// <summary>
        /// Per-instance flag that each update recomputes as whether any pooled particle is active.
        /// Because the pool is shared, it also counts particles spawned through other instances.
        /// </summary>
        public bool EffectActive;

        /// <summary>
        /// Index i in the three static arrays describes the same particle; all three are created
        /// together the first time any instance is constructed.
        /// </summary>
        static GameObject[] PoisonEffects;
        static VerticalBounceController[] bouncer;
        static bool[] allowfades;



        public PoisonDeathEffect()
        {
            EffectActive = false;
            // The null check makes this a one-time setup, so later instances reuse the existing
            // particles.
            if (PoisonEffects == null)
            {
                PoisonEffects = new GameObject[60];
                allowfades = new bool[60];
                bouncer = new VerticalBounceController[60];
                for (int i = 0; i < PoisonEffects.Length; i++)
                {
                    allowfades[i] = false;
                    PoisonEffects[i] = new GameObject();
                    PoisonEffects[i].DrawRect = Game1.WhitePixelRect;
                    PoisonEffects[i].SetDrawOriginToCentre();
                    PoisonEffects[i].DrawOrigin.Y = PoisonEffects[i].DrawRect.Height;
                    PoisonEffects[i].SetAllColours(0.8f, 0, 1f);
                    PoisonEffects[i].bActive = false;
                }
            }
        }

        /// <summary>
        /// Hides every pooled particle, including ones spawned by other instances. EffectActive
        /// keeps its value until the next update recomputes it.
        /// </summary>
        public void Deactivate()
        {
            for (int i = 0; i < PoisonEffects.Length; i++)
            {
                PoisonEffects[i].bActive = false;
            }
        }

        /// <summary>
        /// Each overload fills in defaults and forwards to the next, ending at the full version.
        /// The defaults are scale multiplier 1, speed 1, 30 particles, no colour change, and a
        /// floor height of 0.
        /// </summary>
        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor)
        {
            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, new Vector3(0.8f, 0, 1f));
        }

        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr)
        {//with default values

            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, Clr, 1, 1, 30);
        }

        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr, float ScaleMultiplier, float StartingSpd, int SpawnCount)
        {
            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, Clr, ScaleMultiplier, StartingSpd, SpawnCount, Clr, 0);
        }

        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr, float ScaleMultiplier, float StartingSpd, int SpawnCount, Vector3 TargetClr, float TimeForClrTransition)
        {
            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, Clr, ScaleMultiplier, StartingSpd, SpawnCount, TargetClr, TimeForClrTransition, false, 0);
        }

        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr, float ScaleMultiplier, float StartingSpd, int SpawnCount, Vector3 TargetClr, float TimeForClrTransition, bool EnableFadeBeforeLanding, float FloorHeight)
        {

            float startingspd = StartingSpd;
            int SpawnCount2 = SpawnCount;

            // Claims the first inactive slots in index order. If fewer than SpawnCount slots are
            // free, only that many particles appear, and the rest are dropped without notice.
            for (int i = 0; i < PoisonEffects.Length; i++)
            {
                if (!PoisonEffects[i].bActive && SpawnCount2 > 0)
                {

                    SpawnCount2--;
                    PoisonEffects[i].SetColours(false, TimeForClrTransition, Clr.X, Clr.Y, Clr.Z, TargetClr.X, TargetClr.Y, TargetClr.Z);
                    // Rnd.Next(40, 80) yields 40 to 79, so with ScaleMultiplier 1 the scale lands
                    // between 8 and 15.8.
                    PoisonEffects[i].scale = Game1.Rnd.Next(40, 80);
                    PoisonEffects[i].scale *= 0.2f * ScaleMultiplier;
                    EffectActive = true;
                    PoisonEffects[i].SetAlpha(false, 0, 1, 1);
                    PoisonEffects[i].bActive = true;
                    PoisonEffects[i].vLocation = EnemyvLocation_IncludingOffsetFromFloor;
                    // A fresh bouncer discards any motion left from the slot's previous use. The
                    // launch X is -100 to 99 and Y is -200 to -101, each multiplied by StartingSpd
                    // and 10; at speed 1, X spans -1000 to 990 and Y spans -2000 to -1010.
                    bouncer[i] = new VerticalBounceController();
                    bouncer[i].SetUp_DropItem(1, 1, 0.1f, EnemyvLocation_IncludingOffsetFromFloor, new Vector2(Game1.Rnd.Next(-100, 100) * startingspd, Game1.Rnd.Next(-200, -100) * (startingspd)) * 10, 0.5f, 0.3f, 1);
                    allowfades[i] = false;
                    bouncer[i].SetFlootHeight(FloorHeight);

                }
            }
        }

  

        public void UpdatePoisonDeathEffect(float DeltaTime)
        {
            EffectActive = false;

            for (int i = 0; i < PoisonEffects.Length; i++)
            {
                if (PoisonEffects[i].bActive)
                {
                    EffectActive = true;
                    PoisonEffects[i].UpdateColours(DeltaTime);
                    bouncer[i].UpdateBouncer(DeltaTime);
                    PoisonEffects[i].vLocation = bouncer[i].Position;

                    // Fading begins once the bouncer reports it is no longer falling, or when the
                    // slot's fade flag is set.
                    if (!bouncer[i].Falling || allowfades[i])
                    {
                        // Checking the target alpha starts the fade only once, rather than
                        // restarting it every frame.
                        if (PoisonEffects[i].fTargetAlpha != 0)
                        {
                            PoisonEffects[i].SetAlpha(true, 0.5f, 1, 0);
                        }


                        // The slot is freed only when alpha is exactly zero, so freeing depends on
                        // the colour update settling on that value.
                        if (PoisonEffects[i].fAlpha == 0)
                        {
                            PoisonEffects[i].bActive = false;
                        }
                    }
                }
            }
        }

              
            


        public void DrawPoisonDeathEffect(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {

            for (int i = 0; i < PoisonEffects.Length; i++)
            {
                if (PoisonEffects[i].bActive)
                {
                    PoisonEffects[i].WorldOffsetDraw(pointspritebatch, SpriteSheet);
                }
            }
                
        }
    }
}
