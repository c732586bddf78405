/*
 * Draws a framed horizontal bar with the white pixel: a white frame FrameWidth larger on each
 * side, a black background, then a green bonus fill and a goldenrod fill, all offset by the
 * parent's draw position. Fill lengths are taken as-is from BarBonusFullnessLength and BarFullness
 * in draw units. Nothing here derives them from ValueinBar or BarMaximumValue.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
    class GenericDrawableBar : GameObject
    {
        public float BarDrawLength;
        public float BarDrawWidth;
        public float BarMaximumValue;
        public float BarFullness;
        public float BarBonusFullnessLength;
        public float ValueinBar;
        public float FrameWidth;

        public GenericDrawableBar()
        {}

        /// <summary>
        /// Sets FrameWidth to 2 and stores the value, maximum, size and location; the fill lengths
        /// are left for the caller to set.
        /// </summary>
        public void SetUpBar(float ValueInBar, float MaxBarValue,float BardrawLength,float BardrawWidth,Vector2 Location)
        {
            FrameWidth = 2;
            ValueinBar = ValueInBar;
            BarMaximumValue = MaxBarValue;
            BarDrawLength = BardrawLength;
            BarDrawWidth = BardrawWidth;
            vLocation = Location;
        }

        public void UpdateBar(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawGenericPlacableBar(Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 DrawPositionOfParent)
        {
            // Example: length 100, width 10 and frame 2 give a 104 by 14 frame that starts 2 up
            // and 2 left of the background.
            Draw(pointspritebatch, SpriteSheet, vLocation+DrawPositionOfParent - new Vector2(FrameWidth, FrameWidth), new Vector2(BarDrawLength+FrameWidth*2, BarDrawWidth + FrameWidth * 2), 0, true, Game1.WhitePixelRect, 1, Color.White);
            Draw(pointspritebatch, SpriteSheet, vLocation + DrawPositionOfParent, new Vector2(BarDrawLength, BarDrawWidth), 0, true, Game1.WhitePixelRect, 1, Color.Black);
          // Fills start half the bar length left of vLocation and pass an extra origin of (0,
          // 0.5). Gold is drawn last, so it covers the green where they overlap.
          Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent+vLocation-new Vector2((BarDrawLength*0.5f),0), new Vector2(BarBonusFullnessLength, BarDrawWidth), 0, true, Game1.WhitePixelRect, 1, Color.Green,  new Vector2(0, 0.5f));
          Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent + vLocation - new Vector2((BarDrawLength * 0.5f), 0), new Vector2(BarFullness, BarDrawWidth), 0, true, Game1.WhitePixelRect, 1, Color.Goldenrod, new Vector2(0, 0.5f));
        }

    }
}
