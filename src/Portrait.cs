/*
 * Draws a portrait sprite at its location plus an offset, with its scale multiplied by ScaleMod.
 * When DrawOverlay is set, it draws OverlayRect again at the same place and size, tinted by
 * SecondaryColour and using the sprite's own alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class Portrait : GameObject
	{
		public Rectangle OverlayRect;
		public bool DrawOverlay;
		public Vector3 SecondaryColour;
		public Portrait()
		{

		}

		public void DrawPortrait(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, float ScaleMod)
		{

			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * ScaleMod, 0, true);
			if (DrawOverlay)
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * ScaleMod, 0, true, OverlayRect, fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z));

		}
	}
}
