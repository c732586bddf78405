/*
 * Tiles one sprite-sheet image across the reference screen and scrolls it at a random fixed
 * velocity. The constructor picks the velocity, and SetColourMode picks alpha and colour settings
 * for each menu state. UpdateScrollingBackGround moves the origin and wraps it back to within one
 * tile above and left of zero. DrawScrollingBackGround then fills the screen with tiles starting
 * from that origin.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    //------------------------------------------------------------
    //---- ScrollingBackground     
    //------------------------------------------------------------

    class ScrollingBackground : GameObject
    {
        internal static Rectangle ScrollingBackGroundDiceRectangle = new Rectangle(751 + 1, 155 + 1, 110 + 2, 96);

        /// <summary>
        /// Units per second; UpdateScrollingBackGround multiplies it by DeltaTime.
        /// </summary>
        public Vector2 DirectionandSpeed;

        public ScrollingBackground(Random Rnd)
        {
            DrawtoRectangle = true;
            DrawRect = ScrollingBackGroundDiceRectangle;
            vLocation = new Vector2(0, 0);
            scale = 3F;
            SetAlpha(false, 0, .4f, 0.6f);

            int Speed = 20; //ensures appropiate speed in all directions, eliminates stangeness of slow moving in one direction.
            bool Complete = false;

            // Rnd.Next(-20, 20) gives -20 to 19 on each axis; the pair is rerolled until one axis
            // exceeds 5 in size, so (3, -2) is rejected and (3, 12) kept.
            while (!Complete)
            {
                DirectionandSpeed = new Vector2(Rnd.Next(-Speed, Speed), Rnd.Next(-Speed, Speed));
                if (Math.Abs(DirectionandSpeed.X) > 5 || Math.Abs(DirectionandSpeed.Y) > 5)
                    Complete = true;
            }
        }


        //set different colours update alphas and mode.

        public void SetColourMode(MenuState menustate)
        {
            if (menustate == MenuState.Heroes)
            {
                SetAlpha(true, 0.5f, 0f, 0.3f);
                SetColours(true, 0.5f, 1f, 1f, 1f, .5f, .5f, .5f);
            }
            if (menustate == MenuState.ColourSett_ForResults)
            {
                SetAlpha(true, 0.5f, .8f, .8f);
                SetAllColours(.5f, .5f, .5f);
            }
            else if (menustate == MenuState.HuntingGrounds)
            {
                SetAlpha(true, 0, 0f, 1f);
                SetColours(true, 0, 1f, 1f, 1f, .3f, 0, 0);
            }
            else if (menustate == MenuState.Monsters)
            {
                SetAlpha(true, .5f, 0f, .4f);
                SetColours(true, .5f, 1f, 1f, 1f, .5f, .5f, .5f);
            }
            else if (menustate == MenuState.MENUHOME)
            {
                SetAlpha(false, 0, 0.4f, .21f);
                SetColours(true, .5f, 1f, 1f, 1f, 1f, 1f, 1f);
            }
        }

        public void UpdateScrollingBackGround(float DeltaTime)
        {

            vLocation.X += (DirectionandSpeed.X * DeltaTime);
            vLocation.Y += (DirectionandSpeed.Y * DeltaTime);

            UpdateColours(DeltaTime);

            // Keeps X between minus one tile width and zero. With the 112-wide rectangle at scale
            // 3 a tile is 336, so -340 becomes -4. Only one tile is corrected per call, which
            // holds while a frame moves less than a tile.
            if (vLocation.X < -DrawRect.Width * scale)
                vLocation.X += DrawRect.Width * scale;
            else if (vLocation.X > 0)
                vLocation.X -= DrawRect.Width * scale;

            // Y wraps the same way using the tile height times the screen ratio multiplier, the
            // same vertical step DrawScrollingBackGround uses, so the jump lands on an identical
            // tile position.
            if (vLocation.Y < -DrawRect.Height * scale * Game1.ScreenRatioUpwardsMultiplier.Y)
                vLocation.Y += DrawRect.Height * scale * Game1.ScreenRatioUpwardsMultiplier.Y;
            else if (vLocation.Y > 0)
                vLocation.Y -= DrawRect.Height * scale * Game1.ScreenRatioUpwardsMultiplier.Y;
        }

        public void DrawScrollingBackGround(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            DrawScrollingBackGround(pointspritebatch, SpriteSheet, false, 0, Color.White);
        }

        public void DrawScrollingBackGround(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool OverrideAlpha, float AlphaValue, Color OverrideColor)
        {
            float StartPosX = vLocation.X;
            float StartPosY = vLocation.Y;

            // The origin is at most one tile left of and above zero, so stepping right and down
            // from it until past the reference size covers the whole screen.
            while (StartPosY < Game1.ReferenceScreenRes.Y)
            {
                StartPosX = vLocation.X;
                while (StartPosX < Game1.ReferenceScreenRes.X)
                {
                    if (!OverrideAlpha)
                        Draw(pointspritebatch, SpriteSheet, new Vector2(StartPosX, StartPosY), scale, 0, true);
                    else
                        Draw(pointspritebatch, SpriteSheet, new Vector2(StartPosX, StartPosY), scale, 0, true, DrawRect, AlphaValue, OverrideColor);

                    StartPosX += DrawRect.Width * scale;
                }
                StartPosY += DrawRect.Height * scale * Game1.ScreenRatioUpwardsMultiplier.Y;
            }
        }


    }
}
