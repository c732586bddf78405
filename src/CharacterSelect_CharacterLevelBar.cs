/*
 * Shows a sliding banner with a character's name, level and XP progress; monsters also get their
 * level cap and a rank icon. CycleNewBar stores the next character, starts the slide away and sets
 * a pending flag. UpdateBar runs each frame and advances the lerper. Once the offset reaches
 * OffScreenLocation while the flag is set, it copies the next character's name, level, progress
 * and rank into the fields, then asks to slide back. DrawBar adds lerper.Value to the Y of every
 * element and draws nothing until a name has been loaded. BlockReturn gates the methods that bring
 * the bar back.
 */
using System;

namespace PrilaTro
{
	//Control the Bar
	internal class CharacterSelect_CharacterLevelBar:GameObject
	{
		string CharacterName;
		string[] LevelInfo;
		int Level;
		bool IsMonsterBar;
		int Rank;
		int MaxLevelCap;
		/// <summary>
		/// Value is the bar's vertical slide offset; reaching OffScreenLocation is what lets
		/// UpdateBar load the pending character.
		/// </summary>
		LerpHandler_Float lerper;
		private float OffScreenLocation=-100;
		public SmartObject NextCharacter;
		public CharacterSelect_CharacterLevelBar(){
			hasReachedMaxLevel =false;
			thisXPBar=new GameObject();
			thisXPBar.SetAllColours(0.3f,0.86f,0.647f);
			thisXPBar.DrawRect=Game1.WhitePixelRect;
			BlockReturn=false;
			lerper=new LerpHandler_Float();
			this.DrawRect=new Microsoft.Xna.Framework.Rectangle(0,851,172,14);
			DrawOrigin=new Microsoft.Xna.Framework.Vector2(30,3);
			SetAllColours(0.2f,0.2f,0.4f);
			scale=4f;
			// LevelInfo pairs with ClrArray: the level text is drawn sky blue and the level cap
			// text goldenrod.
			LevelInfo=new string[2];
			ClrArray=new Microsoft.Xna.Framework.Graphics.Color[2];
			ClrArray[0]=Microsoft.Xna.Framework.Graphics.Color.LightSkyBlue;
			ClrArray[1]=Microsoft.Xna.Framework.Graphics.Color.Goldenrod;
			RankItem=new GameObject();
			SetRankRect();
			RankItem.SetDrawOriginToCentre();
			RankItem.vLocation=new Microsoft.Xna.Framework.Vector2(535,22);
			RankItem.scale=3.5f;
			MenuStatusBar.SetMenuStatusBarColour(this);
		}
		/// <summary>
		/// Set by CycleNewBar after the slide away starts; cleared by LerpOffScreen and
		/// ForceInstantDeactivate, which stops UpdateBar from reloading.
		/// </summary>
		bool LerpingOff_willBeLerpigOnAgain;

		Microsoft.Xna.Framework.Graphics.Color[] ClrArray;
		GameObject RankItem;

		/// <summary>
		/// Heroes at the player level cap get the MAX label; any non-hero clears it, and a
		/// MonsterIDFromPetMonster of -1 blocks the return. With ForceHero and -1, another
		/// character's bar is replaced by PlayerHero, while the hero's own bar is unblocked and
		/// slid straight back on.
		/// </summary>
		public void CycleNewBar(SmartObject Character,int MonsterIDFromPetMonster, SmartObject PlayerHero,bool ForceHero=false){
			BlockReturn=false;
			NextCharacter=Character;
			LerpOffScreen();
			LerpingOff_willBeLerpigOnAgain=true;

			NextCharacter=Character;
				if(Character is Hero){
					if(Character!=null && Character.battledata.CurrentXPLevel==GameBalancing_LevelCap.playerLevelCap){
						hasReachedMaxLevel=true;
					}else{
						hasReachedMaxLevel=false;
					}

					
				}else{
				hasReachedMaxLevel=false;
				if(MonsterIDFromPetMonster==-1){ BlockReturn=true;}

				}
			if(ForceHero && MonsterIDFromPetMonster==-1){
				if(CharacterName!=PlayerHero.CharacterName){
					NextCharacter=PlayerHero;
					BlockReturn=false;
				}else{
					BlockReturn=false;
					LerpOnScreen();
				}

			}
		}

