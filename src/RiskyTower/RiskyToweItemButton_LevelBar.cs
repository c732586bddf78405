/*
 * Draws a small level bar under a tower item button, choosing one of five 15×3 sprite strips for
 * levels 0 to 4. The level and location are passed in on every draw, so the object keeps no level
 * state of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyTower
{
    class RiskyToweItemButton_LevelBar : GameObject
    {
        internal static Rectangle RectZero = new Rectangle(585,1004,15,3);
        internal static Rectangle RectOne = new Rectangle(585,1008,15,3);
        internal static Rectangle RectTwo = new Rectangle(585,1012,15,3);
        internal static Rectangle RectThree = new Rectangle(585,1016,15,3);
        internal static Rectangle RectFour = new Rectangle(585,1020,15,3);

        public RiskyToweItemButton_LevelBar()
        {

            scale = 4;
            // This origin centres the bar on the 15-pixel strip, and Y -8 places it 8 source
            // pixels below the location, which is 32 on screen at scale 4.
            DrawOrigin = new Vector2(15*0.5f,-8);
        }

        public void SetLevel()
        {
            
        }

        public void UpdateRiskyTower_LevelBar()
        {

        }

        public void DrawLevelBar(SpriteBatch pointspritebatch, Texture2D HUDSheet, int Level, Vector2 Location)
        {
            Rectangle CurrentRect = RectZero;

            // Any level other than 1 to 4, including negative values and values above 4, keeps
            // RectZero.
            switch (Level)
            {
                case 1:
{CurrentRect = RectOne; break;
                }
               case 2:
                    {
                        CurrentRect = RectTwo; break;
                    }
                case 3:
                    {
                        CurrentRect = RectThree; break;
                    }
                case 4:
                    {
                        CurrentRect = RectFour; break;
                    }
            }

            Draw(pointspritebatch, HUDSheet, Location, scale, 0, true, CurrentRect, 1, Color.White);
        }
    }




}
