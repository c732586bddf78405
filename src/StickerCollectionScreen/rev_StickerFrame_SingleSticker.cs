/*
 * Draws the translucent backing panel behind one sticker, sized from that sticker and the tallest
 * monster in its set, with the sticker's collected count drawn on top. SetPlacement has to be
 * called before drawing; until then the scale is zero and only the padding is drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.StickerCollectionScreen
{
	class rev_StickerFrame_SingleSticker : GameObject
	{
		/// <summary>
		/// Shared with the set and frame sizing code, so changing either value alters every set's
		/// layout as well.
		/// </summary>
		internal static float TextAreaHeight = 10f;
		internal static Vector2 SingleStickerFramePad = Vector2.One;
		private float VerticalOffsetFromParentSticker;
		private Vector2 vectorScale;
		private rev_StickerCounter stickercounter;
		public rev_StickerFrame_SingleSticker ( int CountOfStickersCollected)
		{
			SetAllColours( 0f, 0f, 0f);// default is black
			stickercounter = new rev_StickerCounter();
		}
		
		
		public void SetPlacement( float HighestMonsterHeight, Vector2 ThisMonsterSize)
		{
			// Example with the tallest monster at 40, this monster 20 by 20, and a text area of
			// 10: the scale is (20, 40) and the offset is 30.
			vectorScale = new Vector2( ThisMonsterSize.X, ThisMonsterSize.Y * 0.5f + HighestMonsterHeight * 0.5f + TextAreaHeight);
			
			VerticalOffsetFromParentSticker = TextAreaHeight + HighestMonsterHeight * 0.5f;
		}
		
		public void UpdateSingleStickerFrame( float DeltaTime, int CollectedNumber)
		{
			stickercounter.UpdateStickerCounter( DeltaTime, CollectedNumber);
		}
		
		public void DrawStickerFrame_SingleSticker( Vector2 StickerLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,
		                                           int CollectedNumber)
		{
			// The panel is drawn below the sticker location by the offset plus the pad, and the
			// counter reuses that same screen point.
			Vector2 locationtodrawat = Game1.TranslateLocationToWorldOffsetandScale(
				StickerLocation + new Vector2( 0, VerticalOffsetFromParentSticker + SingleStickerFramePad.Y));

			Draw( pointspritebatch, SpriteSheet, locationtodrawat,
			                   (vectorScale + SingleStickerFramePad * 2) * Game1.WorldOriginandScale.Z, 0f,
			                   true, Game1.WhitePixelRect, 0.2f, GetColour(), new Vector2( 0.5f, 1f));

			stickercounter.DrawStickerCounter( pointspritebatch, GameFont, locationtodrawat, CollectedNumber);
			
		}
	}
}
