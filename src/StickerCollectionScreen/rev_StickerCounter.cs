/*
 * Shows how many copies of one sticker the player holds, as a number drawn a fixed offset above a
 * given screen point; its colour animation advances only while that number is above zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.StickerCollectionScreen
{
	class rev_StickerCounter : GameObject
	{
		public rev_StickerCounter ()
		{
			// An offset in world units; the draw scales it by zoom and subtracts it, placing the
			// number 5 units above the base point, since screen Y grows downward.
			vLocation = new Vector2( 0f, 5f);			
			SetAlpha( false, 0.1f, 0f, 1.0f);
		}	
		
		public void UpdateStickerCounter( float DeltaTime, int CollectedNumber)
		{
			if( CollectedNumber > 0)
			{
				UpdateColours( DeltaTime);
			}
		}
		
		public void DrawStickerCounter( SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 BaseLocationTranslatedToScreenSpace, int CollectedNumber)
		{
			// The text size follows the world zoom and the screen ratio reduction, so the number
			// shrinks and grows with the view.
			TextFunctions.DrawJustifiedText( string.Empty + CollectedNumber,
			                                1 * Game1.WorldOriginandScale.Z * Game1.ScreenRationReductionMultiplier.Y,
			                                BaseLocationTranslatedToScreenSpace - (vLocation * Game1.WorldOriginandScale.Z),
			                                GetColour(),
			                                fAlpha,
			                                GameFont,
			                                pointspritebatch,
			                                true,
			                                true);
            

		}
		
	}
}
