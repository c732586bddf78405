/*
 * Decides, once at construction, whether the selected hero has a free unlocked pet slot. It then
 * builds either the no-slots screen or the go-hunting screen, never both; update and draw branch
 * on the same HasFreeSlots flag. Each update runs the text box and the OK button, and treats the
 * back button as OK while the button's X is above 0. It then updates the chosen sub-screen. An OK
 * or back press, or an exit from the no-slots screen, returns true unless the caller says it is
 * already exiting. An exit from the no-slots screen also forces the menu into the free-monster eco
 * view.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld;

namespace PrilaTro.MonsterHunter
{
	/// <summary>
	/// A new version of the screen to go hunting for monsters, using less of the SpirtFont system
	/// Basically this controller manages 3 diefferent scenarios...
	/// 
	/// 1) No Free Slots, Buy NEw ECo shop management
	/// 2) flavour text only
	/// 3) Ready to go. control button to get to the next screen.
	/// </summary>
	internal class SubScreenController
	{
		BackOKButton okbutton;
	
		/// <summary>
		/// Public, but the screen field not built for its value stays null, so it should not change
		/// after construction.
		/// </summary>
		public bool HasFreeSlots;

		MonsterHunterSubScreenTextBoxManager textcontroller;
		
		NoSlotsScreen noslotsscreen;

		GoHuntingScreen goHuntingScreen;

		HuntingScreenBuyViewManager HuntingScreenBuyManager;

		public SubScreenController(Player localplayer, ref int SelectedLocalPlayer, SpriteFont GameFont)
		{
			okbutton = new BackOKButton(localplayer);
			okbutton.Back_OKButton.SetButtonType(true);

			//first, check for available Slots
			HasFreeSlots = false;
			// Uses the same slot rule as the capture code: an empty slot counts only below the
			// unlocked backup plus premium total.
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayer].PetMonsters.Length; i++)
			{
				if (i < localplayer.heroes[SelectedLocalPlayer].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedLocalPlayer].PremiumMonsterSlotsPurchased)
				{
					if (localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].MonsterID == -1)
					{
						HasFreeSlots = true;
					}
				}
			}

			//textcontroller
			textcontroller = new MonsterHunterSubScreenTextBoxManager(HasFreeSlots, GameFont, false);

			//no slots screen
			if (!HasFreeSlots)
			{
				noslotsscreen = new NoSlotsScreen(localplayer);
				
				
			}
			else
			{
				goHuntingScreen = new GoHuntingScreen(localplayer);
			}

		}

		public bool UpdateSubScreen(float DeltaTime, Vector2[] MultiTouchTapArray , bool Exiting, float XOffset , out bool SwitchToGoHuntingScreen, SpriteFont GameFont, Player localplayer)
		{
			// The out value is cleared each frame and set only when the go-hunting screen reports
			// a switch.
			SwitchToGoHuntingScreen = false;
			bool SwitchScreenMode = false;
			//textcontroller
			textcontroller.UpdateMonsterTextBox(DeltaTime, MultiTouchTapArray, localplayer);


			bool ExitMonsterHunterScreen = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

			// The back button only counts while the OK button sits at a positive X.
			if (localplayer.playerinput.BackbuttonPressed && okbutton != null && okbutton.Back_OKButton.vLocation.X > 0)
			{
				ExitMonsterHunterScreen = true;
			}


			bool ExitNow = false;

			//no slots screen
			if (!HasFreeSlots)
			{
				ExitNow = noslotsscreen.UpdateNoSlotsScreen(DeltaTime,MultiTouchTapArray,XOffset);
			}
			else
			{
				bool switchmode  = goHuntingScreen.UpdateGoHuntingScreen(MultiTouchTapArray,DeltaTime,XOffset);
				if(switchmode)
				{
					SwitchToGoHuntingScreen = true; 
				}
			}

			if (ExitMonsterHunterScreen || ExitNow)
			{
				// While the caller is already exiting, presses are ignored, so the exit side
				// effects run once.
				if (!Exiting)
				{
					// Clears the back flag so the same press is not read again by the next screen.
					localplayer.playerinput.BackbuttonPressed = false;
					
					SwitchScreenMode = true;
					OverworldManager.CancelReleaseTaps = true;
					if (ExitNow)
					{
					
						// Set only for the no-slots exit, which sends the player on to the eco
						// view.
						Game1.forcemenustatetoThis = CustomizationMode.ForceToFreeMonsterEcoView;
						CharacterSelect_MonsterSellSystem.CameFromMonsterHunter = true;
					}
					if (ExitMonsterHunterScreen)
					{
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
						
					}
				}
			}
			// True only on an exit press that is not ignored; SwitchToGoHuntingScreen is reported
			// separately.
			return SwitchScreenMode;
		}
		
		
		
		public void drawsubscreen(SpriteBatch pointspritebatchtoplayer , Texture2D SpriteSheet , SpriteFont GameFont, float XOffset, Texture2D HUDSheet)
		{
			okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont,new Vector2(XOffset,0) );

			if (!HasFreeSlots)
			{
				noslotsscreen.DrawNopSlotsScreen(pointspritebatchtoplayer,SpriteSheet,XOffset, GameFont, HUDSheet);
			}
			else
			{
				goHuntingScreen.DrawGoHuntingScreen(pointspritebatchtoplayer,SpriteSheet,GameFont, XOffset);
			}
			// The text box is drawn last, so it sits above the button and the sub-screen.
			textcontroller.DrawMonsterTextBox(GameFont, pointspritebatchtoplayer, HUDSheet, XOffset);
		}
	}


}
