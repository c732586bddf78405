/*
 * Plays the "new sticker found" reveal over a dimmed screen. Callers must call
 * UpdateNewStickerTransition each frame until it returns true. The reveal runs in phases: the
 * sticker slides until its drop offset reaches 0, then waits half a second. Next it shrinks from
 * 3x to 1x and spawns a particle burst on the way, then lands with a sound. The banner slides in
 * and back out, and the reveal finishes once the banner passes an offset of 1000.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
    class rev_StickerTransitionMoment : GameObject
    {
        /// <summary>
        /// Only its alpha is used, to draw the full-screen black overlay.
        /// </summary>
        GameObject BlackScreen;

        /// <summary>
        /// lerper is the sticker's vertical drop offset. scalelerper drives the shrink. It is
        /// re-armed once the drop ends.
        /// </summary>
        LerpHandler_Float lerper, scalelerper;
        bool Scaling, EffectsSpawned;

        public bool Complete;
        float Timer;

        bool TransitionComplete;

        /// <summary>
        /// Textlerper is the horizontal offset of the banner and its text from x = 512.
        /// </summary>
        LerpHandler_Float Textlerper;

        public rev_StickerTransitionMoment(rev_Sticker parent)
        {
            BlackScreen = new GameObject();

            DrawRect = parent.DrawRect;
            vLocation = parent.vLocation;
            scale = 3f;
            SetDrawOriginToCentre();

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, 1024f, 2f);

            Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_Sword);

            scalelerper = new LerpHandler_Float();
            scalelerper.SetLerp(true, scale, scale, 3f);
            Scaling = false;
            EffectsSpawned = false;

            Textlerper = new LerpHandler_Float();
            Textlerper.SetLerp(true, 0f, -1024f, 3f);

            TransitionComplete = false;

            BlackScreen.SetAlpha(false, .5f,0f,.6f);
        }

        public bool UpdateNewStickerTransition(float DeltaTime, Vector2 Offset)
        {
            BlackScreen.UpdateColours(DeltaTime);

            bool Finished = false;

            UpdateColours(DeltaTime);
            Textlerper.UpdateLerpHandler(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            // Timer only counts while the drop offset reads exactly 0. With Timer starting at 0,
            // the shrink begins 0.5s after landing.
            if (Scaling == false && lerper.Value == 0)
            {
                Timer += DeltaTime;
                if (Timer > .5f)
                {

                    Scaling = true;
                    scalelerper.SetLerp(true, 1f, scale, 4f);
                   
                }
            }

            if (Scaling == true)
            {
                scalelerper.UpdateLerpHandler(DeltaTime);
                scale = scalelerper.Value;
                // EffectsSpawned makes the burst fire only once, just before the shrink reaches 1.
                // The overlay alpha is reset only if poisoneffect exists.
                if (scalelerper.Value < 1.01f && EffectsSpawned == false)
                {
                    EffectsSpawned = true;
                    if (Game1.poisoneffect != null)
                    {
                        Game1.poisoneffect.SpawnPosionDeathEffect(vLocation + Offset, new Vector3(.8f, .8f, 1f), .1f, .5f, 30, new Vector3(.8f, .8f, 1f), 1f, true, 10000f);
                        BlackScreen.SetAlpha(true, .3f, 0f, 0f);
                    }
                }

                scale = scalelerper.Value;
            }

            // The exact comparison needs scalelerper to settle exactly on its target of 1. Timer
            // is reused here and restarted at 0 for the text delay.
            if (scale == 1f && TransitionComplete == false)
            {
                TransitionComplete = true;
                Game1.PlaySpecificSoundEffect(SoundEffectType.InGame_BossLands);
                scale = 1f;

                Timer = 0f;
            }

            if (TransitionComplete)
            {
                Timer += DeltaTime;
                if (Timer > .6f)
                {
                    // The guard stops the lerp from being reset every frame. Once the target
                    // becomes 1024, TargetValue is no longer under 1000. The slide-out starts 0.6s
                    // after landing.
                    if (Textlerper.TargetValue < 1000f)
                    {
                        Textlerper.SetLerp(false, 1024f, 0f, 3);
                    }
                }
            }

            // This is true only after the banner has slid most of the way out. Complete then stays
            // set for any caller polling the field.
            if (Textlerper.Value > 1000f)
            {
                Finished = true;
                Complete = true;
            }

            return Finished;
        }

        public void DrawNewStickerTransition(SpriteBatch pointspritebatchtoplayer,Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            // This covers the whole reference screen with black at the overlay alpha.
            Draw(pointspritebatchtoplayer, SpriteSheet, Vector2.Zero, Game1.ReferenceScreenRes, 0f, true, Game1.WhitePixelRect, BlackScreen.fAlpha, Color.Black, Vector2.Zero);
            // The 716x106 grey box behind a 700x90 black box leaves an 8-pixel border on every
            // side. Both boxes are centred via the (0.5, 0.5) origin.
            Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(512f + Textlerper.Value, 120f - 10f * Game1.ScreenRationReductionMultiplier.Y), new Vector2(716, 106), 0f, true, Game1.WhitePixelRect , .6f, Color.Gray, new Vector2(.5f, .5f));
            Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(512f + Textlerper.Value, 120f - 10f * Game1.ScreenRationReductionMultiplier.Y), new Vector2(700, 90), 0f, true, Game1.WhitePixelRect, .6f, Color.Black, new Vector2(.5f, .5f));
            TextFunctions.DrawJustifiedText(AllGameText.NewStickerFound, 8f, new Vector2(512f + Textlerper.Value, 120f), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
            // The sticker is drawn lowered by the current drop offset and scaled by the reveal
            // scale.
            WorldOffsetDraw(pointspritebatchtoplayer,SpriteSheet, vLocation + Offset + new Vector2(0f, lerper.Value),scale * Game1.ScreenRationReductionMultiplier.Y,0f,true);
        }
    }
}
