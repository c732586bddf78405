/*
 * Plays the short intro before a capture. Particles fall for 0.8 seconds, then a white flash fades
 * out while the camera zooms onto the enemy and the HUD and other party members are hidden, and
 * finally two halves of a VS logo slide apart. SetUpFallingParticles must run before the per-frame
 * UpdateFallingParticles, which returns true once the halves are nearly apart. The StillFalling
 * flag splits both update and draw into the particle stage and the flash and logo stage.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class FallingParticles
    {
        /// <summary>
        /// Each spawn multiplies the gap by this: 0.04, 0.012, 0.0036 s and so on, so after a few
        /// spawns a particle spawns nearly every frame.
        /// </summary>
        private static float SpawnGapMultiplier = 0.3f;
        IntroParticle[] Particles;
        float SpawnTimer;
        float SpawnGap;
        ScreenFade screenfade;
        float ScreenTimer;
        bool StillFalling;
        int SpawnCount;
        GameObject VsLogo;
        LerpHandler_Float lerper;
        private float LerperOffScreenLoc = 800;
        /// <summary>
        /// Holds the VS halves still until one second after the flash.
        /// </summary>
        bool SetCamera;
        public FallingParticles()
        {

        }

        public void SetUpFallingParticles()
        {
            // A fixed pool of 40; when every particle is already active, a due spawn adds none.
            Particles = new IntroParticle[40];
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new IntroParticle();
            }
            StillFalling = true;
            SpawnGap = 0.04f;
            screenfade = new ScreenFade();
            VsLogo = new GameObject();
            VsLogo.DrawRect = new Rectangle(773, 50, 55, 34);
            VsLogo.SetDrawOriginToCentre();
            VsLogo.scale = 8;
            VsLogo.vLocation = (Game1.ReferenceScreenRes * 0.5f);
            SpawnCount = 0;
            lerper = new LerpHandler_Float();
            // The value starts at 0 and rises to 800, so the two VS halves start together at the
            // centre and move apart.
            lerper.SetLerp(false, LerperOffScreenLoc, 0f, 2.5f);
            SetCamera = false;
        }
        public bool UpdateFallingParticles(float DeltaTime, SmartObject EnemyMonster, SmartObject Attacker, Hero hero, bool ForFreezingMonster = false)
        {
            bool ActionAnimationCompleteForSpecialAttackAnim = false;
            ScreenTimer += DeltaTime;
            SpawnTimer -= DeltaTime;


            #region Spawn New Particle Everytime Timer is called
            // At most one inactive particle starts per due spawn. The 0.8 s check below sits
            // inside this block, so it runs only on frames where a spawn was due.
            if (SpawnTimer < 0 && StillFalling == true)
            {
                SpawnTimer = SpawnGap;
                SpawnGap *= SpawnGapMultiplier;
                bool ForceNextFrameTimer = false;
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (ForceNextFrameTimer == false)
                    {
                        if (Particles[i].bActive == false)
                        {
                            ForceNextFrameTimer = true;
                            Particles[i].SetUpNewParticle(SpawnCount);
                            SpawnCount++;
                        }
                    }
                }
                #endregion
                #region Screen Set on timer
                if (ScreenTimer > 0.8f)
                {
                    float border = 4;
                    StillFalling = false;
                    screenfade.SetToWhiteOut(new Vector3(1, 1, 1));
                    screenfade.InstantFade(true);
                    screenfade.BeginFade(false);
                    ScreenTimer = 0;
                    // y is the height to frame and alpha the width; outside the tutorial, and when
                    // not freezing, they come from the enemy's scaled sprite size plus a 4-unit
                    // border. The freezing case keeps the defaults.
                    float y = 0f;
                    float alpha = 100;
                    if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        y = 250;
                        alpha = 300;
                    }
                    else
                    {
                        if (ForFreezingMonster == false)
                        {
                            y = EnemyMonster.scale * (EnemyMonster.DrawRect.Height + border + EnemyMonster.FlightHeight);
                            alpha = EnemyMonster.scale * (EnemyMonster.DrawRect.Width + border);
                        }
                    }

                    // alpha becomes a zoom that makes the framed width fill a quarter of the
                    // reference width. For example, a reference width of 1600 and a framed width
                    // of 200 give 400 / 200 = 2; the check below caps the zoom so the framed
                    // height plus border fits within 280.
                    alpha = (Game1.ReferenceScreenRes.X / (4)) / alpha;
                    if ((y + border) * alpha > 280)
                    {
                        alpha = 280 / y;
                    }

                    // Camera origin X is the enemy X (900 in the tutorial, 0 when freezing) minus
                    // 37.5% of the visible world width, which is the reference width divided by
                    // the zoom.
                    float constantvalue = 0;
                    if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        constantvalue = 900;
                    }
                    else
                    {
                        if (ForFreezingMonster == false)
                        {
                            constantvalue = EnemyMonster.vLocation.X;
                        }
                    }
                    constantvalue -= ((Game1.ReferenceScreenRes.X / (alpha)) * 0.5f) * 0.75f;
                    if (Game1.tutorialmode != ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        if (ForFreezingMonster == false)
                        {
                            // Places the attacker's target X 75% of the visible width left of the
                            // enemy, twice the origin offset.
                            Attacker.TargetWorldPosition.X =
                                   (EnemyMonster.vLocation.X - (Game1.ReferenceScreenRes.X * 0.75f / (alpha)));
                        }
                    }

                    // Keeps the current Y, and sets the origin X and the zoom in Z.
                    Game1.TargetWorldOriginandScale = new Vector3(constantvalue, Game1.TargetWorldOriginandScale.Y, alpha);


                    Hero.DrawHudBarForHero = false;
                    Monster.DrawHealthBarsForMonsters = false;

                    // Other living pets, and the hero when not the attacker, are moved far to the
                    // left in both position and target, so they stay out of view.
                    if (ForFreezingMonster == false)
                    {
                        for (int i = 0; i < hero.PetMonsters.Length; i++)
                        {
                            if ((hero.PetMonsters[i].petmonster != Attacker && hero.PetMonsters[i].petmonster.Dead == false))
                            {
                                hero.PetMonsters[i].petmonster.vLocation.X -= 100000;
                                hero.PetMonsters[i].petmonster.TargetWorldPosition.X -= 100000;
                            }
                        }
                        if (hero != Attacker)
                        {
                            hero.vLocation.X = -(int)1E+07;

                            hero.TargetWorldPosition.X = -(int)1E+07;
                            
                        }

                    }

                }
                #endregion
            }
            if (StillFalling == false)
            {
                screenfade.UpdateScreenFade(DeltaTime);
                // ScreenTimer was reset at the flash, so the camera step comes one second after
                // it.
                if (ScreenTimer > 1f && SetCamera == false)
                {
                    SetCamera = true;
                }
                // Reports the animation as done once the lerper value rises past 700 on its way
                // to 800; it only moves once the camera is set.
                if (lerper.Value > LerperOffScreenLoc - 100)
                {
                    ActionAnimationCompleteForSpecialAttackAnim = true;
                }
                if (SetCamera == true)
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                }
            }
            else
            {
                // Particles update only while falling; after the flash they are neither updated
                // nor drawn.
                for (int i = 0; i < Particles.Length; i++)
                {
                    Particles[i].UpdateParticles(DeltaTime);
                }
            }
            return ActionAnimationCompleteForSpecialAttackAnim;
        }
        public void DrawFallingParticles(SpriteBatch blenbatch, Texture2D SpriteSheet, SpriteBatch PointSpriteBatchTopLayer)
        {
            if (StillFalling == true)
            {
                for (int i = 0; i < Particles.Length; i++)
                {
                    Particles[i].DrawParticles(blenbatch, SpriteSheet, 1f);
                }
            }
            else
            {
                // The two halves draw from mirrored offsets, so they move apart from the centre as
                // the lerper value rises.
                VsLogo.Draw(PointSpriteBatchTopLayer, SpriteSheet, VsLogo.vLocation + new Vector2(-this.lerper.Value, 0), VsLogo.scale, 0, true, new Rectangle(773, 85, 55, 34), 1f, Color.White);
                VsLogo.Draw(PointSpriteBatchTopLayer, SpriteSheet, VsLogo.vLocation + new Vector2(this.lerper.Value, 0), VsLogo.scale, 0, true);
                screenfade.DrawFade(PointSpriteBatchTopLayer, SpriteSheet);
            }
        }
    }
}
