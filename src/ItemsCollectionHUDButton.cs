/*
 * Draws the items-collection button on the HUD. A fixed sprite-sheet region is drawn at double
 * scale, centred 75 pixels above the bottom of the reference screen, and its label is drawn over
 * it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq; //Needed for Array Dot Contains
namespace PrilaTro
{
    class ItemsCollectionHUDButton : GameObject
    {
        public ItemsCollectionHUDButton()
        {
            DrawRect = new Rectangle(73, 710, 149, 38);
            // Relative to the HUD, since the draw call adds HUDPosition.
            vLocation = new Vector2(586, Game1.ReferenceScreenRes.Y - 75);
            SetAllColours(0.8f, 0.8f, 1);
            SetDrawOriginToCentre();
        }
        public void DrawItemsCollectionButton(SpriteBatch spritebacth, Vector2 HUDPosition, Texture2D HUDSheet,SpriteFont GameFont)
        {
            Draw(spritebacth, HUDSheet, vLocation + HUDPosition, new Vector2(2, 2), 0, true, DrawRect, fAlpha, GetColour());
            // Label is centred 6 pixels below the sprite's centre.
            TextFunctions.DrawJustifiedText(AllGameText.HUDButtons_ItemsCollection, 3, vLocation + HUDPosition + new Vector2(0, 6), Color.White, 1, GameFont, spritebacth, true, true);
        }
    }
}
