/*
 * Thin screen wrapper that forwards update and draw to rev_StickerCollectionManager. It turns that
 * manager's exit request into a one-time transition to the menu: it clears the tower sticker list,
 * starts a fade and sets the next game state. The scrolling background is drawn before the
 * collection.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
	internal class StickerCollectionManager
	{
		public StickerCollectionManager(Player localplayer, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont)
		{
			this.stickercollectionmanager = new rev_StickerCollectionManager(localplayer, scrollingbackgroundformenu, GameFont);
		}

		public void UpdateStickerCollectionManager(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance, Vector2[] ReleaseTapArray, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont, Player localplayer, Vector2[] MultTouchTouchLocations)
		{
			// The inner manager returns true when it wants to leave the screen.
			bool exitRequested = this.stickercollectionmanager.UpdateStickerCollectionManager(DeltaTime, Game1Instance.DragActive, Game1Instance.DragVectorThisFrame, MultiTouchTapArray, scrollingbackgroundformenu, Game1Instance, ReleaseTapArray, GameFont, localplayer, MultTouchTouchLocations);
			// The Exiting latch makes the fade and state change happen once, even if exit is
			// requested on later frames.
			if (!this.Exiting && exitRequested)
			{
				StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower = new List<int>();
				Game1Instance.screenfade.BeginFade(true);
				Game1.nextgamestate = GameState.Menu;
				this.Exiting = true;
				Game1.ResetVertical = true;
			}
			if (this.Exiting)
			{
				// Cleared on every frame while exiting, not only on the first one.
				Game1.CancelNextTapRelease = false;
			}
		}

		public void DrawStickerCollectionManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer)
		{
			scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatch, SpriteSheet);
			this.stickercollectionmanager.DrawStickerCollectionmanager(pointspritebatch, SpriteSheet, GameFont, HUDSheet, pointspritebatchtoplayer);
		}

		private rev_StickerCollectionManager stickercollectionmanager;

		private bool Exiting;

		public static int temp = 1;

		public static int highestTier;

		public static int highestSet;

		private StickerObject[] stickerobjects;

		private StickerObject[] stickerSet;

		private List<StickerObject> stickerList;

		public int totalSetHeight;

		public int totalSetWidth;
	}
}
