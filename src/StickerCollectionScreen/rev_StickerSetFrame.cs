/*
 * Wraps one sticker set as a selectable, drawable frame in the collection grid. It tracks whether
 * any sticker was assigned, computes the frame size from its stickers, and reports a tap only when
 * the set is complete. It draws the underlay, the stickers, the name and a completion banner. The
 * manager positions it through vLocation, the frame centre, and stickers are drawn from
 * LeftHandSide to the left of that centre. SetSize must run before updates or draws rely on Size,
 * LeftHandSide or the underlay.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PrilaTro.StickerCollectionScreen.TradeUp;

namespace PrilaTro.StickerCollectionScreen
{
	class rev_StickerSetFrame : GameObject
	{
		/// <summary>
		/// World-space padding added around the stickers in SetSize.
		/// </summary>
		private static int HorizontalPad = 2, VerticalPad = 2;
		
		public rev_StickerSet stickerset;
		public bool StickerSetHasStickers;
		public Vector2 Size;
		private Vector2 LeftHandSide;
		
		private Vector2 DrawOffsetForTextSize;
		
		private rev_StickerSetGroupName SetName;
		/// <summary>
		/// Created each time the set reports a new completion; null until then.
		/// </summary>
		private NewStickerSetComplete newsetcomplete;
		private Vector2 WhiteUnderLayScale;
		public bool SelectedForTradeUp;
		
		public rev_StickerSetFrame( int Tier, int Set, Player localplayer)
		{
			SetName = new rev_StickerSetGroupName( rev_StickerGroupName.GetStickerGroupName( Tier, Set));
			
			stickerset = new rev_StickerSet();
			StickerSetHasStickers = false;
			Size = Vector2.Zero;
		}
		
		public void SetUpIndividualSticker( int MonsterID, Player localplayer)
		{
			StickerSetHasStickers = true;
			
			stickerset.SetUpIndividualSticker( MonsterID, localplayer);
			
			//If this monster has already been found at least once, then reveal the stickerset name
			if( localplayer.MonsterStickersCollected[ MonsterID] >= 0)
			{
				SetName.SetToHavingStickers();
			}
		}

		public void TradeIn( Player localplayer)
		{
			stickerset.TradeIn( localplayer);
		}
		
		// use this when finishing a tower
		public bool CheckStickerSetComplete()
		{
			// Empty frames return false without querying the set. For a filled set, SetUpComplete
			// returns true only the first time all its stickers are collected.
			bool NowComplete = false;
			
			if( StickerSetHasStickers)
			{
				NowComplete = stickerset.SetUpComplete();
			}
			
			return NowComplete;
		}

		public void SetSize()
		{
			stickerset.SetUpSize();
			// doulbe the pads, for the center, and the size last
			Size = new Vector2( stickerset.StickerCollectiveWidthsAndHeight.X + (HorizontalPad * 2),
			                   stickerset.StickerCollectiveWidthsAndHeight.Y + (VerticalPad * 0));
			// The vertical pad is added only here, doubled and scaled by the screen ratio.
			Size.Y += VerticalPad * Game1.ScreenRatioUpwardsMultiplier.Y * 2;
			
			// Example with a collective size of (50, 30), multiplier 1 and a text area of 10: Size
			// is (54, 34) here, the underlay becomes (54, 44), the final Size (54, 54), and
			// LeftHandSide (27, 0). The underlay ends up one text area shorter than Size.
			WhiteUnderLayScale = Size;
			WhiteUnderLayScale.Y += rev_StickerFrame_SingleSticker.TextAreaHeight;

			Size.Y += rev_StickerFrame_SingleSticker.TextAreaHeight * 2;
			
			DrawOffsetForTextSize = new Vector2( 0, rev_StickerFrame_SingleSticker.TextAreaHeight * 0.5f);
			
			// Half the frame width; subtracting it from vLocation gives the frame's left edge,
			// where the stickers start.
			LeftHandSide = new Vector2( Size.X * 0.5f, 0);
		}
		
		public void ActivateNewSticker( int MonsterIDForNewSticker)
		{
			stickerset.ActivateNewSticker(MonsterIDForNewSticker);
		}
		
		public bool UpdateStickerFrame( float DeltaTime, Vector2[] ReleaseTapArray)
		{
			bool CountThisSea = false;
		
			//Set Sets complete
			bool NewSetComplete = stickerset.UpdateStickerSet( vLocation - LeftHandSide, DeltaTime);
			
			// UpdateStickerSet returns true only on the update where a new sticker completes the
			// set, so a new banner replaces any earlier one.
			if( NewSetComplete)
			{
				newsetcomplete = new NewStickerSetComplete();
			}
			
			if( newsetcomplete != null)
			{
				newsetcomplete.UpdateNewStickerSetComplete( DeltaTime);
			}
			
			SetName.UpdateStickerSetGroupName( DeltaTime);
			
			// Only filled, complete sets react to taps, and a negative X in ReleaseTapArray[0]
			// means no release. A hit inside the Size box around the screen-space centre is
			// ignored while a trade-up is active. Otherwise the hit is consumed by moving it to
			// (-10000, -10000), so frames checked later in the same update miss it.
			if( StickerSetHasStickers && stickerset.SetIsComplete)
			{
				if( ReleaseTapArray[ 0].X >= 0f)
				{
					if( MathStuff.CheckPointCollision(true, Game1.TranslateLocationToWorldOffsetandScale( vLocation),
						Game1.WorldOriginandScale.Z, Size.X, Size.Y, ReleaseTapArray[ 0]))
					{
						if( TradeUpController.TradeUpIsActive == false)
						{
							CountThisSea = true;
							ReleaseTapArray[ 0] = new Vector2( -10000, -10000);
						}
					}
				}
			}
			
			return CountThisSea;
		}

		public void DrawStickerSetFrame( SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer)
		{
			
			Vector2 LocationLerper = Vector2.Zero;
			// Selected and unselected sets follow different vertical lerpers from
			// TradeUpController, so during the trade-up screen the selected set moves separately
			// from the rest.
			if( SelectedForTradeUp == false)
			{
				LocationLerper = new Vector2( 0, TradeUpController.VerticalLerperForTradeUpScreen.Value);   
			}
			else
			{
				LocationLerper = new Vector2( 0, TradeUpController.VerticalLerperForSelectedSetInTradeUpScreen.Value);
			}
			
			
			// A selected set flashes a yellow-green underlay. A complete set draws its colour
			// underlay with a light green rectangle one unit smaller on top, leaving a border. An
			// incomplete set draws only the underlay.
			if( SelectedForTradeUp)
			{
				// lighter colour, and with the pixze shade under it
				Draw( pointspritebatch, SpriteSheet, 
						Game1.TranslateLocationToWorldOffsetandScale( vLocation + DrawOffsetForTextSize + LocationLerper),
							WhiteUnderLayScale * Game1.WorldOriginandScale.Z, 0f,
							true, Game1.WhitePixelRect, 0.5f * CharacterSelect.FastFlashingLessExtreme.fRed, Color.YellowGreen, new Vector2( 0.5f, 0.5f));
			}
			else
			{
				if( stickerset.SetIsComplete)
				{
					Draw( pointspritebatch, SpriteSheet, Game1.TranslateLocationToWorldOffsetandScale( vLocation + DrawOffsetForTextSize + LocationLerper),
							WhiteUnderLayScale * Game1.WorldOriginandScale.Z, 0f,
							true, Game1.WhitePixelRect, 0.2f, GetColour(), new Vector2( 0.5f, 0.5f));
						
					Draw( pointspritebatch, SpriteSheet, Game1.TranslateLocationToWorldOffsetandScale( vLocation + DrawOffsetForTextSize + LocationLerper),
							( WhiteUnderLayScale - new Vector2( 1f, 1f)) * Game1.WorldOriginandScale.Z, 0f,
							true, Game1.WhitePixelRect, 0.2f, new Color( .3f, 1, .3f), new Vector2( 0.5f, 0.5f));
				}
				else
				{
					Draw( pointspritebatch, SpriteSheet, Game1.TranslateLocationToWorldOffsetandScale( vLocation + DrawOffsetForTextSize + LocationLerper),
							WhiteUnderLayScale * Game1.WorldOriginandScale.Z, 0f,
							true, Game1.WhitePixelRect, 0.2f, GetColour(), new Vector2( 0.5f, 0.5f));
				}
			}

			stickerset.DrawStickerSet( pointspritebatch, SpriteSheet, GameFont, vLocation + LocationLerper - LeftHandSide, pointspritebatchtoplayer);
			// The name sits near the top edge, offset up from the left-edge point by almost half
			// the frame height.
			SetName.DrawStickerSetGroupName( pointspritebatch, GameFont, vLocation + LocationLerper - (LeftHandSide + new Vector2( 0, Size.Y * 0.5f - 1.2f)));

			// Once created, the banner is drawn on every call from then on.
			if( newsetcomplete != null)
			{
				newsetcomplete.DrawNewStickerSetComplete( GameFont, pointspritebatchtoplayer);
			}
		}
		
	}
}
