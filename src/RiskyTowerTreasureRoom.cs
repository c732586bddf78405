/*
 * Runs the treasure room reached at the top of a tower floor. RiskyTowerTreasureRoom owns a Tower
 * and a StickerDispenser and updates both each frame. Once the dispenser reports the flag has
 * dropped, the first tap zooms the camera out and a later tap sets RoomComplete. On the final
 * room, TowerComplete_Ending takes over instead: it waits for its own taps, pans and spawns poison
 * effects, and its result becomes RoomComplete. StickerItemForReveal picks and records a sticker
 * when constructed, then animates two capsule halves and the monster sprite through its reveal
 * states.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;

namespace PrilaTro
{
	/// <summary>
	/// A capsule holding one sticker: two sprite halves that rise, split apart and reveal the
	/// monster sprite between them.
	/// </summary>
	class StickerItemForReveal : GameObject
	{
		private TreasureChestSunRays sunrays;
		public StickerItemForReveal.StickerRevealState revealstate;
		private LerpHandler_Float ScaleLerper;
		private LerpHandler_Float VerticalLerper;
		private LerpHandler_Float OpeningLerper;
		public int StickerIDFound;
		private GameObject CapsuleLeft;
		private GameObject CapsuleRight;
		public GameObject MonsterSticker;
		/// <summary>
		/// Stays 1 in this class and is applied only to the right half when drawing.
		/// </summary>
		private float ScaleMultiPlierForCapsules;
		private LerpHandler_Float ScaleLerperForMonsterSize;


		public StickerItemForReveal(Dispensertype dispensertype, Vector2 LocationOfParent)
		{
			ScaleLerperForMonsterSize = new LerpHandler_Float();
			ScaleLerperForMonsterSize.SetLerp(true, 1f, 0f, 1.0f);
			ScaleMultiPlierForCapsules = 1;
			// The sticker is chosen and added to the tower's collection as soon as the object is
			// built, not when it is revealed.
			StickerIDFound = GameBalancing_GetSticker.GetStickerFromGumBallMachine(dispensertype, false, -1);
			PrilaTro.StickerCollectionScreen.StickerCollectedDuringCurrentTower.AddMonsterID(this.StickerIDFound);
			this.sunrays = new TreasureChestSunRays();
			this.revealstate = StickerItemForReveal.StickerRevealState.NotStarted;
			this.ScaleLerper = new LerpHandler_Float();
			this.VerticalLerper = new LerpHandler_Float();
			this.OpeningLerper = new LerpHandler_Float();
			this.CapsuleLeft = new GameObject();
			this.CapsuleRight = new GameObject();
			// A coin flip decides which half gets the tier colour; the other half gets the negated
			// flag, so exactly one half uses it.
			bool HasPrimaryColour = Game1.Rnd.Next(0, 2) == 0;
			
			SetUpCapsule(this.CapsuleLeft, true, HasPrimaryColour, LocationOfParent);
			SetUpCapsule(this.CapsuleRight, false, !HasPrimaryColour, LocationOfParent);

			this.MonsterSticker = new GameObject();
			this.MonsterSticker.DrawRect = MonsterData.monstersdataobjects[this.StickerIDFound].DrawRectangle;
			// Fits the monster inside a 300 by 200 box while keeping its aspect ratio, e.g. a
			// 60x40 rect gives min(5, 5) = 5 and a 100x20 rect gives min(3, 10) = 3.
			this.MonsterSticker.scale = Math.Min(300f / (float)this.MonsterSticker.DrawRect.Width,200f / (float)this.MonsterSticker.DrawRect.Height);
			this.MonsterSticker.SetDrawOriginToCentre();

		}

		/// <summary>
		/// Chooses the 8x8 capsule sprite, cuts it to one 4-pixel-wide half and places it above the
		/// parent location.
		/// </summary>
		private  void SetUpCapsule(GameObject capsulehalf, bool Left, bool HasPrimaryColour, Vector2 LocationOfParent)
		{
			if (HasPrimaryColour)
			{
				// Tiers 0 to 7 step up the sheet 9 pixels per tier; any other tier leaves DrawRect
				// as it was.
				switch (MonsterData.monstersdataobjects[this.StickerIDFound].StickerSetteir)
				{

					case 0:
						capsulehalf.DrawRect = new Rectangle(1016, 898, 8, 8);
						break;
					case 1:
						capsulehalf.DrawRect = new Rectangle(1016, 889, 8, 8);
						break;
					case 2:
						capsulehalf.DrawRect = new Rectangle(1016, 880, 8, 8);
						break;
					case 3:
						capsulehalf.DrawRect = new Rectangle(1016, 871, 8, 8);
						break;
					case 4:
						capsulehalf.DrawRect = new Rectangle(1016, 862, 8, 8);
						break;
					case 5:
						capsulehalf.DrawRect = new Rectangle(1016, 853, 8, 8);
						break;
					case 6:
						capsulehalf.DrawRect = new Rectangle(1016, 844, 8, 8);
						break;
					case 7:
						capsulehalf.DrawRect = new Rectangle(1016, 835, 8, 8);
						break;
				}
			}
			else
			{
				// The other half picks one of three colours at random; the third one is the same
				// rect as tier 7.
				int num = Game1.Rnd.Next(0, 3);
				if (num == 0)
				{
					capsulehalf.DrawRect = new Rectangle(1016, 826, 8, 8);
				}
				else
				{
					if (num == 1)
					{
						capsulehalf.DrawRect = new Rectangle(1016, 817, 8, 8);
					}
					else
					{
						capsulehalf.DrawRect = new Rectangle(1016, 835, 8, 8);
					}
				}
			}
			capsulehalf.scale = Game1.PixelScale;
			capsulehalf.SetDrawOriginToCentre();
			// The origin was computed on the full 8x8 rect before halving, so the left half keeps
			// it and its cut edge meets the right half, which uses origin X 0 and the sheet's
			// right 4 pixels.
			if (Left)
			{
				capsulehalf.DrawRect.Width = 4;
			}
			else
			{
				capsulehalf.DrawOrigin.X = 0f;
				capsulehalf.DrawRect.X = capsulehalf.DrawRect.X + 4;
				capsulehalf.DrawRect.Width = 4;
			}
			capsulehalf.vLocation = LocationOfParent;
			// Raised 20 pixel units, scaled by the screen ratio, so both halves start at the same
			// point above the parent.
			capsulehalf.vLocation.Y = capsulehalf.vLocation.Y - 20f * Game1.PixelScale * Game1.ScreenRatioUpwardsMultiplier.Y;
			capsulehalf.SetAlpha(false, 1f, 1f, 0f);
		}

		public void ActivateSticker(Vector2 LocationOfMachine)
		{
			// Starts the rise; UpdateStickerReveal moves on to Opening when this lerp ends.
			this.revealstate = StickerItemForReveal.StickerRevealState.LerpingVertically;
			this.vLocation = LocationOfMachine;
			this.VerticalLerper.SetLerp(false, 1f, 0f, 1f);
			this.sunrays.BeginRays(LocationOfMachine, true, 20, false);
		}

		/// <summary>
		/// Returns true only in Opening once the split lerp is past 0.5, and keeps returning true
		/// every later frame.
		/// </summary>
		public bool UpdateStickerReveal(float DeltaTime)
		{
			bool returnme = false;

			if (this.revealstate == StickerItemForReveal.StickerRevealState.LerpingVertically)
			{
				this.VerticalLerper.UpdateLerpHandler(DeltaTime);
				// Exact equality relies on the lerper landing exactly on its target at the end.
				if (this.VerticalLerper.Value == this.VerticalLerper.TargetValue)
				{
					this.revealstate = StickerItemForReveal.StickerRevealState.Opening;
					Game1.PlaySpecificSoundEffect(SoundEffectType.InGame_SubdueActivated);
					// The split then runs while the sound plays; DrawStickerReveal turns its value
					// into the halves' horizontal offset.
					this.OpeningLerper.SetLerp(false, 1f, 0f, 2f);
				}
			}
			else if (this.revealstate == StickerItemForReveal.StickerRevealState.Opening)
			{
				this.OpeningLerper.UpdateLerpHandler(DeltaTime);
				if (this.OpeningLerper.Value > 0.5f)
				{
					// Halves start fading and the monster scale lerp advances only after the
					// capsule is halfway open.
					this.CapsuleLeft.UpdateColours(DeltaTime);
					this.CapsuleRight.UpdateColours(DeltaTime);

					this.ScaleLerperForMonsterSize.UpdateLerpHandler(DeltaTime);
					returnme = true;  
				}
			}
			// Runs in every state, so a fade from CheckForStickerFade proceeds even before or
			// after the reveal.
			this.MonsterSticker.UpdateColours(DeltaTime);
			
			return returnme;
		}

		/// <summary>
		/// Checking fTargetAlpha starts the fade once instead of restarting it on every zoomed-out
		/// frame.
		/// </summary>
		public void CheckForStickerFade(bool ZoomedOut)
		{
			if (ZoomedOut)
			{
				if (MonsterSticker.fTargetAlpha != 0f)
				{
					MonsterSticker.SetAlpha(true, 1f, 1f, 0f);
				}
				
			}

		}



		public void DrawStickerReveal(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			if (this.revealstate != StickerItemForReveal.StickerRevealState.NotStarted)
			{
				if (this.revealstate == StickerItemForReveal.StickerRevealState.RaysGoing)
				{
					this.sunrays.DrawRays(pointspritebatch, SpriteSheet, Vector2.Zero, 0f);
				}

				//draw the capsules

				CapsuleLeft.WorldOffsetDraw(pointspritebatch, SpriteSheet, new Vector2(this.CapsuleLeft.vLocation.X + this.OpeningLerper.Value * -100f, this.CapsuleLeft.vLocation.Y + this.VerticalLerper.Value * -170f), this.CapsuleLeft.scale, 0f, true);
				CapsuleRight.WorldOffsetDraw(pointspritebatch, SpriteSheet, new Vector2(this.CapsuleRight.vLocation.X + this.OpeningLerper.Value * 100f, this.CapsuleRight.vLocation.Y + this.VerticalLerper.Value * -170f), this.CapsuleRight.scale * ScaleMultiPlierForCapsules, 0f, true);
				// The monster is centred on the shared capsule X, rises 190 so it sits above the
				// halves, and grows with the monster scale lerp.
				this.MonsterSticker.WorldOffsetDraw(pointspritebatch, SpriteSheet, new Vector2(this.CapsuleLeft.vLocation.X, this.CapsuleLeft.vLocation.Y + this.VerticalLerper.Value * -190f), this.MonsterSticker.scale * this.ScaleLerperForMonsterSize.Value, 0f, true);

			}

		}

		public enum StickerRevealState
		{
			NotStarted,
			LerpingVertically,
			Opening,
			RaysGoing
		}


	}

	/// <summary>
	/// Final-room ending: waits for a tap, pans the camera, rains coloured poison effects and shows
	/// the completion text until a second tap.
	/// </summary>
	class TowerComplete_Ending
	{
		bool HasPannedUpVertically;
		float ScreenTimer;
		Vector2 TextLocation;
		bool Active;
		float EffectsPower;
		bool SCreenIsComplete;

		public TowerComplete_Ending()
		{
			SCreenIsComplete = false;
			HasPannedUpVertically = false;
			ScreenTimer = 0;
			Active = false;
			EffectsPower = 0.001f;
		}

		/// <summary>
		/// Returns true once the screen is finished; it stays true from then on.
		/// </summary>
		public bool  UpdateTowerEnding(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			bool ReturnMe = false;

			ScreenTimer += DeltaTime;

			if (Active == false)
			{
				// Taps in the first half second are ignored so the tap that ended the room does
				// not also start the ending.
				if (ScreenTimer > 0.5f)
				{
					// A tap is shown by a positive X in the first slot of the tap array.
					if (MultiTouchTapArray[0].X > 0f)
					{
						Active = true;
						// Reset so the active-phase thresholds count from activation.
						ScreenTimer = 0;
					}
				}

			}
			else
			{

				// The timer also advanced at the top, so here it runs at double speed: the 1, 2
				// and 2.2 thresholds arrive after about 0.5, 1 and 1.1 seconds.
				ScreenTimer += DeltaTime;

				if (ScreenTimer > 1f)
				{
					if (HasPannedUpVertically == false)
					{
						// The flag makes the pan start once rather than restart every frame.
						HasPannedUpVertically = true;
						//pan the scene up vertically
						Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(Game1.TargetWorldOriginandScale.X, -500f, 0.2f), 1f);

					}
				}

				float PoisonRed = 0;
				float PoisonGreen = 0;
				float PoisonBlue = 0;
				// A new bright colour each frame, used by the effect spawned below.
				Game1.GetRandomBrightColour(ref PoisonRed, ref PoisonGreen, ref PoisonBlue, Game1.Rnd);

				if (ScreenTimer > 2.2)
				{
					//at this point, have an increasing amount of poison effects
					EffectsPower += DeltaTime;

					// Power climbs from 0.001 by DeltaTime and is held at 3, about three seconds
					// after the threshold.
					if (EffectsPower > 3f)
					{
						EffectsPower = 3f;
					}
					// One effect per frame, at a random X from -500 to 1449 just above the top of
					// the view.
					Game1.poisoneffect.SpawnPosionDeathEffect(new Vector2((float)Game1.Rnd.Next(-500, 1450), -100f), new Vector3(1f, 1f, 1f), 2f, EffectsPower, Game1.Rnd.Next(0, 15), new Vector3(PoisonRed, PoisonGreen, PoisonBlue), 0.5f);

				}
				// Recomputed each frame so the text follows the panning camera.
				TextLocation = Game1.TranslateLocationToWorldOffsetandScale(new Vector2(512, -1600f));

				if (MultiTouchTapArray[0].X > 0f)
				{
					// A tap counts only after the timer passes 2, about one second after
					// activation.
					if (ScreenTimer > 2f)
					{
						SCreenIsComplete = true;
					}
				}
				ReturnMe = SCreenIsComplete;

			}

			return ReturnMe;
		}

		public void DrawTowerEnding(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// The text is hidden until the first tap activates the ending.
			if (Active == true)
			{
				TextFunctions.DrawJustifiedText(AllGameText.RiskyTower_Complete, 5.0f, TextLocation, Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);

			}

		}








	}




    /// <summary>
    /// Treasure room screen: moves the hero in, drives the dispenser, zooms out to the next level,
    /// then reports completion.
    /// </summary>
    class RiskyTowerTreasureRoom {
        bool PlayerMoved;
        StickerDispenser stickerdispenser;
				TowerComplete_Ending towerending;

        float ScreenTime;
        bool CameraHasZoomedOut;
        internal static bool RiskyTreasureRoomActive = false;
        /// <summary>
        /// Places the hero off-screen on the side opposite the platform. Setting
        /// TargetWorldPosition to the same X keeps the hero still until UpdateRiskyTowerTreasure
        /// sets a walk target.
        /// </summary>
        internal static void SetPlayerPositionForTower(Player localplayer, int SelectedLocalPlayerID) {

			if (PrilaTro.RiskyTower.Tower.UsingPlatformOnTheRight)
			{

                localplayer.heroes[SelectedLocalPlayerID].vLocation.X = -600;
				localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition.X = localplayer.heroes[SelectedLocalPlayerID].vLocation.X;

			}
			else
			{
				// Just past the right edge: reference width times the target zoom times 1.5.
				localplayer.heroes[SelectedLocalPlayerID].vLocation.X = Game1.ReferenceScreenRes.X * Game1.TargetWorldOriginandScale.Z * 1.5f;
				localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = true;
				localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition.X = localplayer.heroes[SelectedLocalPlayerID].vLocation.X;
			}	
	    }

		public RiskyTowerTreasureRoom(ref ContentManager MusicMngr, Player localplayer, Game1 Game1Instance)
        {
	        RiskyTower.RiskyTowerDropFlag.SetFlagPoint(localplayer, Game1Instance);
            this.PlayerMoved = false;
            this.stickerdispenser = new StickerDispenser();
			RiskyTreasureRoomActive = true;
			this.ScreenTime = 0;
            this.CameraHasZoomedOut = false;
            this.RoomComplete = false;
            this.tower = new PrilaTro.RiskyTower.Tower();

			// towerending is created only on the final room, and each later use of it checks the
			// same condition.
			if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
			{
				towerending = new TowerComplete_Ending();
				MusicManager.playsong(SongTitle.VictoryTune, ref MusicMngr, true);

			}
			else
			{
				MusicManager.playsong(SongTitle.CaptureDice, ref MusicMngr, true);
			}

        }


        public void UpdateRiskyTowerTreasure(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, int SelectedLocalPlayerID)
        {
            ScreenTime += DeltaTime;

            tower.UpdateTower(DeltaTime);

            // Sets the walk-in target once; the hero then moves there from the off-screen start.
            if (PlayerMoved == false)
            {
                if (PrilaTro.RiskyTower.Tower.UsingPlatformOnTheRight)
                {
                    localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition.X = +290;
                }
                else
                {

                    localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = true;
                    localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition.X = +734;
                }

                   PlayerMoved = true;
            }


            bool FlagDropped = false;

            
            bool OpenedDispenser =  stickerdispenser.UpdateStickerDispenser(MultiTouchTapArray, DeltaTime, out FlagDropped, CameraHasZoomedOut);

            // Taps in the first second are ignored.
            if (ScreenTime > 1f)
            {
                if (MultiTouchTapArray[0].X > 0f)
                {

                    // Taps count only after the dispenser reports the flag has dropped.
                    if (FlagDropped)
                    {

                        // The first valid tap zooms out and a later tap finishes the room.
                        if (!CameraHasZoomedOut)
                        {
                            CameraHasZoomedOut = true;

                            float ZoomInBy = 0.5f;
                            float ExtraPadding = 100f * Game1.PixelScale;
                            // Height of the tower sprite above its origin in screen units, the top
                            // of the next level.
                            float NextTowerLevelTop = Game1.PixelScale * (tower.DrawRect.Height - tower.DrawOrigin.Y) * Game1.ScreenRatioUpwardsMultiplier.Y;

                            // Zoom so the next level plus padding fills 568 units, e.g. PixelScale
                            // 4, ratio 1 and height above origin 100 give 400 + 400, so 568 / 800
                            // = 0.71 and origin Y = 400 - 96 / 0.71 ≈ 265.
                            ZoomInBy = 568f / (NextTowerLevelTop + ExtraPadding);

                            Game1.SetWorldOriginAndScale(Game1.TargetWorldOriginandScale, new Vector3(Game1.TargetWorldOriginandScale.X, NextTowerLevelTop + -96f * (1 / ZoomInBy), ZoomInBy), 1f);

                        }
                        else
                        {

                            // On the final room a tap here does not finish; the ending screen
                            // decides.
                            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
                            {
                                this.RoomComplete = false;
                            }
                            else
                            {

                                this.RoomComplete = true;
                            }
                        }
                    }

                }
            }

            // After the zoom on the final room, the ending overwrites RoomComplete every frame.
            if (this.CameraHasZoomedOut && Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                this.RoomComplete = towerending.UpdateTowerEnding(DeltaTime, MultiTouchTapArray);
            }

        }

        public void DrawRiskyTreasureRoom(SpriteBatch pointspritebatch, Texture2D TowerSheet, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Player localplayer)
        {
            // The tower's back layer is drawn first so the dispenser appears in front of it.
            tower.DrawTowerBehindHero(pointspritebatch,  TowerSheet, false);
            stickerdispenser.DrawStickerDispenser(pointspritebatch,SpriteSheet,GameFont,localplayer,pointspritebatchtoplayer);
            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                towerending.DrawTowerEnding(pointspritebatch, SpriteSheet, GameFont);
            }

        }

		/// <summary>
		/// Front tower layer, drawn after the hero so it covers it.
		/// </summary>
		public void DrawRiskyAfterHero(SpriteBatch pointspritebatch, Texture2D TowerSheet, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer)
		{
			tower.DrawTower(pointspritebatch, TowerSheet);

		}

        internal static int TreasureRoosVisitied;

        /// <summary>
        /// Set true to signal the room is finished.
        /// </summary>
        public bool RoomComplete;
        private PrilaTro.RiskyTower.Tower tower;
    }

}
