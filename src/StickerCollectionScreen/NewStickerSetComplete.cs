/*
 * Draws a "new sticker set complete" banner whose X position follows a lerp. After 2.5 seconds the
 * lerp is reversed once, which the LerpingOff latch enforces. The text is drawn only while the
 * lerp value is below 1000.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
	internal class NewStickerSetComplete
	{
		public NewStickerSetComplete()
		{
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 0f, 1024f, 4f, false);
			this.LerpingOff = false;
		}

		public void UpdateNewStickerSetComplete(float DeltaTime)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.Timer += DeltaTime;
			if (this.Timer > 2.5f && !this.LerpingOff)
			{
				this.lerper.SetLerp(false, 1024f, 0f, 4f, false);
				this.LerpingOff = true;
			}
		}

		public void DrawNewStickerSetComplete(SpriteFont GameFont, SpriteBatch pointspritebatch)
		{
			if (this.lerper.Value < 1000f)
			{
				// The X position is 1000 plus the lerp value, so a value of 0 puts the text at X
				// 1000.
				TextFunctions.DrawTextWithDropShadow(AllGameText.NewStickerSetComplete, 5f, new Vector2(1000f + this.lerper.Value, 150f), Microsoft.Xna.Framework.Graphics.Color.Goldenrod, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true, false, 1f, 2, false);
			}
		}

		private LerpHandler_Float lerper;

		private float Timer;

		private bool LerpingOff;
	}
}
