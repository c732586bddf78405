/*
 * Keeps one shared OK button in a static field. The activation methods replace it with a new
 * button, and each screen places it at its own position. BringOnScreenIfNotALreay builds one only
 * when none exists or the current one has settled outside the screen width. UpdateOKButton reports
 * a press and then clears the back button and sends the game back along any pending shortcut. It
 * can also return true without a press when a zoom back from the dice builder is pending.
 */
namespace PrilaTro
{
	internal static class CharacterSelect_Customization_OKButton
	{
		static internal FramedButton OKButton;
		static bool LerpingOffForNew;
		static internal void ActivateNewButton(Player localplayer)
		{
			
			OKButton=new FramedButton(ButtonResult.ConfirmSwitchMonster,new Microsoft.Xna.Framework.Vector2(120,100*Game1.ScreenRatioUpwardsMultiplier.Y),false,1,1f, true,0,true, false,true,false,localplayer);
			OKButton.SetToAlternateButtonSize(0);
			OKButton.SetButtonText(false,AllGameText.OK,string.Empty);
			OKButton.LerpSpeedMultiplier=2;
		}

		static internal void BringOnScreenIfNotALreay(Player localplayer){
			if(OKButton==null){
				ActivateNewButton(localplayer);
			}else if(IsOffScreen()){
				ActivateNewButton(localplayer);
			}
		}

		/// <summary>
		/// Counts as off screen only once the button has settled at its target and that X lies
		/// below 0 or past ReferenceScreenRes.X; OKButton must not be null.
		/// </summary>
		public static bool IsOffScreen(){
			bool ret=false;
			if(OKButton.ActiveTargetLocation==OKButton.vLocation){
				if(OKButton.vLocation.X<0 || OKButton.vLocation.X>Game1.ReferenceScreenRes.X){ret=true;}
			}

			return ret;
		}

		public static void SetForItemsScreen(Player localplayer){
			OKButton=new FramedButton(ButtonResult.ConfirmSwitchMonster,new Microsoft.Xna.Framework.Vector2(90,50),false,1,1f, true,0, true,false,true,false,localplayer);
			OKButton.SetToAlternateButtonSize(0);
			OKButton.SetButtonText(false,AllGameText.OK,string.Empty);
			OKButton.LerpSpeedMultiplier=2;
		}
		public static void LerpOffForNewButton(bool LerpOffForever){
			if(OKButton!=null){
			if(!LerpOffForever){
					LerpingOffForNew=true;
			}
				if(OKButton!=null){
					OKButton.LerpOffScreen();
				}
			}
		}

		//For entering certain game states, therefore will not check inputs which could break something in the game.
		public static void ForceOffScreen(){
			LerpingOffForNew=false;
			if(OKButton!=null){
				OKButton.LerpOffScreen();
				// Copying ActiveTargetLocation into vLocation and TargetLocation makes the button
				// jump there instead of moving over later frames.
				OKButton.vLocation=OKButton.ActiveTargetLocation;
				OKButton.TargetLocation=OKButton.vLocation;}
		}

		public static bool UpdateOKButton(Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray,float DeltaTime, Player localplayer)
		{
			bool ret=false;
			if(OKButton!=null){
				ret=OKButton.UpdateButton(MultiTouchTapArray,DeltaTime,PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);
				if(ret==true){
					localplayer.playerinput.BackbuttonPressed=false;
					// A press that began from a shortcut sends control back to its source and
					// clears the shortcut flag so that later presses act normally.
					if(Game1.ForcedStateCameFromTownMapShortCut){
						Game1.forcemenustatetoThis=CustomizationMode.ForceToTownView;
						Game1.ForcedStateCameFromTownMapShortCut=false;
						Overworld.OverworldManager.CancelReleaseTaps=true;
					}
					if(Game1.ForcedStateCameFromResultsShortCut){
						Game1.ForcedStateCameFromResultsShortCut=false;
						Game1.gamestate=GameState.Results;
					}
				}
			}


			// This branch reads OKButton without a null check, so a button must exist while
			// ZoomBackToMapFromBuildDice is set. It returns true only when the button is resting
			// with no tutorial or overlay, in dice select or town view.
			if(DiceBuilder.ZoomBackToMapFromBuildDice){
				if( OKButton.ActiveTargetLocation==OKButton.vLocation){
					if(Game1.tutorialmode==ActiveTutorialMode.None){

						if(Game1.overlaymode==OverlayMode.None){
							if(CharacterSelect.customizationController.customizationMode==CustomizationMode.DiceSelect){ret=true;}
							if(CharacterSelect.customizationController.customizationMode==CustomizationMode.TownView){ret=true;}

						}
					}
				}
			}



			return ret;
		}

		public static void DrawOKButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Vector2 Offset){
			if(OKButton!=null){
				OKButton.DrawButton(pointspritebatch,SpriteSheet,GameFont,SpriteSheet,pointspritebatch,Offset);
			}
		}




	}
}
