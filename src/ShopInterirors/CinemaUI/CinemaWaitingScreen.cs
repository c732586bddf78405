using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace PrilaTro.ShopInterirors.CinemaUI
{
    class CinemaWaitingScreen
    {

        /// <summary>
        /// Static, so it is shared by every instance and read by CinemaInfoManager without a
        /// reference.
        /// </summary>
        internal static bool WaitingForMoviePlayer = false;     // this wait 0.2 to check if we can use movie player

        float Timer = 0;             // our timer
        int StringID = 0;               // The number of '.' we are on
        public CinemaWaitingScreen()
        {
            WaitingForMoviePlayer = true;        // we second pass and wait for the movie player
        }

        public void UpdateCinemaWaitingScreen(float DeltaTime)
        {
            Timer += DeltaTime;         // update timer
            // Subtracting 0.2 instead of zeroing keeps leftover time, so the dots keep a steady
            // pace when frames are uneven.
            if (Timer > 0.2f)               // after 0.2f seconds
            {
                Timer -= 0.2f;                        // to add more dots
                StringID++;             // add one to string id
                // StringID cycles 0 to 3, giving zero to three dots, then wraps.
                if (StringID > 3)       // 0,1,2,3
                {
                    StringID = 0;
                }
            }
        }

        public void DrawCinemaWaitingScreen(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch)
        {
            float WaitingTextScale = 4.5f;
            Vector2 WaitingTextLocation = new Vector2(100, 100);
            String StringForLable = "Please wait while we check the cinema";

            switch (StringID)
            {
                case 0:
                    break;
                case 1:
                    StringForLable += ".";
                    break;
                case 2:
                    StringForLable += "..";
                    break;
                case 3:
                    StringForLable += "...";
                    break;
            }

            TextFunctions.DrawTextWithDropShadow(StringForLable, WaitingTextScale, WaitingTextLocation,
                Color.White, 0.5f + (CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f),
                GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
        }
    }
}
