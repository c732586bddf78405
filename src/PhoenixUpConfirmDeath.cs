/*
 * Shows the screen that asks whether a fallen hero really gives up, listing what would be lost,
 * and reports the choice back to the revive popup. ActivateConfirmDeathScreen builds its buttons
 * and loot display and must run before the update or draw methods, which read them. Each update
 * reads taps, starts a fade and a slide-out for the chosen answer, and raises the matching out
 * flag only after the fade reaches zero. The caller therefore acts once the screen is gone. The
 * alpha comes from the inherited GameObject fade helpers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
	internal class PhoenixUpConfirmDeath : GameObject
	{
		
		public bool Active;
		
		private FramedButton[] framedbuttons;
		// if the game over popup appear a display is shown to the player for the gems that they would
		// loose ( and the chests and the mimics) is shown to the player that thay are to loose throught he popup
		private LootCollectedAndMissed lootLost;
		
		private LerpHandler_Float lerper;
		/// <summary>
		/// Record which answer was chosen; once either is set, the buttons are no longer polled.
		/// </summary>
		private bool ExitingToDeath ;
		private bool ExitingToBuyAgain;
		
		/// <summary>
		/// Set only in Risky Tower mode; it picks which three lines of text are drawn.
		/// </summary>
		private bool RiskyTower_MoreHeroesStillToPLay;
		
		public PhoenixUpConfirmDeath ()
		{
				
			Active = false;
			// Starts with no fade until activation sets one.
			SetAlpha(false, 0f,0f,0.000f);
			lerper = new LerpHandler_Float();
			
		}
		
		public void ActivateConfirmDeathScreen(Player localplayer)
		{
			ExitingToDeath = false;
			ExitingToBuyAgain = false;
			// The panel starts 700 above its place and slides down to an offset of 0.
			lerper.SetLerp(true, 0f, -700f, 3f);
			
			SetAlpha(false, 0.3f, 0f, 0.8f);
		
			lootLost = new LootCollectedAndMissed();
			lootLost.SetUpLootCollectedAndMissed(80f );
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
				
				
			framedbuttons[0].SetButtonText(false,AllGameText.ConfirmDeath_No,string.Empty);
			framedbuttons[1].SetButtonText(false,AllGameText.ConfirmDeath_Yes,string.Empty);
			// Counts unlocked heroes that have not battled in this Risky Tower run; more than one,
			// for example 3 unlocked with 1 already battled giving 2, selects the
			// StillHeroesRemain text.
			if (Game1.RiskyTowerActive)
					{
						RiskyTower_MoreHeroesStillToPLay = false;
					int TotalHeroesUnlocked =0;
						for (int I =0; I <Game1.TotalNumberOfHeroes; I++)
						{
							if (localplayer.heroes[I].IsUnlocked && !localplayer.heroes[I].HasBattledInRiskyTowerThisGame)
							{
								TotalHeroesUnlocked ++;
							}
						}
					if (TotalHeroesUnlocked >1)
					{
						RiskyTower_MoreHeroesStillToPLay = true;
							
					}
					
					}
		}
		
		public void UpdateCpnfirmDeathScreen( Vector2[] MultiTouchTapArray, float DeltaTime ,out bool ContinueToGameOver, out bool GoBackAndBuyPhoenix , Game1 Game1Instance)
		{
			bool pressed = false;
			ContinueToGameOver = false;
			GoBackAndBuyPhoenix = false;
			UpdateColours(DeltaTime);
			lerper.UpdateLerpHandler(DeltaTime);
			
			if (!ExitingToDeath && !ExitingToBuyAgain)
			{
				for (int I = 0 ; I < framedbuttons.Length ;I ++)
				{
					if (!pressed)
					{
						pressed = framedbuttons[I].UpdateButton(MultiTouchTapArray,DeltaTime);
						if (pressed)
						{
							// Index 0 is No and leads back to buying or using a Phoenix Up; index
							// 1 is Yes and leads to game over. Both fade and slide the panel up
							// before anything is reported.
							if (I == 0 )
								{
					   			ExitingToBuyAgain = true;
					   			SetAlpha(true, 0.3f,1f,0f);
					   			lerper.SetLerp(false, -700f, 0f, 3f);
					   			
								Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
								}else
								{
						   		
								Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
					   			ExitingToDeath = true;
					   			
					   			SetAlpha(true, 0.3f,1f,0f);
					   			lerper.SetLerp(false, -700f, 0f, 3f);
								}
								
								}
								
						}
					}
			}
			
			// Clears the frame's input after the buttons have read it.
			Game1Instance.EmptyInput_EachFrame();
			
					lootLost.UpdateLootCollectedAndMissed(DeltaTime);
			
			// The out flags are raised only once an answer has been chosen and the alpha has
			// settled at zero.
			if (fAlpha == 0f && fTargetAlpha == fAlpha)
			{
				
				if (ExitingToDeath)
				{
				ContinueToGameOver = true;
				}else	if ( ExitingToBuyAgain)
				{
					// Keeps the parent's fade drawn for the frame in which this screen closes and
					// the revive panel has not yet moved.
					PheonixUpPopUpButton.ForceDrawFadeForSingleFrom = true;
					GoBackAndBuyPhoenix = true;
				}
			}
		}	
		
		public void DrawConfirmDeath( SpriteBatch PoinstSpriteBatch, Texture2D SpriteSheet,SpriteFont GameFont)
		{
			ScreenFade.ForceDrawFade(PoinstSpriteBatch, SpriteSheet, fAlpha);
			
			
			TextFunctions.DrawJustifiedText(AllGameText.ConfirmDeath_GiveUp, 6f, new Vector2(512, 150 + lerper.Value), Color.White,1f,GameFont , PoinstSpriteBatch,false , true);
			
			
			string Cloud =  AllGameText.ConfirmDeath_LosingAll;
			string Cloud2 = AllGameText.ConfirmDeath_NoLongerActive;
			string Cloud3 = AllGameText.ConfirmDeath_MonsterLost;
			
			// In Risky Tower mode the text depends on whether other heroes remain, with blank
			// second and third lines when they do.
			if (Game1.RiskyTowerActive)
		{
			if (RiskyTower_MoreHeroesStillToPLay)
			{
			Cloud =  AllGameText.ConfirmDeath_StillHeroesRemain;
			Cloud2 = " ";
			Cloud3 = " ";
				
			}else
			{
			Cloud =  AllGameText.ConfirmDeath_NoHeroesRemain;
			Cloud2 = AllGameText.ConfirmDeath_NoHeroesRemain2;
			Cloud3 = AllGameText.ConfirmDeath_NoHeroesRemain3;
			
			}
			}
			
			TextFunctions.DrawJustifiedText(Cloud, 3f, new Vector2(512, 220f + lerper.Value), Color.White,1f,GameFont , PoinstSpriteBatch, false , true);
			
			TextFunctions.DrawJustifiedText(Cloud2, 3f, new Vector2(512, 250f +  lerper.Value), Color.White,1f,GameFont , PoinstSpriteBatch, false , true);
			
			TextFunctions.DrawJustifiedText(Cloud3, 3f, new Vector2(512, 280f +  lerper.Value), Color.White,1f,GameFont , PoinstSpriteBatch, false , true);
			
			for (int I = 0; I < framedbuttons.Length; I ++ )
			{
				framedbuttons[I].DrawButton(PoinstSpriteBatch, SpriteSheet, GameFont , SpriteSheet, PoinstSpriteBatch , new Vector2(0f,lerper.Value));	
			}
			// The loot panel is drawn only when something would be lost.
			if (lootLost.NumberOfThings >0)
			{
				lootLost.DrawLootCOllectedAndMissed(PoinstSpriteBatch, SpriteSheet, GameFont,false);
			}
			
		}
	}
}