		/// <summary>
		/// Picks a 7 by 7 icon from a row at y 843, with x stepping by 8 per rank: rank 2 gives x
		/// 16, and any rank outside 0 to 3 uses x 32.
		/// </summary>
		void SetRankRect(){
			switch(Rank){
			case 0:
				RankItem.DrawRect=new Microsoft.Xna.Framework.Rectangle(0,843,7,7);
				break;
			case 1:
				RankItem.DrawRect=new Microsoft.Xna.Framework.Rectangle(8,843,7,7);
				break;
			case 2:
				RankItem.DrawRect=new Microsoft.Xna.Framework.Rectangle(16,843,7,7);
				break;
			case 3:
				RankItem.DrawRect=new Microsoft.Xna.Framework.Rectangle(24,843,7,7);
				
				break;
			default:
				RankItem.DrawRect=new Microsoft.Xna.Framework.Rectangle(32,843,7,7);
				break;
			}
		}
		public void ForceInstantDeactivate(){

			lerper.SetLerp(true,OffScreenLocation,OffScreenLocation,3f);
			LerpingOff_willBeLerpigOnAgain=false;
		}


		public void BlockExistingBarReturn_AfterMonsterSell(){
			// Stays set until CycleNewBar resets it, so BringBackOnExistingBar and LerpOnScreen do
			// nothing meanwhile.
			BlockReturn=true;


		}

		public void BringBackOnExistingBar(){
			if(BlockReturn==false)
				lerper.SetLerp(false,0f,OffScreenLocation,3f);
		}

		public void LerpOnScreen(){
			if(BlockReturn==false)
				lerper.SetLerp(false,0,0,3f);

		}

		public void LerpOffScreen(){
			lerper.SetLerp(false,OffScreenLocation,0,3f);
			LerpingOff_willBeLerpigOnAgain=false;
		}

		private bool BlockReturn;
		public void UpdateBar(float DeltaTime){
			lerper.UpdateLerpHandler(DeltaTime);

			// Level is refreshed every frame but only copied into LevelInfo[0] when a swap
			// completes.
			if(NextCharacter!=null){ Level=NextCharacter.battledata.CurrentXPLevel;}


			// If BlockReturn is set, LerpOnScreen below does nothing and the offset stays put, so
			// this block runs again on later frames.
			if(LerpingOff_willBeLerpigOnAgain==true && lerper.Value==OffScreenLocation ){
			
				if(NextCharacter!=null && NextCharacter.battledata.CurrentXPLevel==GameBalancing_LevelCap.playerLevelCap){
					hasReachedMaxLevel=true;
				}
				LevelInfo[0]=AllGameText.CharacterLevelBar_Level+Level;
			//Lerp
				LerpOnScreen();
				CharacterName=NextCharacter.CharacterName;
				if(hasReachedMaxLevel==false){
					// Example: 30 XP into a level whose target is 120 gives 0.25. At the level cap
					// the division is skipped and the field keeps its prior value.
					PercentProgressInThisLevel=(float)NextCharacter.battledata.CurrentXPProgressInToThisLevel/(float)XPBar.GetXPTargetForNextLevel(NextCharacter.battledata.CurrentXPLevel);
				}

				if(PercentProgressInThisLevel>1){
					Console.WriteLine("Character Level Bar Exceeded Max");
					PercentProgressInThisLevel=1;}

				if(NextCharacter is Monster){
					IsMonsterBar=true;
					Rank=((Monster)NextCharacter).Rank_WorstZero_S5;
					MaxLevelCap=GameBalancing_LevelCap.GetLevelCap(Rank);
					SetRankRect();
					LevelInfo[1]=AllGameText.CharacterLevelBar_Max+MaxLevelCap;
				}else{
					IsMonsterBar=false;
				}
			}
		


		}
		bool hasReachedMaxLevel;
		bool hasReachedMaxLevelForNewBar;

		float PercentProgressInThisLevel;

		GameObject thisXPBar;

