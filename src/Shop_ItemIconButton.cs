/*
 * A tappable shop icon built on GameObject: setup picks the sprite rectangle for the item type,
 * centres it, sets its scale and derives whether it is ReadyToBePurchased or Equipped from the
 * static Player shop state. Update reports whether an active touch lands inside a square tap area
 * around the icon, and a tap on an Equipped icon starts a short timer. Draw stacks a gold frame, a
 * status-coloured fill and the icon, optionally with a number box below; while the timer runs, the
 * Equipped fill is left out, so the button flashes.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
	class Shop_ItemIconButton: GameObject
	{
		/// <summary>
		/// Icon size in sprite pixels; the frame uses IconWith + 4 and the fill IconWith + 2,
		/// leaving a rim one scaled unit wide on each side when both are centred.
		/// </summary>
		static int IconWith = 14;
		public ShopButtonType ButtonType;
		public ShopButtonStatus buttonStatus;
		/// <summary>
		/// Static, so one value is shared by every button: each SetUpShopIconButton resets it to 18
		/// and setTapWidthScaled changes it for all of them.
		/// </summary>
		static float tapWidth;

		/// <summary>
		/// Counts down while taps are allowed; while it is positive, Draw leaves out the Equipped
		/// fill.
		/// </summary>
		private float TapTimer;

		public void SetUpShopIconButton(ShopButtonType buttonType, Vector2 Location)
		{
			TapTimer = 0;
			DrawRect = GetItemRect(buttonType);
			ButtonType = buttonType;
			vLocation = Location;
			buttonStatus = ShopButtonStatus.ReadyToBePurchased;
			SetDrawOriginToCentre();
			scale = Game1.PixelScale * 0.5f;
			tapWidth = IconWith + 4;
			// Status is reset to ReadyToBePurchased above and then decided by SetStatus from the
			// Player's stored shop state.
			SetStatus(ButtonType);

			// Building materials are drawn black while the architect's office construction level
			// is below 1.
			if (buttonType == ShopButtonType.BuildingMaterials && Player.BuildingConstructionLevel[PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] < 1)
			{
				SetAllColours(0, 0, 0);
			}

		}

		public void setTapWidthScaled(float scaleMult)
		{
			// For example, scaleMult 2 with a screen ratio of 1 gives 36.
			tapWidth = (IconWith + 4) * scaleMult;
			tapWidth *= Game1.ScreenRatioUpwardsMultiplier.Y;
		}

		/// <summary>
		/// Updates the shop icon button.
		/// </summary>
		/// <returns>we've pressed down on the button, success for purchase</returns>
		/// <param name="MultiTouchTapArray">Multi touch tap array.</param>
		/// <param name="Offset">Offset.</param>
		/// <param name="DeltaTime">Delta time.</param>
		public bool UpdateShopIconButton(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime, bool AllowTaps = true)
		{
			bool ButtonPressed = false;
			if (AllowTaps == true)
			{
                // The timer only counts down while AllowTaps is true.
                if (TapTimer > 0)
                {
                    TapTimer -= DeltaTime;
                }

				// Touches with a negative X are skipped; the loop does not stop on a hit, so the
				// returned value comes from the last touch whose X is 0 or more.
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					if (MultiTouchTapArray[i].X >= 0)
					{
						ButtonPressed = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, tapWidth, tapWidth, MultiTouchTapArray[i]);
						if (ButtonPressed == true)
						{
							if (buttonStatus == ShopButtonStatus.Equipped)
							{
								// Equipped buttons still return true, so callers must check
								// buttonStatus; this timer makes the fill vanish briefly.
								TapTimer = 0.1f;
							}
						}
					}
				}
			}
			return ButtonPressed;
		}
		/// <summary>
		/// Draws the shop icon button.
		/// </summary>
		/// <param name="pointspritebatch">Pointspritebatch.</param>
		/// <param name="SpriteSheet">Sprite sheet.</param>
		/// <param name="Offset">Offset.</param>
		public void DrawShopIconButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, float scaleMult, bool DrawWithNumberBox = false, float AlphaMultiplier = 1f, bool DrawWithSmallNumberBox = false)
		{
			// Both box rectangles use a top-centre origin; with the default nudges both vertical
			// offsets come to 9 scaled units, and with the small box they are 1.8 and 2.4.
			if (DrawWithNumberBox == true || DrawWithSmallNumberBox == true)
			{
                float xNudge = 0.5f;
                float yNudge = 4f;

                if (DrawWithSmallNumberBox == true)
                {
                    xNudge = 0.1f;
                    yNudge = 10f;
                }

				Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(Offset.X, Offset.Y) + new Vector2(0, scale * scaleMult * (IconWith + 4) *xNudge ), scale * scaleMult * (IconWith + 4), 0, true, Game1.WhitePixelRect, AlphaMultiplier, Color.Goldenrod, new Vector2(0.5f, 0));
				Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(Offset.X, Offset.Y) + new Vector2(0, scale * scaleMult * (IconWith + yNudge) *xNudge), scale * scaleMult * (IconWith + 2), 0, true, Game1.WhitePixelRect, AlphaMultiplier, new Color(0.5f, 0.5f, 0.2f), new Vector2(0.5f, 0));
			}
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMult * (IconWith + 4), 0, true, Game1.WhitePixelRect, AlphaMultiplier, Color.Goldenrod, new Vector2(0.5f, 0.5f));
			// The fill is dark for ReadyToBePurchased and olive for Equipped once TapTimer has run
			// out; any other case leaves the gold frame unfilled.
			if (buttonStatus == ShopButtonStatus.ReadyToBePurchased)
			{
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMult * (IconWith + 2), 0, true, Game1.WhitePixelRect, AlphaMultiplier, new Color(0.1f, 0.1f, 0.2f), new Vector2(0.5f, 0.5f));
			}
			else
			{
				if (buttonStatus == ShopButtonStatus.Equipped && TapTimer <= 0)
				{
					Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMult * (IconWith + 2), 0, true, Game1.WhitePixelRect, AlphaMultiplier, new Color(0.5f, 0.5f, 0.2f), new Vector2(0.5f, 0.5f));
				}
			}
			if (ButtonType == ShopButtonType.BuildingMaterials)
			{
				// Building materials use a 20x16 sprite, larger than the 14-pixel icons, and are
				// drawn at 80% of the scale.
				scaleMult *= 0.8f;
			}
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMult, 0, true, DrawRect, AlphaMultiplier, GetColour());
		}

		/// <summary>
		/// Sets the status/colour of the shop gems if things have been purchased or not!
		/// </summary>
		/// <param name="IconType">Icon type.</param>
		void SetStatus(ShopButtonType IconType)
		{
			// Pheonix items and the Small and Medium XP boosts always stay ReadyToBePurchased, as
			// do any types not listed below.
			buttonStatus = ShopButtonStatus.ReadyToBePurchased;
			if (IconType == ShopButtonType.PheonixUp || IconType == ShopButtonType.PheonixUp_Upgrade)
			{
				
			}
			else
			{
				if (IconType == ShopButtonType.XPBoostSmall || IconType == ShopButtonType.XPBoostMedium)
				{
				}
				else
				{
					if (IconType == ShopButtonType.XPBoostLarge)
					{
						// Large XP boost is Equipped from level 3; SetUpShopInventoryScreen
						// already shows Large from level 2, where it can still be bought.
						if (Player.ShopItems_CurrentXPMultiplierItemLevel >= 3)
						{
							buttonStatus = ShopButtonStatus.Equipped;
						}
					}
					else if (IconType == ShopButtonType.MonsterCatcher)
					{
						if (Player.ShopItems_MonsterCatcherActive == true)
						{
							buttonStatus = ShopButtonStatus.Equipped;
						}
					}
                    else if (IconType == ShopButtonType.XPFocus)
					{
						if (Player.ShopItems_XPFocusActive == true)
						{
							buttonStatus = ShopButtonStatus.Equipped;
						}
					}
					else if (IconType == ShopButtonType.XPShield)
					{
						if (Player.ShopItems_XPShieldActive == true)
						{
							buttonStatus = ShopButtonStatus.Equipped;
						}
					}

                    else if (IconType == ShopButtonType.GoldFabricatorTimes3)
                    {
                        // The gold fabricator counts as Equipped only at exactly level 3.
                        if (Player.ShopItems_GoldFabicatorMultiPlierLevel == 3)
                        {
                            buttonStatus = ShopButtonStatus.Equipped;
                        }
                    }
				}
			}
		}

		/// <summary>
		/// Gets the item rect.
		/// </summary>
		/// <returns>The item rect.</returns>
		/// <param name="IconType">Icon type.</param>
		internal static Rectangle GetItemRect(ShopButtonType IconType)
		{
			// Sprite sheet rectangle for each type; types with no branch, such as
			// GoldFabricatorTimes3, keep this empty rectangle.
			Rectangle rect = new Rectangle(0, 0, 0, 0);

			if (IconType == ShopButtonType.PheonixUp)
			{
				// Shares the rectangle defined on PheonixUp.
				rect = PheonixUp.DrawRectangle;
			}
			else
			{
				if (IconType == ShopButtonType.PheonixUp_Upgrade)
				{
					rect = new Rectangle(786, 383, 14, 14);
				}
				else
				{
					if (IconType == ShopButtonType.XPBoostSmall)
					{
						rect = new Rectangle(760, 387, 14, 14);
					}
					else
					{
						if (IconType == ShopButtonType.XPBoostMedium)
						{
							rect = new Rectangle(773, 392, 14, 14);
						}
						else
						{
							if (IconType == ShopButtonType.XPBoostLarge)
							{
								rect = new Rectangle(757, 403, 14, 14);
							}
							else
							{
								if (IconType == ShopButtonType.MonsterCatcher)
								{
									rect = new Rectangle(802, 368, 13, 13);
								} 
								else
                                {
                                    if (IconType == ShopButtonType.MonsterCatcherUpgrade)
                                    {
                                        rect = new Rectangle(802, 382, 14, 13);
                                    }
									else
									{
										if (IconType == ShopButtonType.XPFocus)
										{
											rect = new Rectangle(817, 384, 11, 11);
										}
										else
										{

											if (IconType == ShopButtonType.XPShield)
											{
												rect = new Rectangle(830, 384, 12, 12);
											}
                                            else
                                            {
                                                if (IconType == ShopButtonType.MonsterCatcherLocked)
                                                {
                                                    rect = new Rectangle(843, 382, 14, 15);
                                                }
                                                else
                                                {
                                                    if (IconType == ShopButtonType.BuildingMaterials)
	                                                {
		                                                rect = new Rectangle(967, 369, 20, 16);
	                                                }
                                                }
                                            }
										}
									}
								}
							}
						}
					}
				}
			}
			return rect;
		}
	}
}
