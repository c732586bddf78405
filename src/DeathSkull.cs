/*
 * Tracks how long a skull has been active since it was spawned. Once more than half a second has
 * passed, any tap switches on a speed-up flag that all skulls share.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro
{
	class DeathSkull:GameObject
	{
		Vector2 Scale_Rotation;
		float LerpTimer;
		Vector2 TargetScaleAndRotation;
		static internal bool SpeedUpAcvtive;


		public static float RoundOverDeltaTimeMultiplier = 3.0f;

		public float EventTimer;
		public int EventState;

		public DeathSkull()
			:base()
		{
			DrawRect = new Rectangle(215,102,11,12);
			SetDrawOriginToCentre ();
			DrawtoRectangle = true;
			// Inactive until spawnDeathSkull runs, so UpdateSkull leaves EventTimer unchanged.
			bActive = false;//not always active...;

			SetColours (false, 0.0f, 1.0f, 0.0f, 0.0f, 1f, 0.0f, 0.0f);
		}

		public void spawnDeathSkull(Vector2 Location)
		{
			bActive = true;
			EventTimer = 0.0f;
			EventState = 0;
		}

		public void UpdateSkull(float DeltaTime)
		{			
			if (bActive) {
				EventTimer += DeltaTime ;
			}
		}

		public void CheckForSpeedUp(Vector2[] MultiTouchTapArray)
		{
			if (!SpeedUpAcvtive)
			{
				if (EventTimer > 0.5f)
				{
					for (int i = 0;i<MultiTouchTapArray.Length;i++)
					{
						// Only entries with a non-negative X count as taps.
						if (MultiTouchTapArray[i].X >= 0)
						{
							SpeedUpAcvtive = true;
						}
					}
				}
			}
			// Cleared on any call made outside the Game state, even one made before the
			// half-second mark.
			if (!(Game1.gamestate == GameState.Game) && SpeedUpAcvtive) {
				SpeedUpAcvtive = false;
			}
		}

		internal static void ResetSpeedUp()
		{
			SpeedUpAcvtive = false;
		}
	}
}