		public void DrawBar(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch,Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet){

			if(CharacterName!=null){
				//Draw (All Items)
				Draw(pointspritebatch,HUDSheet,this.vLocation+new Microsoft.Xna.Framework.Vector2(0,lerper.Value),scale,0,true);
				Microsoft.Xna.Framework.Vector2 StrMeasure=GameFont.MeasureString(CharacterName);
				// Fits the name to 200 units wide, capped at 3: a name measuring 100 gets 2, and
				// one measuring 50 would get 4 and is cut to 3.
				float Scale=200f/StrMeasure.X;
				Scale=System.Math.Min(Scale,3);
				TextFunctions.DrawTextWithDropShadow(CharacterName,Scale,
				                                     new Microsoft.Xna.Framework.Vector2(10,12+lerper.Value),
				                                     Microsoft.Xna.Framework.Graphics.Color.LightSkyBlue,1,GameFont,pointspritebatch,
				                                     Game1.ReferenceScreenRes,true,false);


				if(IsMonsterBar){
					TextFunctions.DrawConcatinatedText(LevelInfo,ClrArray,3,new Microsoft.Xna.Framework.Vector2(240f,12+lerper.Value),
					                                   1,GameFont,pointspritebatch,
					                                   Game1.ReferenceScreenRes,true,false,
												true,1f);//Level
					RankItem.Draw(pointspritebatch,HUDSheet,this.RankItem.vLocation+new Microsoft.Xna.Framework.Vector2(0,lerper.Value),RankItem.scale,0,true);
					TextFunctions.DrawTextWithDropShadow(AllGameText.CharacterLevelBar_Rank,
					                                     3,new Microsoft.Xna.Framework.Vector2(450f,12+lerper.Value),
					                                     Microsoft.Xna.Framework.Graphics.Color.Gray,1,GameFont,pointspritebatch,
					                                     Game1.ReferenceScreenRes,true,false);
				}else{
					TextFunctions.DrawTextWithDropShadow(LevelInfo[0],3,new Microsoft.Xna.Framework.Vector2(240f,12+lerper.Value),Microsoft.Xna.Framework.Graphics.Color.LightSkyBlue,1,GameFont,pointspritebatch,Game1.ReferenceScreenRes,true,false);//Level
					if(hasReachedMaxLevel){
						TextFunctions.DrawTextWithDropShadow("MAX",3,new Microsoft.Xna.Framework.Vector2(358f,12+lerper.Value),Microsoft.Xna.Framework.Graphics.Color.Goldenrod,1,GameFont,pointspritebatch,Game1.ReferenceScreenRes,true,false);
					}
				}

				// Three layers start at x 234: a black 280 by 6 backing at 80% alpha, a dark 278
				// by 2 track inset 1 across and 2 down, then a goldenrod fill of that track scaled
				// by progress, so 0.25 fills 69.5 units.
				float PixelWidth=2;
				float BarWidth=280f;
				thisXPBar.Draw(pointspritebatch, SpriteSheet,
				               new Microsoft.Xna.Framework.Vector2(234, lerper.Value +  34*Game1.ScreenRatioUpwardsMultiplier.Y),
				               new Microsoft.Xna.Framework.Vector2(BarWidth,PixelWidth*3),
				               0, true, Game1.WhitePixelRect,thisXPBar.fAlpha*0.8f,Microsoft.Xna.Framework.Graphics.Color.Black);

				thisXPBar.Draw(pointspritebatch, SpriteSheet,
				               new Microsoft.Xna.Framework.Vector2(234+(PixelWidth*0.5f), lerper.Value +  34*Game1.ScreenRatioUpwardsMultiplier.Y+PixelWidth),
				               new Microsoft.Xna.Framework.Vector2(BarWidth-PixelWidth,PixelWidth),
				               0, true, Game1.WhitePixelRect,thisXPBar.fAlpha,new Microsoft.Xna.Framework.Graphics.Color(0.2f,0.2f,0.25f));

				thisXPBar.Draw(pointspritebatch, SpriteSheet,
				               new Microsoft.Xna.Framework.Vector2(234+(PixelWidth*0.5f), lerper.Value +  34*Game1.ScreenRatioUpwardsMultiplier.Y+PixelWidth),
				               new Microsoft.Xna.Framework.Vector2((BarWidth-PixelWidth)*PercentProgressInThisLevel,PixelWidth),
				               0, true, Game1.WhitePixelRect,thisXPBar.fAlpha,Microsoft.Xna.Framework.Graphics.Color.Goldenrod);
			}
		}
	}
}
