/*
 * Draws the name of a sticker set as a label with a drop shadow. The label's fade animation only
 * advances after SetToHavingStickers has been called. Until then its alpha stays at whatever
 * SetAlpha set up in the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
    class rev_StickerSetGroupName : GameObject
    {
        string SetName;
        bool HasEntries;

        public rev_StickerSetGroupName(string _SetName)
        {
            SetName = _SetName;
            HasEntries = false;
            // The fade is configured here, but UpdateColours is what moves it. That call is gated
            // on HasEntries, so a set with no stickers keeps this starting alpha.
            SetAlpha(false, .2f, 0f, 1f);
        }

        /// <summary>
        /// Call this once the set owns at least one sticker. There is no way to turn the flag back
        /// off.
        /// </summary>
        public void SetToHavingStickers()
        {
            HasEntries = true;
        }

        public void UpdateStickerSetGroupName(float DeltaTime)
        {
            if (HasEntries == true)
            {
                UpdateColours(DeltaTime);
            }
        }

        public void DrawStickerSetGroupName(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 ParentOrigin)
        {
            // A fully transparent label is skipped entirely.
            if (fAlpha > 0)
            {
                // ParentOrigin is a position in the world. It is converted to the screen pan and
                // zoom before drawing, and the text size follows the same zoom factor Z.
                ParentOrigin = Game1.TranslateLocationToWorldOffsetandScale(ParentOrigin);
                TextFunctions.DrawTextWithDropShadow(SetName, 1f *Game1.WorldOriginandScale.Z, ParentOrigin, Color.White, fAlpha, GameFont, pointspritebatch ,Game1.ScreenResolution, true, false);
            }
        }
    }
}
