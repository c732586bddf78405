/*
 * A caller spawns one heart for each gain, updates the list once a frame and draws it after. Each
 * heart keeps its own timer and a start point fixed when it spawned, so hearts from separate gains
 * rise on their own and do not follow the character if it moves. The update moves every heart
 * straight up from its start and fades it by the same progress fraction, then drops it once its
 * timer reaches the rise time. The reset empties the list at once.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Hearts that rise from a character that has just gained health, one heart a gain, fading out
    /// as they rise. They are drawn in world space, over the character.
    /// </summary>
    class HealthUpEffect
    {
        const float RiseTime = 1f;
        const float RiseHeight = 60f;
        static readonly Rectangle HeartRect = new Rectangle(252, 117, 9, 8);

        class Heart
        {
            public GameObject Sprite;
            public Vector2 Start;
            public float Timer;
        }

        List<Heart> Hearts = new List<Heart>();

        /// <summary>
        /// A heart over target's head; nothing for a gain of zero or less.
        /// </summary>
        public void SpawnHealthEffect(SmartObject target, int HealthGained)
        {
            if (target == null || HealthGained <= 0)
            {
                return;
            }

            Heart heart = new Heart();
            heart.Sprite = new GameObject();
            heart.Sprite.DrawRect = HeartRect;
            heart.Sprite.SetDrawOriginToCentre();
            heart.Sprite.scale = Game1.PixelScale;
            heart.Sprite.SetColoursToXNAColours(false, Color.LightGreen);
            // One sprite height, in screen scale, above the target's location.
            heart.Start = target.vLocation - new Vector2(0, target.DrawRect.Height * Game1.PixelScale);
            heart.Sprite.vLocation = heart.Start;
            Hearts.Add(heart);
        }

        public void UpdateHealthEffect(float DeltaTime)
        {
            // Walking backwards lets RemoveAt drop an expired heart without skipping the one after
            // it.
            for (int i = Hearts.Count - 1; i >= 0; i--)
            {
                Heart heart = Hearts[i];
                heart.Timer += DeltaTime;
                if (heart.Timer >= RiseTime)
                {
                    Hearts.RemoveAt(i);
                    continue;
                }
                // With RiseTime 1 and RiseHeight 60, a heart at 0.25 seconds sits 15 pixels above
                // its start at alpha 0.75, and at 1 second it is removed before it is drawn again.
                float progress = heart.Timer / RiseTime;
                heart.Sprite.vLocation = heart.Start - new Vector2(0, RiseHeight * progress);
                heart.Sprite.fAlpha = 1f - progress;
                heart.Sprite.fTargetAlpha = heart.Sprite.fAlpha;
            }
        }

        /// <summary>
        /// Drops every heart at once, whether or not it has finished rising.
        /// </summary>
        public void ResetHeathEffect()
        {
            Hearts.Clear();
        }

        public void DrawHealthEffect(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            for (int i = 0; i < Hearts.Count; i++)
            {
                GameObject sprite = Hearts[i].Sprite;
                sprite.WorldOffsetDraw(pointspritebatch, SpriteSheet, sprite.vLocation, sprite.scale, 0f, true, sprite.DrawRect, sprite.fAlpha, sprite.GetColour());
            }
        }
    }
}
