/*
 * Shows a level's running coin total. SetUpGameCoins snapshots the player's coins and builds the
 * number lerp and coin icon. AddCoins animates the shown number toward the new total and fades the
 * counter in, and each update fades it out once two seconds pass without a gain. SetUpGameCoins
 * must run before update or draw, because both use objects it creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro
{
	//COIN COUTN
	class GameLoopCoinCounter : GameObject
	{
		public NumberLerp numlerper;
		int CoinsAtStart;
		int CoinsColected;
		public float DisplayTimer;
	    Coins coin;
        public float MicroTimerForLevelEnd;

		public GameLoopCoinCounter()
		{

		}
			
		public void SetUpGameCoins(Player localplayer)
		{
            PVP_GameManager.TrophyDIceEarnedRatherThanTaken = false;
          
			CoinsAtStart = localplayer.Coins;
			DisplayTimer = 0;
			CoinsColected = 0;
			numlerper = new NumberLerp();
			numlerper.SetBasicNumberAndTarget(CoinsAtStart, 0.3f);

			coin = new Coins(1000);
			coin.SetUpStaticCoin();
			coin.scale = 2.5f;
			coin.SetDrawOriginToCentre();
			coin.vLocation = new Vector2(55, 172);
			coin.bActive = true;
		}

		public void AddCoins(int Number)
		{
			// A zero gain does nothing, so it restarts neither the display timer nor the level-end
			// timer.
			if (Number != 0)
			{
				DisplayTimer = 2f;
				numlerper.AddOrRemoveValue(Number);
				CoinsColected += Number;
               
				SetAlpha(true, 0.2f, 0, 1);
                MicroTimerForLevelEnd = 1;
               
			}
		}

		public void HideOnNewDUngeonStart()
		{SetAlpha(false,0,0,0);}

		public void UpdateGameCoins(float DeltaTime,Vector2[] MultiTouchTapArray,Player localplayer)
		{
            // MicroTimerForLevelEnd counts down only while the displayed number has settled on its
            // target, so anything waiting on it also waits for the count-up.
            if (numlerper.CurrentTargetValue_DoNotDraw == numlerper.CurrentTransitioningValue)
            {
                MicroTimerForLevelEnd -= DeltaTime;
            }
            UpdateColours(DeltaTime);

			numlerper.UpdateNumberLerp(DeltaTime);

			DisplayTimer -= DeltaTime;

			if (DisplayTimer < 0)
			{
			// This guard starts the fade-out once instead of restarting it every frame.
			if (fTargetAlpha != 0)
			SetAlpha(true, 0.5f,1, 0);
			}

			coin.UpdateCoinAnimation(DeltaTime);
		}

		public void DrawGameCoins(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			if (fAlpha > 0)
			{
				
                
				coin.vLocation = new Vector2(57, 172);
				// TextLEft is used as the text's Y coordinate and textxoffset as its X.
				float TextLEft = 145;
				float textxoffset = 80;
				if (Game1.PVP_Active)
				{
					TextLEft += 80;
					coin.vLocation.Y += 80;
					coin.vLocation.X -= 20;
					textxoffset = 55;
				}
				else if (ShopInventoryStatus.NumberOfItemsActiveForCoinPosition > 0)
				{
					// With shop items showing, the counter and coin drop 65; PVP takes precedence
					// with its own shift of 80.
					TextLEft += 65;
					coin.vLocation.Y += 65;


				}
				coin.fAlpha = fAlpha;
				coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true);
				TextFunctions.DrawTextWithDropShadow(AllGameText.CoinCounter_Coins + ((int)numlerper.CurrentTransitioningValue), 3, new Vector2(textxoffset, TextLEft), Color.Goldenrod, fAlpha, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, false);
			}
		}
	}

}
