/*
 * Shows a revive panel that slides in when a hero or one of its pet monsters falls, offering to
 * spend a stored Phoenix Up, revive for free, or give up. ActivatePheonixUp records the name and
 * starts the fade, then Activatescreenfomsubmenu decides whether the revive is free and lays out
 * the buttons. Each frame UpdatePeonixUpPopUp reads taps and hands off either to a
 * PheonixUp_PurchaseInGame screen when none are stored, or to a PhoenixUpConfirmDeath screen when
 * a fallen hero gives up. Both child screens hand control back through this object. The static
 * HeroNotMonster and MonsterOrHeroID must be set before construction and activation, since they
 * pick the labels and the name shown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Linq;
namespace PrilaTro
{
	/// <summary>
	/// this class manages the pop up button for reviving a fallen hero when the heroes status is set to ready to pheonixup   
	/// </summary>
	internal class PheonixUpPopUpButton 
	{
		
		/// <summary>
		/// When true the fallen character is a hero; when false the name comes from the hero's pet
		/// at MonsterOrHeroID and the cancel button is labelled ContinueBattle instead of
		/// ContinueBattle2.
		/// </summary>
		internal static bool HeroNotMonster;
		/// <summary>
		/// Indexes hero.PetMonsters in ActivatePheonixUp, so it must be a valid index there
		/// whenever HeroNotMonster is false.
		/// </summary>
		internal static int MonsterOrHeroID;// if it is a monster this is specifying which pet if any heroes the character is being revived for
		
			    /// <summary>
			    /// Vertical offset added to every drawn element of the panel; it equals
			    /// offscreenYLocation while the panel is hidden and 0 while it is fully shown.
			    /// </summary>
			    private LerpHandler_Float lerper ; 
				private Shop_ItemIconButton icon;
				private string name;
				private string isDead;
				/// <summary>
				/// Comparisons against this value decide whether the panel and its icon are updated
				/// and drawn at all.
				/// </summary>
				private const float offscreenYLocation =768 ;
				private LerpHandler_Float Alphalerper;// manages fade to black behind screen
				/// <summary>
				/// Set by ExitScreen and cleared on activation; while set, button presses do
				/// nothing and the panel is removed once it passes 720.
				/// </summary>
				private bool Exiting;
				/// <summary>
				/// Holds two buttons in paid mode, with cancel at index 0 and revive at index 1; in
				/// free mode Activatescreenfomsubmenu replaces it with a single revive button, and
				/// the index checks in the update loop depend on that layout.
				/// </summary>
				private FramedButton[] framedbuttons;
				internal static bool WaitigToReturnToRevive;
				/// <summary>
				/// Set true together with ExitScreen when a revive is granted, and reset on each
				/// activation.
				/// </summary>
				public bool BeginRevive ;
				
				private PheonixUp_PurchaseInGame pheonixuppurchaser;
		
				/// <summary>
				/// confirm leaving game via pheonixup screen
				/// </summary> 
				private PhoenixUpConfirmDeath phoenixUpConfirmDaath ;
				// used for checking to see if the tutorial needs to show this pop up
				internal static bool PhoenixPopUpActive;
				/// <summary>
				/// While true, input goes to the confirm-death screen instead of this panel's
				/// buttons.
				/// </summary>
				private bool ConfirmingDeath;
			
				/// <summary>
				/// Keeps the fade drawn for one frame even if the panel still sits at
				/// offscreenYLocation; DrawPheonixUpPopUp clears it after that frame.
				/// </summary>
				internal static bool ForceDrawFadeForSingleFrom;
				public bool BuyingShuffle;
                private PhoenixUpTutorialSystem phoenixtutorial;
                /// <summary>
                /// Chooses the one-button free layout and the tutorial overlay;
                /// Activatescreenfomsubmenu reassigns it on every path, so the constructor's value
                /// only holds until the first activation.
                /// </summary>
                internal bool FreePheonixes;
                private bool FreePheonixes_LastOne;
                private bool IsFirstTimePheonixTutorial;
       
			/// <summary>
			/// Builds the paid two-button layout; the cancel label reads HeroNotMonster here, so
			/// that flag must already be set.
			/// </summary>
			public PheonixUpPopUpButton(Player localplayer, SpriteFont GameFont)
			{
                    BuyingShuffle = false;
			
							ConfirmingDeath = false;
							phoenixUpConfirmDaath = new PhoenixUpConfirmDeath();
				
							PhoenixPopUpActive = false;
							pheonixuppurchaser = new PheonixUp_PurchaseInGame();
							pheonixuppurchaser.SetUpPheonixPurchaseViewer();
	
							WaitigToReturnToRevive = false;
			
							Exiting = false;
							icon = new Shop_ItemIconButton();
							icon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X*0.5f, 70f));
							icon.scale *= 1f;
			
							lerper = new LerpHandler_Float();
							lerper.SetLerp(true,offscreenYLocation ,offscreenYLocation,2f);
			
							Alphalerper = new LerpHandler_Float();
			
							framedbuttons = new FramedButton[2];
							framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel,
				                                  new Vector2(Game1.ReferenceScreenRes.X*0.3f, 410f),
				                                    false, 0,1f,false,0 ,false,false,false, false, localplayer);
							framedbuttons[1] = new FramedButton(ButtonResult.OK,
	                                   new Vector2(Game1.ReferenceScreenRes.X*0.7f, 410f),
	                                    false, 0,1f,false,0 ,false,false,false, false, localplayer);
			
							for (int I =0; I< framedbuttons.Length;I++)
							{
								framedbuttons[I].scale = 4.2f;
								framedbuttons[I].DrawRect.Width = 60;
								
							}
			
			
							if (HeroNotMonster)
					{
						framedbuttons[0].SetButtonText(false,AllGameText.ContinueBattle2,string.Empty);
					}else
					{
						framedbuttons[0].SetButtonText(false,AllGameText.ContinueBattle,string.Empty);	
					}
								framedbuttons[1].SetButtonText(false,AllGameText.Revive,string.Empty);
				
							// With no Phoenix Ups stored, the revive button stays enabled but
							// shows the error style, because pressing it opens the purchase screen
							// rather than reviving.
							if (Player.ShopItems_PhoenixUpItemsStored == 0)
							{
		 						framedbuttons[1].SetToError();
								framedbuttons[1].enabled = true;
							}else
							{
								framedbuttons[1].SetToGreen();
								framedbuttons[1].FlashingText = true;
								framedbuttons[1].enabled = true;
							}
	
						IsFirstTimePheonixTutorial = false;
						FreePheonixes = false;
						FreePheonixes_LastOne = false;
						
					// Only the case where the Phoenix tutorial is not yet done sets the flags; low
					// Valley of Tombs progress on its own leaves both false here.
					if (Player.CompletedLevelsPerArea[1] < GameBalanceStats.LevelFromValleyOfTombsWhereFreePheonixUpsEnd|| !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_PhoenixTutorial)])
					{
						if ( !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_PhoenixTutorial)])
						{
							FreePheonixes = true;
							IsFirstTimePheonixTutorial = true;
						}
					}
			}
		/// <summary>
		/// activates the pheonix up pop up
		/// </summary>
		/// <param name="hero">Hero.</param>
		public void ActivatePheonixUp(Hero hero, SpriteFont GameFont, Player localplayer)
		{
			// Hides monster health bars and the hero HUD while the panel is up; ExitScreen turns
			// them back on.
			PhoenixPopUpActive = true;
			Monster.DrawHealthBarsForMonsters = false;
			Hero.DrawHudBarForHero = false;
			name = hero.CharacterName;
		
			if (  !HeroNotMonster)
			{
		
			name = hero.PetMonsters[MonsterOrHeroID].petmonster.CharacterName;
		
			}
			Alphalerper.SetLerp(false, 0.6f, 0f, 2f);
			Activatescreenfomsubmenu(localplayer, GameFont);
		}
		
		/// <summary>
		/// Also called by the purchase screen when it closes, so it re-reads the stored Phoenix Up
		/// count and rebuilds the labels rather than relying on the constructor.
		/// </summary>
		public void Activatescreenfomsubmenu(Player localplayer,SpriteFont GameFont)
		{
			BeginRevive = false;
			
			// Slides the panel from wherever it is to an offset of 0, fully on screen.
			lerper.SetLerp(false, 0f,0f,2f);
			
			SetSecondaryString();
		
				Exiting = false;
			
			// Passed to the tutorial to show that the free revive came through the
			// FreePhoenixesAreOver branch below rather than the first test.
			bool FromVOTlastlevel = false;
			
			//check to see if the player is eligible for free upgrades
			if( (WorldMap.ActiveAreainWorldMap == WorldMapZone.Katerstein && Player.CompletedLevelsPerArea[0] < Game1.ActiveLevel && Player.CompletedLevelsPerArea[1] == 0) ||
				(WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs && Player.CompletedLevelsPerArea[0] < Game1.ActiveLevel - Game1.ActiveLevelAreaModifier) )
			{
			
				// For example, in Katerstein with CompletedLevelsPerArea[0] at 3, ActiveLevel 5
				// and nothing completed in area 1, 3 < 5 so the revive is free; in Valley of Tombs
				// the level is first made area-relative by subtracting ActiveLevelAreaModifier.
				FreePheonixes = true;

			}
			else
			{	
				
				// Once the FreePhoenixesAreOver tutorial is recorded as completed, the revive is
				// free only if the first test above matched.
				if(Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_FreePhoenixesAreOver)] == false)
				{
				
				
					// Outside both starting zones, or in Valley of Tombs at an area-relative level
					// up to LevelFromValleyOfTombsWhereFreePheonixUpsEnd, the revive is free; for
					// example, ActiveLevel 25 with a modifier of 20 gives level 5, which is free
					// if the threshold is 5 or more.
					if(((WorldMap.ActiveAreainWorldMap != WorldMapZone.Katerstein && WorldMap.ActiveAreainWorldMap != WorldMapZone.ValleyofTombs) ||(WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs && Game1.ActiveLevel - Game1.ActiveLevelAreaModifier<= GameBalanceStats.LevelFromValleyOfTombsWhereFreePheonixUpsEnd) ))
				{
				
				FreePheonixes = true;
				FromVOTlastlevel = true;
				}else{
						
					FreePheonixes = false;

				}
				

				}else
				{
				
				FreePheonixes = false;
				
			}

			}
			
			if (FreePheonixes)
			{
				phoenixtutorial= new PhoenixUpTutorialSystem(FreePheonixes, FromVOTlastlevel, GameFont);
				
				if (FreePheonixes)
				{
								// Replaces the two-button array with one centred revive button, so
								// in free mode every press lands on index 0 and is handled as a
								// revive.
								framedbuttons = new FramedButton[1];
							
							framedbuttons[0] = new FramedButton(ButtonResult.OK,
	                                   new Vector2(Game1.ReferenceScreenRes.X*0.5f, 500f),
	                                    false, 0,1f,false,0 ,false,false,false, false, localplayer);
								framedbuttons[0].SetButtonText(false,AllGameText.Revive,string.Empty);
								framedbuttons[0].SetToGreen();
								framedbuttons[0].FlashingText = true;
								framedbuttons[0].enabled = true;
								
					
								framedbuttons[0].scale = 4.2f;
								framedbuttons[0].DrawRect.Width = 60;
				}
			}
			
			if (!FreePheonixes)
				
			{
						framedbuttons[1].SetButtonText(false,AllGameText.Revive,string.Empty);
					if (Player.ShopItems_PhoenixUpItemsStored == 0)
					{
						
						// With none stored, the revive button is relabelled as a two-part Get /
						// Phoenix Up prompt and its text is shrunk to 90 percent.
						framedbuttons[1].SetButtonText(true,AllGameText.PopUpButton_Get,AllGameText.PopUpButton_PhoenixUp);
						framedbuttons[1].ButtonText.scale*= 0.9f;
						
					}
					
				if (Player.ShopItems_PhoenixUpItemsStored == 0)
					{
		
		 						framedbuttons[1].SetToError();
								framedbuttons[1].enabled = true;
							}else
							{
								framedbuttons[1].SetToGreen();
								framedbuttons[1].FlashingText = true;
								framedbuttons[1].enabled = true;
							}
				
			}		
		}
				
		public void ExitScreen()
		{
			
			// The tutorial exists only after a free activation, so the null check covers exits
			// before any free revive was set up.
			if (FreePheonixes && phoenixtutorial != null)
			{
						phoenixtutorial.Exit();
			}
			PhoenixPopUpActive = false;
			Monster.DrawHealthBarsForMonsters = true;
			Hero.DrawHudBarForHero = true;
			// Starts the slide back down to offscreenYLocation; UpdatePeonixUpPopUp reports
			// deactivation once the panel passes 720.
			lerper.SetLerp(false, offscreenYLocation,0f,2f);
			Exiting = true;
			
			Alphalerper.SetLerp(false, 0f, 0f, 0.5f);
		}
		
			
		/// <summary>
		/// Updates the peonix up pop up. Returns true when the button has been deativated and is ready to be removed from an active list in the main game
		/// </summary>
		/// <returns>The peonix up pop up.</returns>
		/// <param name="MultiTouchTapArray">Multi touch tap array.</param>
		/// <param name="DeltaTime">Delta time.</param>
		public bool UpdatePeonixUpPopUp(Vector2[] MultiTouchTapArray, float DeltaTime, Hero hero, out bool PressedSkip_KillingCharacter, Player localplayer, Game1 Game1Instance, SpriteFont GameFont, int SelectedLocalPlayerID)
		{
			// The tutorial is created in Activatescreenfomsubmenu whenever FreePheonixes is set,
			// so in free mode the panel must have been activated before this runs.
			if (FreePheonixes)
			{
				phoenixtutorial.Updatephoenixtutorial(DeltaTime, MultiTouchTapArray);
			}
			
			bool Deactivate = false;
			PressedSkip_KillingCharacter = false;
			
			lerper.UpdateLerpHandler(DeltaTime);
			Alphalerper.UpdateLerpHandler(DeltaTime);
			
			bool pressed = false;
			
			// The icon animates only while some part of the panel is visible.
			if (lerper.Value != offscreenYLocation)
			{
				icon.UpdateShopIconButton(MultiTouchTapArray, new Vector2(0f,lerper.Value),DeltaTime , true);
			}
				// While the confirm-death screen is open it owns the input, and the panel's own
				// buttons are not polled.
				if (ConfirmingDeath)
				{
					bool ContinuetoGoFurther = false;
					bool GoBackAndBuyPhoenix = false;
					phoenixUpConfirmDaath.UpdateCpnfirmDeathScreen(MultiTouchTapArray, DeltaTime, out ContinuetoGoFurther, out GoBackAndBuyPhoenix , Game1Instance);
				
					// Going back slides the panel on screen again so the player can buy or use a
					// Phoenix Up; the confirm screen sets ForceDrawFadeForSingleFrom so the fade
					// stays drawn for the frame before the panel moves.
					if(GoBackAndBuyPhoenix )
					{
						ConfirmingDeath = false;
						lerper.SetLerp(false, 0f, 0f, 3f);
						
					}else
					if (ContinuetoGoFurther)
					{
						ExitScreen();
						
						PressedSkip_KillingCharacter = true;
						
						ConfirmingDeath = false;
					}
				}else
					{
				
				// Buttons are polled in index order and polling stops at the first press, so only
				// one action runs per frame; nothing is polled while the purchase screen is open.
				for (int I = 0 ; I < framedbuttons.Length; I ++)
				{
					if (!pressed)
					{
						if (!pheonixuppurchaser.ActiveSCreen)
						{
							pressed = framedbuttons[I].UpdateButton(MultiTouchTapArray,DeltaTime);
							
						}
				
					if (pressed && !Exiting && !pheonixuppurchaser.ActiveSCreen)
					{
						// Cancel in paid mode: a dead hero must confirm giving up first, while a
						// pet or a hero with health left exits at once and reports
						// PressedSkip_KillingCharacter.
						if (I == 0 && !FreePheonixes)
						{
							// Health is read from the selected local player's hero, not from the
							// hero parameter.
							if (HeroNotMonster && (localplayer.heroes[SelectedLocalPlayerID].battledata.Health <=0))
							{
								phoenixUpConfirmDaath.ActivateConfirmDeathScreen(localplayer);
								ConfirmingDeath = true;
								lerper.SetLerp(false, offscreenYLocation,0f,3f);
							}else
							{
								ExitScreen();
					
								PressedSkip_KillingCharacter = true;
							}
							
							Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
						}else
							if (I == 1 || FreePheonixes)
						{
							
							//if the revival is free or the player has a phonix up then revive them other wise 
							// send them to the buy a phoenix up screen
							if (Player.ShopItems_PhoenixUpItemsStored > 0 || FreePheonixes)
							{
								// Revive path, reached by button 1 or by the single free button:
								// with a stored item or a free revive, the panel exits and raises
								// BeginRevive.
								if (!Exiting)
								{
									ExitScreen();
									BeginRevive = true;
								}
							
							Game1.PlaySpecificSoundEffect(SoundEffectType.Revive);
							}else
							{
								if (!Exiting)
								{
									// Without a stored item, the panel slides off while the
									// purchase screen opens; that screen later calls
									// Activatescreenfomsubmenu to bring this panel back.
									lerper.SetLerp(false, offscreenYLocation,0f,2f);
									pheonixuppurchaser.ActivateUpPheonixPurchaseViewer(localplayer);	
								}
								Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
							}
						}
					}
					}
				}
			
					}
			
			// The purchase screen is updated every frame whether or not it is open, since it
			// tracks its own ActiveSCreen and slide state.
			pheonixuppurchaser.UpdatePheonixPurchaseViewer(DeltaTime,MultiTouchTapArray, localplayer, this , GameFont);
			// 720 is short of 768, so removal does not wait for the slide to end exactly; the
			// value is snapped to its target before true is returned.
			if (Exiting && lerper.Value > 720)
			{
				lerper.Value= lerper.TargetValue;
				Deactivate = true;
			}
			return Deactivate;
		}
				
		public void DrawPheonixUpPopUp(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
		{
				// The fade sits behind the panel and both child screens, so it is drawn whenever
				// any of them is visible.
				if ( lerper.Value != offscreenYLocation || pheonixuppurchaser.ActiveSCreen || ConfirmingDeath || ForceDrawFadeForSingleFrom)
				{
					ScreenFade.ForceDrawFade(pointspritebatch ,SpriteSheet , Alphalerper.Value);
					if (ForceDrawFadeForSingleFrom)
					{
						ForceDrawFadeForSingleFrom = false;
					}
					
				}
			
			if (  lerper.Value != offscreenYLocation || pheonixuppurchaser.ActiveSCreen)
			{
                // Free mode draws the tutorial and its single button in place of the name line,
                // the icon and the stock count.
                if (FreePheonixes)
                {
                    phoenixtutorial.DrawPhoenixUpTutorialSystem(pointspritebatch,SpriteSheet,HUDSheet, GameFont);
                    {
                        for (int I = 0; I < framedbuttons.Length; I++)
                        {
                            framedbuttons[I].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, lerper.Value));
                        }

                    }
                }
                else
                {
                    TextFunctions.DrawJustifiedText(name + " " + isDead, 5f * Game1.ScreenRationReductionMultiplier.Y,
                    new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 70f + lerper.Value), Color.White, 1f, GameFont, pointspritebatch, true, true);

                    icon.DrawShopIconButton(pointspritebatch, SpriteSheet, new Vector2(0f, lerper.Value + 90f), 1.5f * Game1.ScreenRationReductionMultiplier.Y, false, 1f, false);

                    // The stored count is drawn in red when it is zero and in white otherwise.
                    Color ButtonShopColour = Color.Red;
                    if (Player.ShopItems_PhoenixUpItemsStored > 0)
                    {
                        ButtonShopColour = Color.White;
                    }
                    {
                        for (int I = 0; I < framedbuttons.Length; I++)
                        {

                            framedbuttons[I].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, lerper.Value));
                        }

                        TextFunctions.DrawJustifiedText(AllGameText.ShopButton_PheonixUp + AllGameText.PopUpButton_X + Player.ShopItems_PhoenixUpItemsStored, 5f * Game1.ScreenRationReductionMultiplier.Y,
                        new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 275f + lerper.Value), ButtonShopColour, 1f, GameFont, pointspritebatch, true, false);
                    }
                }
			} 
			
			// Child screens are drawn last so they appear over the panel.
			pheonixuppurchaser.DrawNewPheonixPurchaseViewer(pointspritebatch, GameFont, SpriteSheet);
			
			if (ConfirmingDeath)
			{
				phoenixUpConfirmDaath.DrawConfirmDeath(pointspritebatch, SpriteSheet, GameFont);
			}
		}
		
		/// <summary>
		/// Next(0, 20) returns 0 to 19, so cases 0 to 18 pick Catch01 to Catch19 and 19 falls to
		/// default for Catch20, each with a one in twenty chance.
		/// </summary>
		void SetSecondaryString()
		{
			
			int ran = Game1.Rnd.Next(0,20);
			
			switch(ran)
			{
			case 0:
				isDead = AllGameText.Catch01;
				break;
				
				case 1:
				isDead = AllGameText.Catch02;
				break;
				
				case 2:
				isDead = AllGameText.Catch03;
				break;
				
				case 3:
				isDead = AllGameText.Catch04;
				break;
				
				case 4:
				isDead = AllGameText.Catch05;
				break;
				
				case 5:
				isDead = AllGameText.Catch06;
				break;
				
				case 6:
				isDead = AllGameText.Catch07;
				break;
				
				case 7:
				isDead = AllGameText.Catch08;
				break;
				
				case 8:
				isDead = AllGameText.Catch09;
				break;
				
				case 9:
				isDead = AllGameText.Catch10;
				break;
				
				case 10:
				isDead = AllGameText.Catch11;
				break;
				
				case 11:
				isDead = AllGameText.Catch12;
				break;
				
				case 12:
				isDead = AllGameText.Catch13;
				break;
				
				case 13:
				isDead = AllGameText.Catch14;
				break;
				
				case 14:
				isDead = AllGameText.Catch15;
				break;
				
				case 15:
				isDead = AllGameText.Catch16;
				break;
				
				case 16:
				isDead = AllGameText.Catch17;
				break;
				case 17:
				isDead = AllGameText.Catch18;
				break;
				case 18:
				isDead = AllGameText.Catch19;
				break;
				
				default:
				isDead = AllGameText.Catch20;
				break;
			}
		}
	}
}
