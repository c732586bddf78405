/*
 * Sizes and places one character icon in the hint row, picks up taps on it and fades it by scroll
 * position. The constructor measures the character once, keeps its original location, scale and
 * draw origin, and works out the icon's own values. It also advances the caller's running X
 * position so the next entry starts after this one. Draw swaps the icon values onto the character
 * just long enough to draw it. Update tests the shared tap array and marks any tap it takes, so
 * later entries in the same pass skip that tap.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.AutoHint {
    /// <summary>
    /// One icon in the hint row; it borrows a character object, resizing and moving it only while
    /// drawing and putting location, scale, draw origin and alpha back afterwards.
    /// </summary>
    internal class AutoHintDisplayEntry {
        /// <summary>
        /// Null when the entry was built from a null character; in that case only
        /// HasSomethingMajorToUpgrade is set.
        /// </summary>
        public CharacterHintData hintcharacter;
        private int Index;
        private Vector2 OriginalLoction;
        private float OriginalScale;
        private Vector2 NewLocation;
        private float NewScale;
        private Vector2 NewDrawOrigin;
        private Vector2 OriginalDrawOrigin;
        public bool Selected;
        /// <summary>
        /// Half the icon's scaled height, e.g. a 13-pixel-tall rectangle at scale 2 gives 13 * 0.5
        /// * 2 = 13.
        /// </summary>
        private Vector2 Height;
        /// <summary>
        /// When false, Draw halves the icon's alpha, so icons without a major upgrade appear
        /// dimmer.
        /// </summary>
        public bool HasSomethingMajorToUpgrade;
        /// <summary>
        /// XPos is shared across entries: each call moves it past this icon plus a 5-pixel gap.
        /// </summary>
        public AutoHintDisplayEntry(CharacterHintData _hintcharacter, int _Index, ref float XPos) {
            HasSomethingMajorToUpgrade = false;
            if (_hintcharacter != null) {
                HasSomethingMajorToUpgrade = _hintcharacter.HasSomethingToUpgrade;
                this.hintcharacter = _hintcharacter;
                // Runs before DrawRect is read below, so any change it makes to the rectangle is
                // included in the scale and spacing.
                this.hintcharacter.Character.SetSecondaryRectangle();
                this.OriginalLoction = this.hintcharacter.Character.vLocation;
                this.OriginalScale = this.hintcharacter.Character.scale;
                this.OriginalDrawOrigin = this.hintcharacter.Character.DrawOrigin;
                this.Index = _Index;
                this.hintcharacter.Character.SetDrawOriginToCentre();
                // Fits the rectangle inside a 52 by 52 square by taking the smaller ratio, e.g. a
                // 26x13 rectangle gives min(2, 4) = 2, so it draws 52 wide and 26 tall.
                this.NewScale = (float)System.Math.Min((double)(AutoHintDisplayEntry.IconSize / (float)this.hintcharacter.Character.DrawRect.Width), (double)(AutoHintDisplayEntry.IconSize / (float)this.hintcharacter.Character.DrawRect.Height));
                // The centred origin keeps its X, but Y moves to the full rectangle height.
                this.hintcharacter.Character.DrawOrigin.Y = (float)this.hintcharacter.Character.DrawRect.Height;
                float num = (float)this.hintcharacter.Character.DrawRect.Width * this.NewScale;
                // Centres the icon on the next free span, e.g. XPos 100 and a scaled width of 52
                // put the centre at 126 and leave XPos at 157 after the gap.
                XPos += num * 0.5f;
                this.NewLocation = new Vector2(XPos, 70f);
                XPos += num * 0.5f;
                XPos += 5f;
                this.Height = new Vector2(0f, (float)this.hintcharacter.Character.DrawRect.Height);
                this.Height.Y *= 0.5f;
                this.Height.Y *= this.NewScale;
                // The adjusted origin is captured and the character's own origin put straight
                // back, so the character stays unchanged until Draw.
                this.NewDrawOrigin = this.hintcharacter.Character.DrawOrigin;
                this.hintcharacter.Character.DrawOrigin = this.OriginalDrawOrigin;
            }
        }
        private static float IconSize = 52f;
        public bool UpdateAutoHintEntry(float DeltaTime, Vector2[] ReleaseTapArray, bool DragActive, Vector2 Offset, float StartOfCharacterScroll) {
            bool result = false;
            // Icon position on screen relative to where the scroll area starts; icons more than 10
            // pixels left of it take no taps.
            float num = this.NewLocation.X + Offset.X - StartOfCharacterScroll;
            if (num > -10f) {
                for (int i = 0; i < ReleaseTapArray.Length; i++) {
                    // Slots at X -1000 or below are treated as empty or already taken, and the
                    // search stops after the first hit.
                    if (ReleaseTapArray[i].X > -1000f && !result) {
                        // Hit box is 52 wide and 100 tall, centred at y 40 rather than at the
                        // icon's 70.
                        result = MathStuff.CheckPointCollision(true, new Vector2(this.NewLocation.X, 40f) + Offset, 1f, AutoHintDisplayEntry.IconSize, 100f, ReleaseTapArray[i]);
                        if (result) {
                            // Marks the tap as taken so no other entry can also act on it.
                            ReleaseTapArray[i] = new Vector2(-10000f, -10000f);
                        }
                    }
                }
            }
            return result;
        }
        public void DrawAutoHintDisplayEntry(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset, float StartOfCharacterScroll) {
            this.hintcharacter.Character.scale = this.NewScale;
            this.hintcharacter.Character.vLocation = this.NewLocation + Offset;
            this.hintcharacter.Character.DrawOrigin = this.NewDrawOrigin;
            float num = this.NewLocation.X + Offset.X - StartOfCharacterScroll;
            // Alpha is 1 from the scroll start rightwards, fades linearly over the 10 pixels to
            // its left and is 0 beyond that, e.g. -4 gives 1 - 0.4 = 0.6, and exactly -10 gives 0.
            if (num < 0f) {
                if (num > -10f) {
                    num = 1f - (float)System.Math.Abs(num) * 0.1f;
                } else {
                    num = 0f;
                }
            } else {
                num = 1f;
            }
            if (!this.HasSomethingMajorToUpgrade) {
                num *= 0.5f;
            }
            this.hintcharacter.Character.fAlpha = num;
            this.hintcharacter.Character.SimpleDrawCharacter(pointspritebatchtoplayer, SpriteSheet, false, false, this.Selected);
            // Restore the shared character so other screens draw it unchanged.
            this.hintcharacter.Character.fAlpha = 1f;
            this.hintcharacter.Character.vLocation = this.OriginalLoction;
            this.hintcharacter.Character.scale = this.OriginalScale;
            this.hintcharacter.Character.DrawOrigin = this.OriginalDrawOrigin;
        }
    }
}
