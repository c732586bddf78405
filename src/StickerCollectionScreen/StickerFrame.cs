/*
 * Draws a resizable panel in two passes. The first stretches a 1×256 gradient strip to objScale.
 * The second tiles 16×16 border pieces from the HUD sheet over vFrameScale.X across and
 * vFrameScale.Y × VerticalScale down. Interior tiles are skipped, so the gradient shows through
 * the middle. VerticalScale squashes the border's height, and a VerticalScale of 0 draws no border
 * at all. UpdateStickerFrame must run before drawing, because both passes place themselves at
 * vLocation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
	internal class StickerFrame : GameObject
	{
		public StickerFrame(Vector2 vOffset, Vector2 vObjScale)
		{
			this.frameGradient = new GameObject();
			this.frameGradient.DrawRect = new Rectangle(1022, 768, 1, 256);
			this.frameGradient.DrawtoRectangle = true;
			this.TopLeftCorner = new Rectangle(272, 944, 16, 16);
			this.TopRightCorner = new Rectangle(304, 944, 16, 16);
			this.BottomLeftCorner = new Rectangle(272, 960, 16, 16);
			this.BottomRightCorner = new Rectangle(304, 960, 16, 16);
			this.TopBar = new Rectangle(288, 944, 16, 16);
			this.BottomBar = new Rectangle(288, 960, 16, 16);
			this.LeftBar = new Rectangle(272, 954, 16, 16);
			this.RightBar = new Rectangle(304, 954, 16, 16);
			this.vFrameScale = vObjScale;
			this.vTargetPosition = vOffset;
		}

		public void SetFrameGradientColours(float red, float blue, float green)
		{
			this.frameGradient.SetAllColours(red, blue, green);
		}

		public void SetFrameBorderColours(float red, float blue, float green)
		{
			this.SetAllColours(red, blue, green);
		}

		public void UpdateStickerFrame()
		{
			this.vLocation = this.vTargetPosition;
		}

		public void DrawStickerFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalScale, Vector2 objScale)
		{
			// Divides by the source size. For example, objScale (200, 100) gives a scale of (200,
			// 100/256 ≈ 0.39).
			Vector2 scale = new Vector2(objScale.X / (float)this.frameGradient.DrawRect.Width, objScale.Y / (float)this.frameGradient.DrawRect.Height);
			this.frameGradient.Draw(pointspritebatch, HUDSheet, this.vLocation, scale, 0f, true, this.frameGradient.DrawRect, 1f, this.frameGradient.GetColour(), Vector2.Zero, false, 0f, false, false, 0f, 0f, false);
			float columnOffset = 0f;
			float rowOffset = 0f;
			int column = 0;
			float edgeScaleY = 0f;
			// Edge rows shrink only when the whole scaled height is less than one tile. With scale
			// 2, a tile is 32 px tall. If VerticalScale is 0.5 and vFrameScale.Y is 40, the height
			// is 20, which is under 32, so edgeScaleY is 20/32 = 0.625. The edge pieces are then
			// drawn at Y scale 1.25, which is 20 px.
			if (VerticalScale != 0f)
			{
				edgeScaleY = VerticalScale * this.vFrameScale.Y;
				if (edgeScaleY > (float)this.TopLeftCorner.Height * base.scale)
				{
					edgeScaleY = 1f;
				}
				else
				{
					edgeScaleY /= (float)this.TopLeftCorner.Height * base.scale;
				}
			}
			while (rowOffset < this.vFrameScale.Y * VerticalScale)
			{
				// Columns step one tile width at a time; the last column is the one whose far edge
				// reaches vFrameScale.X.
				for (column = 0, columnOffset = 0f; columnOffset < this.vFrameScale.X; columnOffset += (float)this.TopLeftCorner.Width * base.scale)
				{
					bool skipTile = false;
					Rectangle sourceRect = this.LeftBar;
					bool isBottomRow = false;
					bool isEdgeRow = false;
					// The top row is tested first, so a frame only one row tall gets only top
					// pieces and no bottom row.
					if (rowOffset == 0f)
					{
						isEdgeRow = true;
						if (columnOffset + (float)this.TopLeftCorner.Width * base.scale >= this.vFrameScale.X)
						{
							sourceRect = this.TopRightCorner;
						}
						else if (columnOffset > 0f)
						{
							sourceRect = this.TopBar;
						}
						else
						{
							sourceRect = this.TopLeftCorner;
						}
					}
					else if (rowOffset + (float)this.TopLeftCorner.Height * base.scale * VerticalScale >= this.vFrameScale.Y * VerticalScale)
					{
						isBottomRow = true;
						isEdgeRow = true;
						if (columnOffset + (float)this.TopLeftCorner.Width * base.scale >= this.vFrameScale.X)
						{
							sourceRect = this.BottomRightCorner;
						}
						else if (columnOffset > 0f)
						{
							sourceRect = this.BottomBar;
						}
						else
						{
							sourceRect = this.BottomLeftCorner;
						}
					}
					else if (columnOffset == 0f)
					{
						sourceRect = this.LeftBar;
					}
					else if (columnOffset + (float)this.TopLeftCorner.Width * base.scale >= this.vFrameScale.X)
					{
						sourceRect = this.RightBar;
					}
					else
					{
						// Inner tiles are left empty so the gradient drawn above shows through.
						skipTile = true;
					}
					if (!skipTile)
					{
						// Middle rows stretch by VerticalScale; edge rows use the clamped
						// edgeScaleY instead.
						float y = base.scale * VerticalScale;
						if (isEdgeRow)
						{
							y = edgeScaleY * base.scale;
						}
						if (!isBottomRow)
						{
							// The position is taken from vLocation, which UpdateStickerFrame sets
							// to vTargetPosition.
							this.Draw(pointspritebatch, HUDSheet, new Vector2(this.vLocation.X + (float)column * (float)this.TopLeftCorner.Width * base.scale, this.vLocation.Y + rowOffset), new Vector2(base.scale, y), 0f, true, sourceRect, this.fAlpha, this.GetColour(), Vector2.Zero, false, 0f, false, false, 0f, 0f, false);
						}
						else
						{
							// A Y origin of 16 (the tile's bottom) plus the frame's bottom Y makes
							// the bottom row hang upward from the lower edge.
							Vector2 origin = new Vector2(this.DrawOrigin.X, 16f);
							this.Draw(pointspritebatch, HUDSheet, new Vector2(this.vLocation.X + (float)column * (float)this.TopLeftCorner.Width * base.scale, this.vLocation.Y + VerticalScale * this.vFrameScale.Y), new Vector2(base.scale, y), 0f, true, sourceRect, this.fAlpha, this.GetColour(), origin, false, 0f, false, false, 0f, 0f, false);
						}
					}
					column++;
				}
				// Rows advance by the scaled tile height, so a smaller VerticalScale packs the
				// rows more closely.
				rowOffset += (float)this.TopLeftCorner.Height * base.scale * VerticalScale;
			}
		}

		public Vector2 vTargetPosition;

		public Vector2 vFrameScale;

		private GameObject frameGradient;

		private Rectangle TopLeftCorner;

		private Rectangle TopRightCorner;

		private Rectangle TopBar;

		private Rectangle BottomBar;

		private Rectangle LeftBar;

		private Rectangle RightBar;

		private Rectangle BottomLeftCorner;

		private Rectangle BottomRightCorner;
	}
}
