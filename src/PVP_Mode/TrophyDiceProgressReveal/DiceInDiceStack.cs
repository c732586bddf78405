/*
 * One die in a column. It drops into place with a bounce after a delay based on its index. It can
 * cross-fade between its normal and frozen sprite, or be knocked away and faded out. The frozen
 * sprite sits one cell (width + 1) right of the normal one at x 862, so freezing and thawing only
 * move DrawRect.X. During a cross-fade, Draw renders the target sprite at full alpha and the old
 * one on top, fading with DefrostAlpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PrilaTro.PVP_Mode.TrophyDiceProgressReveal {
class DiceInDiceStack : GameObject {

	private float SpawnDelay;
	private LerpHandler_Float lerper;
	private float Speed, Offset;
	public bool Frozen;
	private VerticalBounceController bouncer;
	private Vector2 LateralOffset;
	private bool Defrosting, Freezing;
	private float DefrostAlpha, DefrostSpawnDelay;
	private float ExplodeDelay;
	private bool Exploding;

	public DiceInDiceStack(int Index, Vector2 RowWidthAndHeight, 
	                      float XPosition, 
	                      int NumberOfDIceInFullColumn,
	                      bool _Frozen) {

		Freezing = false;
		Defrosting = false;
		Exploding = false;
		DefrostAlpha = 1;

		// Next(0, 2) yields 0 or 1, picking one of two sprite rows.
		int RndDiceColour = Game1.Rnd.Next (0, 2);

		if (RndDiceColour == 0) {
			DrawRect = new Rectangle (862, 390, 17, 22);
		} if (RndDiceColour == 1) {
			DrawRect = new Rectangle (862, 414, 17, 22);
		}
		SetDrawOriginToCentre ();
		// The origin is the bottom centre, so the die stands on its location.
		DrawOrigin.Y = DrawRect.Height;

		// Drops are staggered by 0.05 per index, so index 10 waits 0.5.
		SpawnDelay = Index;
		SpawnDelay *= 0.05f;

		bouncer = new VerticalBounceController ();
		bouncer.SetUp_DropItem (1, 1, 0.10f, new Vector2 (0, -768), new Vector2 (0, 10), 0, 0, 0.4f);

		// Scales the sprite so the column's die count fills the row height. For example, height
		// 440, 20 dice and a 22-pixel sprite give a scale of 1.
		scale = RowWidthAndHeight.Y / (float)NumberOfDIceInFullColumn / (float)DrawRect.Height;

		float ScaledHeight = (float)DrawRect.Height * scale;
		// Spacing is (height minus one die) / count, which is (440 - 22) / 20 = 20.9, so index 5
		// sits at y 550 - 104.5 = 445.5.
		ScaledHeight = RowWidthAndHeight.Y - ScaledHeight;
		ScaledHeight /= (float)NumberOfDIceInFullColumn;

		vLocation = new Vector2(XPosition, 550 - (ScaledHeight *(float) Index) );

		Frozen = _Frozen;

		if (Frozen) {
			DrawRect.X += DrawRect.Width + 1;
		}

	}

	/// <summary>
	/// Does nothing unless the die is frozen; the stagger is 0.01 per index.
	/// </summary>
	public void Defrost(int IndexOfDefrost) {
		if (Frozen) {

			DefrostSpawnDelay = IndexOfDefrost;
			DefrostSpawnDelay *= 0.01f;
			Defrosting = true;
			Frozen = false;
		}

	}
	/// <summary>
	/// The extra 1 makes a freeze start one unit later than a defrost with the same index would.
	/// </summary>
	public void Freeze(int IndexOfDefrost) {
		if (!Frozen) {
			
			DefrostSpawnDelay = IndexOfDefrost;
			DefrostSpawnDelay *= 0.01f;
			DefrostSpawnDelay ++;
			Defrosting = false;
			Freezing = true;
			Frozen = true;
			DefrostAlpha = 1;
			DrawRect.X = 862 + DrawRect.Width + 1;
		}
		
		
		
		
		
	}
	
	/// <summary>
	/// Relaunches the bouncer with a random sideways and upward speed and moves the floor to 1000
	/// so the die falls away. It then starts a fade to zero.
	/// </summary>
	public void LooseThisDce(int IndexOfDefrost) {

		
		bouncer.SetUp_DropItem (1, 1, 0, Vector2.Zero, new Vector2 (Game1.Rnd.Next (-100, 100), Game1.Rnd.Next (-100, 30))*0.5f, 0.5f, 0, 1);
		bouncer.SetFlootHeight (1000);
		
		
		DefrostSpawnDelay = IndexOfDefrost;
		DefrostSpawnDelay *= 0.01f;
		Exploding = true;
		
		SetAlpha (true, 1f, 1f, 0.0f);
		
		
		
		
	}
	
	
	public void UpdateDiceInStack(float DeltaTime) {


		if (SpawnDelay > 0) {
			SpawnDelay -= DeltaTime;
		}

		// Any time spent past the delay is added to this step, so the drop starts on schedule.
		if (SpawnDelay <= 0) {
			bouncer.UpdateBouncer(DeltaTime + -SpawnDelay);
			SpawnDelay = 0;
		}


		if (Defrosting || Freezing) {
			if (DefrostSpawnDelay > 0) {
				DefrostSpawnDelay -= DeltaTime;
			}
			
			
			if (DefrostSpawnDelay <= 0) {
				// Fades at 2 per unit of time, so a cross-fade lasts 0.5 once its delay ends.
				DefrostAlpha -= (DeltaTime + -DefrostSpawnDelay) * 2;
				DefrostAlpha = Math.Max(0, DefrostAlpha);
			}
			
			// Once faded, the sprite settles on the target look and both flags clear.
			if (DefrostAlpha == 0) {
				if (Defrosting) {
					DrawRect.X = 862;
				} else if (Freezing) {
					DrawRect.X = 862 + (DrawRect.Width + 1);
				}
				Defrosting = false;
				Freezing = false;
				
			}
		}

		
	}
	
	public void DrawDiceInStack(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset) {
		// Skips dice whose bounced position is above y -8, off the top of the screen.
		if (vLocation.Y + bouncer.Position.Y > -8) {
			if (Defrosting || Freezing) {
				// original
				if (Defrosting) {
					DrawRect.X = 862;
				} else {
					DrawRect.X = 862 + DrawRect.Width + 1;
				}			
				
				Draw(pointspritebatch, SpriteSheet, Offset + vLocation + bouncer.Position + LateralOffset,
				     scale, 0, true,
				     DrawRect, fAlpha, GetColour());
				
				
				// new
				
				float freeze = DefrostAlpha;
				if (Defrosting) {
					DrawRect.X = 862 + DrawRect.Width + 1;
				} else {
					DrawRect.X = 862;
				}
				Draw (pointspritebatch, SpriteSheet, Offset + vLocation + bouncer.Position + LateralOffset, scale, 0, true, 
				      DrawRect, fAlpha * freeze, GetColour ());
			}
			else {
				Draw(pointspritebatch, SpriteSheet, Offset + vLocation + bouncer.Position + LateralOffset, scale, 0, true);
				
			}
		}
	}
	
	
	
}
}
