/*
 * Builds one collection sticker from the MonsterData entry at ID. It copies the entry's source
 * rectangle, tier, set, rarity and name, and uses a fixed scale of 2. The sticker is switched to
 * full white colour only if the player has collected that monster's sticker at least once. ID has
 * to be a valid index into both MonsterData.monstersdataobjects and MonsterStickersCollected.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
	internal class StickerObject : GameObject
	{
		public StickerObject(int ID, Player localplayer)
		{
			this.origScale = 2f;
			base.scale = 2f;
			this.DrawRect = new Rectangle(MonsterData.monstersdataobjects[ID].DrawRectangle.X, MonsterData.monstersdataobjects[ID].DrawRectangle.Y, MonsterData.monstersdataobjects[ID].DrawRectangle.Width, MonsterData.monstersdataobjects[ID].DrawRectangle.Height);
			this.stickerRectObjToDraw = new GameObject();
			// The on-screen size is the source rectangle times scale, so a 32×24 rectangle gives
			// (64, 48).
			this.stickerRectObjToDrawScale = new Vector2((float)this.DrawRect.Width * base.scale, (float)this.DrawRect.Height * base.scale);
			this.stickerRectBackground = new GameObject();
			this.tierNumber = MonsterData.monstersdataobjects[ID].StickerSetteir;
			this.setNumber = MonsterData.monstersdataobjects[ID].StickerSet;
			this.setRarity = MonsterData.monstersdataobjects[ID].StickerRarity;
			this.stickerType = MonsterData.monstersdataobjects[ID].Name;
			// With a count of zero the object keeps GameObject's default colour.
			if (localplayer.MonsterStickersCollected[ID] > 0)
			{
				this.Locked = false;
				this.SetAllColours(1f, 1f, 1f);
			}
		}

		public void DrawStickerObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			this.Draw(pointspritebatch, SpriteSheet, this.vLocation, this.scale, 0f, true);
		}

		public void UpdateStickerObject()
		{
		}

		private bool Locked;

		public int tierNumber;

		public int setNumber;

		public int setRarity;

		public int numOfStickers;

		public Vector2 vNumStickersPosition;

		public Vector2 vNumStickersOrigPosition;

		public string stickerType;

		public Vector2 vOrigLocation;

		public float origScale;

		public GameObject stickerRectObjToDraw;

		public Vector2 stickerRectObjToDrawScale;

		public GameObject stickerRectBackground;

		public Vector2 stickerRectBGScale;
	}
}
