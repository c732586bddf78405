using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Overworld;
namespace PrilaTro.ShopInterirors
{
#if !LOWRES_ENABLED
	class ClothingSelectionUIHandler
	{
		ClothingSelectionGrid costumegrid;
		BackOKButton BackOkButton;

		int NewSelection;
		CostumeScreen costumetransitionscreen;

		/// <summary>
		/// Updates the changing room.
		/// </summary>
		/// <param name="MultiTouchTapArray">The multi touch tap array.</param>
		/// <param name="DeltaTime">The delta time.</param>
		/// <param name="Offset">The offset.</param>
		/// <param name="portraits">The character portraits.</param>
		/// <param name="hero">The hero being dressed.</param>
		/// <param name="currentlyPerformingSwitchAnimation">Set to <c>true</c> while the costume switch animation plays.</param>
		/// <returns></returns>
		public bool UpdateChangingRoom(Vector2[] MultiTouchTapArray, float DeltaTime,Vector2 Offset, MonsterHunter_CharacterPortraitManager portraits, Hero hero, out bool currentlyPerformingSwitchAnimation)
		{
            currentlyPerformingSwitchAnimation = false;
			int ClothingHasChanged = costumegrid.UpdateClothingSelectionGrid(MultiTouchTapArray, DeltaTime);

			if (ClothingHasChanged != -1)
			{
				NewSelection = ClothingHasChanged;

                hero.skin_Appearance=(byte)NewSelection;
                hero.SetStandingDrawRectangle();
                hero.SetDamageRect();
                hero.SetDrawOriginToCentre();
                hero.DrawOrigin.Y = hero.DrawRect.Height;
                OverworldManager.ForceResetHintData = true; // update differences between showing buttons and pressable buttons based on costume change
				if (costumetransitionscreen == null)
				{
					costumetransitionscreen = new CostumeScreen(portraits);
				}

				costumetransitionscreen.FireNewTransition();

			}

            if (NewSelection != -1)
            {
                bool IsCompletelyOffScreen = false;
                if (costumetransitionscreen.UpdateCostumeSCreen(DeltaTime, out IsCompletelyOffScreen, out currentlyPerformingSwitchAnimation))
                {
                    portraits.SetNewHeroAfterCostumeChange(hero.TemplateCharacterArrayIndexID, hero.skin_Appearance);
                }

                if (IsCompletelyOffScreen)
                {
                    NewSelection = -1;
                }
            }

			bool Exit = BackOkButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

			return Exit;
		}

		/// <summary>
		/// Draws the changing room.
		/// </summary>
		/// <param name="pointspritebatch">The pointspritebatch.</param>
		/// <param name="SpriteSheet">The sprite sheet.</param>
		/// <param name="Offset">The offset.</param>
		/// <param name="GameFont">The game font.</param>
		public void DrawChangingRoom(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,SpriteFont GameFont)
		{
            TextFunctions.DrawJustifiedText("Select Appearance", 6f, new Vector2(512, 80) + Offset, Color.Goldenrod, 1f,
                                                GameFont, pointspritebatch, false, true);
			costumegrid.DrawClothingSelectionGrid(pointspritebatch, SpriteSheet, Offset, GameFont);

			if (NewSelection != -1)
			{
				costumetransitionscreen.DrawCostumeScreen(pointspritebatch, SpriteSheet, Offset);
			}

			BackOkButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
		}


		public ClothingSelectionUIHandler(Hero hero, Player localplayer)
		{
			
			costumegrid = new ClothingSelectionGrid(hero);
			BackOkButton = new BackOKButton(localplayer);
			BackOkButton.BackOKButtonForOK(localplayer);

			NewSelection = -1;
		}



	}
#endif

	 internal class CostumeScreen:GameObject
	 {
		 LerpHandler_Float lerper;
		 bool TransitingOn;
		 float Timer;



		 public CostumeScreen(MonsterHunter_CharacterPortraitManager portraits)
		 {
			 DrawRect = new Rectangle(799, 804, 36, 29);

			 lerper = new LerpHandler_Float();
			 lerper.SetLerp(true, 0f, -512f, 3f);
			 TransitingOn = true;
			 Timer = 0f;
			 SetDrawOriginToCentre();

			 vLocation = new Vector2(412, portraits.floorHeight);

			 DrawOrigin.Y = DrawRect.Height - 1;

			 scale = Game1.PixelScale;


		 }

		 public void FireNewTransition()
		 {
			 lerper.SetLerp(false, 0f, -512f, 3f);
			 TransitingOn = true;
			 Timer = 0f;	
		 }

		 public bool UpdateCostumeSCreen(float DeltaTime,out bool ISComplete,out bool currentlyPerformingSwitchAnimation)
		 {
            currentlyPerformingSwitchAnimation = false;
             ISComplete = false;
             bool SwapDataIsNeeded = false;
			 lerper.UpdateLerpHandler(DeltaTime);

			 if (TransitingOn)
			 {
                 currentlyPerformingSwitchAnimation = true;
				 if (lerper.TargetValue == lerper.Value)
				 {
					 Timer += DeltaTime;
					 if (Timer > 0.3f)
					 {
						 TransitingOn = false;
						 lerper.SetLerp(false, -1024f, 0f, 3f);
						 SwapDataIsNeeded = true;
					 }
				 }
			 }
			 else
			 {
                 currentlyPerformingSwitchAnimation = true;
				 if ((lerper.Value == -1024f) && (lerper.TargetValue == -1024f))
				 {
					 ISComplete = true;
                     currentlyPerformingSwitchAnimation = false;
				 }
			 }

			 return SwapDataIsNeeded;
			 
		 }

		 public void DrawCostumeScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
		 {
			if (lerper.Value > -1024f)
			 {
				 Draw(pointspritebatch, SpriteSheet, vLocation+Offset+new Vector2(lerper.Value,0f), scale, 0f, true); 

			 }
		 }


	 }
}
