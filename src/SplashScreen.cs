/*
 * Loads the shared title screen image into TitleScreen's static field once, only if it is still
 * null, and starts the splash fully transparent. Each update advances a single timer and sets the
 * splash's alpha from it in three phases: fade in, hold, fade out. Drawing is skipped while the
 * image is missing or alpha is zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The start-up splash: the publisher's splash image fades in, holds and fades out while the
    /// game loads; UpdateSplashScreen reports true once the fade-out has finished.
    /// </summary>
    class SplashScreen
    {
        const float FadeTime = 0.5f;
        const float HoldTime = 1.5f;

        KongSplash kongsplash;
        float ScreenTimer;

        public SplashScreen(ContentManager SplashMngr)
        {
            if (TitleScreen.TitleScreenImage == null)
            {
                TitleScreen.TitleScreenImage = SplashMngr.Load<Texture2D>("TitleScreen");
            }
            kongsplash = new KongSplash();
            kongsplash.SetAlpha(false, 0f, 0f, 0f);
            ScreenTimer = 0;
        }

        public bool UpdateSplashScreen(float DeltaTime)
        {
            ScreenTimer += DeltaTime;
            if (ScreenTimer < FadeTime)
            {
                // Example: at 0.25 s the alpha is 0.25 / 0.5 = 0.5.
                kongsplash.fAlpha = ScreenTimer / FadeTime;
            }
            else if (ScreenTimer < FadeTime + HoldTime)
            {
                kongsplash.fAlpha = 1f;
            }
            else
            {
                // Example: at 2.25 s the alpha is 1 - 0.25 / 0.5 = 0.5. The clamp keeps it at 0
                // after 2.5 s.
                kongsplash.fAlpha = MathHelper.Clamp(1f - (ScreenTimer - FadeTime - HoldTime) / FadeTime, 0f, 1f);
            }
            // The target is set to the value worked out here, so the splash's own update works
            // from the same alpha.
            kongsplash.fTargetAlpha = kongsplash.fAlpha;
            kongsplash.UpdateKongSPlash();
            // Finished after 0.5 + 1.5 + 0.5 = 2.5 s.
            return ScreenTimer >= FadeTime * 2 + HoldTime;
        }

        public void DrawSplashScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch spriteBatch)
        {
            if (TitleScreen.TitleScreenImage != null && kongsplash.fAlpha > 0f)
            {
                kongsplash.Draw(spriteBatch, TitleScreen.TitleScreenImage, kongsplash.vLocation, kongsplash.scale, 0f, true, kongsplash.DrawRect, kongsplash.fAlpha, Color.White);
            }
        }
    }
}
