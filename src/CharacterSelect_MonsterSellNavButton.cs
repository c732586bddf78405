/*
 * Wraps one navigation button. Its setup places it on the left with "<", or on the right at x 940
 * with ">" for the monster view. Its update returns whether it was tapped. Setup must run first,
 * because the other methods use NavigationButton directly.
 */
namespace PrilaTro
{
	//Control Navigation Buttons
	internal class CharacterSelect_MonsterSellNavButton
	{
		FramedButton[] sellButtons;
		
		public FramedButton NavigationButton;

		
		public CharacterSelect_MonsterSellNavButton(){}
		
		//Indicating Next/Prev

		public void SetUpButtonsForMonsterSelectPrimarySCreen(Player localplayer,bool MonsterViewNotMonsterSell){
			Microsoft.Xna.Framework.Vector2 Location=new Microsoft.Xna.Framework.Vector2(100,100*Game1.ScreenRatioUpwardsMultiplier.Y);
			string NavString="<";
			if(MonsterViewNotMonsterSell){
				 Location=new Microsoft.Xna.Framework.Vector2(940,100*Game1.ScreenRatioUpwardsMultiplier.Y);	
				NavString=">";
			}

			float Scale=MonsterPedia.Buttonscale;

			// This overrides the MonsterPedia value read above; the final scale is Buttonscales
			// times 1.3 times 0.71, about 0.92 times Buttonscales.
			Scale=DiceBuilder_FramedButtons.Buttonscales*1.3f;
			
			NavigationButton=new FramedButton(ButtonResult.OK,Location,
			                                  false, 1,0.71f, true,0,false,true,true,true,localplayer);
			NavigationButton.scale=Scale*0.71f;
			NavigationButton.DrawRect.Width=10;
			NavigationButton.LerpSpeedMultiplier=2.5f;
			NavigationButton.SetButtonText(false,NavString,string.Empty);	
			
		}
		public bool UpdateNavigationButton(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray,bool sellMonsterViewActive){
			
			bool Result=NavigationButton.UpdateButton(MultiTouchTapArray,DeltaTime);

			if(Result==true){
				// The next sound plays only outside the sell view.
				if(sellMonsterViewActive==false){Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);}
			}
				
			return Result;

		}
		public void DrawNavigationButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Vector2 Offset){
			NavigationButton.DrawButton(pointspritebatch,SpriteSheet,GameFont,SpriteSheet,pointspritebatch,Offset);
		}

		public void LerpOffScreen(){
			NavigationButton.LerpOffScreen();
		}
	}
}
