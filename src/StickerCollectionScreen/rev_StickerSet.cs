using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.StickerCollectionScreen
{
	class rev_StickerSet
	{
		/// <summary>
		/// Holds at most five stickers; slots past StickersMade stay null.
		/// </summary>
		private rev_Sticker[] stickers;
		public int StickersMade;
		
		public Vector2 StickerCollectiveWidthsAndHeight;
		private static float HorizontalBetweenStickerPad;
		
		public bool SetIsComplete;
		public rev_StickerSet ()
		{
			HorizontalBetweenStickerPad = 2;
			stickers = new rev_Sticker[ 5];
			StickersMade = 0;
			
			StickerCollectiveWidthsAndHeight = Vector2.Zero;
			SetIsComplete = false;
		}

		public void SetUpIndividualSticker( int MonsterIDForSticker, Player localplayer)
		{
			// Monsters beyond the fifth in a set are ignored.
			if( StickersMade < 5)
			{
				stickers[ StickersMade] = new rev_Sticker( MonsterIDForSticker, localplayer, StickersMade);
				StickersMade++;
			}
		}
	

		/// <summary>
		/// Removes one copy of each sticker that has any; the player's count is then forced to
		/// equal the sticker's own count in case the two had drifted apart.
		/// </summary>
		public void TradeIn( Player localplayer)
		{
			// go through the list, removing 1 from every item whose count is not 0
			for( int LoopCount = 0; LoopCount < StickersMade; LoopCount++)
			{
				if( stickers[ LoopCount].CollectedNumber > 0)
				{
					stickers[ LoopCount].CollectedNumber--;
					localplayer.MonsterStickersCollected[ stickers[ LoopCount].MonsterArrayID] -- ;
					
					if( stickers[ LoopCount].CollectedNumber != localplayer.MonsterStickersCollected[ stickers[ LoopCount].MonsterArrayID])
					{
						localplayer.MonsterStickersCollected[ stickers[ LoopCount].MonsterArrayID] = (sbyte)stickers[ LoopCount].CollectedNumber;
					}
				}
			}
		}
		
		/// <summary>
		/// Returns true only on the first call that finds every sticker collected; later calls
		/// return false because SetIsComplete is already set, so a completion is reported once.
		/// </summary>
		public bool SetUpComplete()
		{
			bool CountThisSea = true;
			for( int LoopCount = 0; LoopCount < StickersMade; LoopCount++)
			{
				if( stickers[ LoopCount].CollectedNumber <= 0)
				{
					CountThisSea = false;
				}
			}
			
			// For some reason, this sticker is being counted as complete twice in complete victory
			if( CountThisSea == true && SetIsComplete == false)
			{
				SetIsComplete = true;
			}
			else
			{
				CountThisSea = false;
			}
			
			return CountThisSea;
		}
		
		public void SetUpSize()
		{
			// Height is the tallest sticker plus top and bottom pad; width is the running sum of
			// each sticker's width, pads on both sides of each, and the gap between stickers.
			StickerCollectiveWidthsAndHeight = Vector2.Zero;
			
			//first loop through all the stickers, to make their sizes.
			//the second loop then determines the proper placement for them, separate from thier creation and sizing
			for( int LoopCount = 0; LoopCount < StickersMade; LoopCount++)
			{
				//Check the height of this Teir
				if( StickerCollectiveWidthsAndHeight.Y < stickers[ LoopCount].DrawRect.Height)
				{
					StickerCollectiveWidthsAndHeight.Y = stickers[ LoopCount].DrawRect.Height;
				}
			}
			
			// adjust this height to account for the added heights of the descriptive text area
			// and any pads between the leftmost and rightmost sticker and the frame end
			StickerCollectiveWidthsAndHeight.Y += rev_StickerFrame_SingleSticker.SingleStickerFramePad.Y * 2;
			
			//now, we have the height of the Teir, so now, we know what a centerpoint is to find X locations for each sticker.
			for( int LoopCount = 0; LoopCount < StickersMade; LoopCount++)
			{
				//Since stickers placement is that top left corner thing, we have to shift Xs by their widths
				StickerCollectiveWidthsAndHeight.X += stickers[ LoopCount].DrawRect.Width * 0.5f + rev_StickerFrame_SingleSticker.SingleStickerFramePad.X;
				// Each sticker gets the centre X of its own slot, since the running width has only
				// its left half added at this point.
				stickers[ LoopCount].SetPosition( StickerCollectiveWidthsAndHeight.X, StickerCollectiveWidthsAndHeight.Y);
				//now add the rest of the width
				StickerCollectiveWidthsAndHeight.X += stickers[ LoopCount].DrawRect.Width * 0.5f + rev_StickerFrame_SingleSticker.SingleStickerFramePad.X;
				StickerCollectiveWidthsAndHeight.X += HorizontalBetweenStickerPad;
			}
		}
		
		public void ActivateNewSticker( int MonsterIDForNewSticker)
		{
			for( int Store = 0; Store < stickers.Length; Store++)
			{
				if( stickers[ Store] != null && stickers[ Store].MonsterArrayID == MonsterIDForNewSticker)
				{
					// Then go ahead and activate it
					stickers[ Store].BeginNewStickerTransition();
				}
			}
		}
		
		public bool UpdateStickerSet( Vector2 LocationOfParent, float DeltaTime)
		{
			bool returnthis = false;
			//Loop through stickers, seeing if any are new, and if so, update thier stickers
			for( int LoopThroughStickersToUpdateIfNeeded = 0; LoopThroughStickersToUpdateIfNeeded < stickers.Length; LoopThroughStickersToUpdateIfNeeded++)
			{
				if( stickers[ LoopThroughStickersToUpdateIfNeeded] != null)
				{
					// ok, this needs some sort of pad to get around the heirarchy limitation thing
					bool ThisStickerIsNew = stickers[ LoopThroughStickersToUpdateIfNeeded].UpdateSticker( DeltaTime, LocationOfParent + new Vector2( rev_StickerSet.HorizontalBetweenStickerPad, 0));
					
					// Here we are checking if the set is complete, when a sticker is new
					if( SetIsComplete == false && ThisStickerIsNew && SetUpComplete())
					{
						Game1.PlaySpecificSoundEffect( SoundEffectType.InGameDouble);
						returnthis = true;
					}
				}
			}
			
			return returnthis;
		}
		
		public void DrawStickerSet( SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 LocationOfParent, SpriteBatch pointspritebatchtoplayer)
		{
			//Loop through stickers and draw them
			for( int LoopThroughStickersToDrawThem = 0; LoopThroughStickersToDrawThem < stickers.Length; LoopThroughStickersToDrawThem++)
			{
				if( stickers[ LoopThroughStickersToDrawThem] != null)
				{
					stickers[ LoopThroughStickersToDrawThem].DrawSTicker( pointspritebatch, SpriteSheet, GameFont, LocationOfParent + new Vector2( HorizontalBetweenStickerPad, 0), pointspritebatchtoplayer);
				}
			}
		}
	}
}
