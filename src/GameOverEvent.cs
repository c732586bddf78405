/*
 * Runs the game-over screen. SetUpGameOver hides monster health bars, starts the sad song, and
 * picks the message and tint for a poison or combat death. UpdateGameOver then waits for a tap,
 * and DrawGameOver shows a tinted overlay with the sliding message. SetUpGameOver must run first,
 * because it creates the lerp the other two use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro
{
    class GameOverEvent : GameObject
    {
        float ScreenTimer;
        bool IsComplete;
        string GameOverString;
        LerpHandler_Float lerper;

        public GameOverEvent()
        {


        }

        public void SetUpGameOver(bool frompoison,ref ContentManager MusicMngr){Monster.DrawHealthBarsForMonsters = false;
            MusicManager.playsong(SongTitle.SadTune,ref MusicMngr,true);
            IsComplete = false;
            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0, 500, 2);
            if (frompoison)
            {
                GameOverString = AllGameText.GameOver_Poisoned;
            SetAllColours(0.3f, 0, 0.3f);
            }
            else
            {
                // Only a combat defeat plays the defeat sound.
                Game1.PlaySpecificSoundEffect(SoundEffectType.Defeated);
                GameOverString = AllGameText.GameOver_Defeated;

                //DarkRed
                SetAllColours(0.71f, 0.1f, 0.1f);
            }


            ScreenTimer = 0;
            SetAlpha(false, 1, 0, 0.6f);
        }

        public bool UpdateGameOver(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool End = false;
            UpdateColours(DeltaTime);
            
            ScreenTimer += DeltaTime;

            lerper.UpdateLerpHandler(DeltaTime);

            // Taps in the first half second are ignored, and IsComplete makes the screen report
            // its end only once.
            if (ScreenTimer > 0.5f && !IsComplete)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Every active tap is consumed by overwriting it, so nothing drawn underneath
                    // reacts to the same touch.
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                        End = true; IsComplete = true;
                    }
                }
            }
            return End;
        }

      public void  DrawGameOver(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
          Vector2 vRevengeOffset = Vector2.Zero;
          // In a revenge battle the overlay grows 50 taller and the message moves 50 down.
          if(PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
          {
              vRevengeOffset = new Vector2(0, 50);
          }


            // The overlay spans the full reference width and 568 in height from the origin, using
            // the tint and alpha set up earlier.
            Draw(pointspritebatch, SpriteSheet, Vector2.Zero, 
                new Vector2(Game1.ReferenceScreenRes.X, 568)+ vRevengeOffset, 0, true, Game1.WhitePixelRect, fAlpha, GetColour());

            // The message's Y is 100 plus the lerp value, so it slides as the lerp advances.
            TextFunctions.DrawJustifiedText(GameOverString,8, new Vector2(Game1.ReferenceScreenRes.X * 0.5f,100+lerper.Value) +vRevengeOffset, Color.White, 1, GameFont, pointspritebatch, true,true);
      }
    }
}
