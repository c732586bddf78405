/*
 * Draws and hit-tests one item button in the row along the bottom of the screen. Its sprite cell
 * and displayed level come from the static RiskyTowerItems counters for its button type. The owner
 * passes one horizontal offset into both update and draw, so the whole row slides together.
 * Because ButtonLevel is a copy, SetUpLevels must be run again after any upgrade. A tap that
 * presses a button is consumed from the shared tap array, so one touch can press at most one
 * button.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro.RiskyTower
{
    class RiskyTowerItemButton : GameObject
    {
        public bool Selected;
        public RiskyTowerButtonType riskybuttontype;
        int ButtonLevel;
        RiskyToweItemButton_LevelBar levelbar;
        public RiskyTowerItemButton(int Index, int TotalButtonsToMake)
        {
            // The index is cast straight to the enum, so button order follows
            // RiskyTowerButtonType's numbering.
            riskybuttontype = (RiskyTowerButtonType)Index;
            SetUpLevels();
            levelbar = new RiskyToweItemButton_LevelBar();
            
            float Increment = 200;
            // Division binds before the + 1. With 4 buttons the slot width is 624 / 4 + 1 = 157,
            // which puts the centres at 278.5, 435.5, 592.5 and 749.5.
            float DisplayWidth = (1024-(Increment*2))/TotalButtonsToMake+1;
            vLocation = new Vector2(Increment + DisplayWidth * Index + DisplayWidth * 0.5f, 650);           
            SetDrawOriginToCentre();
            scale = 4;
        }

        /// <summary>
        /// Copies the current level for this type and picks its sprite cell. A type outside the
        /// four cases leaves both unchanged.
        /// </summary>
        public void SetUpLevels()
        {
            switch (riskybuttontype)
            {
                case RiskyTowerButtonType.Block:
                    DrawRect = new Rectangle(559, 941, 25, 27);
                    ButtonLevel = RiskyTowerItems.Block_Lvl;
                    break;
                case RiskyTowerButtonType.MissTurn:
                    DrawRect = new Rectangle(559, 913, 25, 27);
                    ButtonLevel = RiskyTowerItems.MonsterMissATurnLevel;
                    break;
                case RiskyTowerButtonType.WhiteBreeze:
                    DrawRect = new Rectangle(559, 969, 25, 27);
                    ButtonLevel = RiskyTowerItems.WhiteBreezeLevel;
                    break;
                case RiskyTowerButtonType.MassiveDamage:
                    DrawRect = new Rectangle(559, 997, 25, 27);
                    ButtonLevel = RiskyTowerItems.MassiceDamage_Lvl;
                    break;
            }
        }
        public bool UpdateTowerItemButton(Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool Pressed = false;

            // Taps are only tested once the row's offset is within 15 pixels of rest, so a button
            // can't be pressed while sliding.
            if (Math.Abs(Offset.X) < 15)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // A consumed tap is moved to -10000 below, so this X >= 0 test skips it for
                    // every later button in the same frame.
                    if (MultiTouchTapArray[i].X >= 00 && Pressed == false)
                    {
                        Pressed = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
                        if (Pressed)
                        {
                            MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                        }
                    }

                }
            }


            return Pressed;
        }
        public void DrawTowerItemButton(SpriteBatch pointsrpitebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSheet)
        {
            // Level 4 is the first level past the store's > 3 maximum check. It gets a YellowGreen
            // backing, built from the white pixel and inset by one pixel, drawn behind the icon.
            if (ButtonLevel == 4)
            {
                Draw(pointsrpitebatchtoplayer, SpriteSheet, vLocation + Offset + new Vector2(1,1), new Vector2(scale * (DrawRect.Width-1), scale * (DrawRect.Height-1) * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, 1, Color.YellowGreen, new Vector2(0.5f, 0.5f));
            }
            Draw(pointsrpitebatchtoplayer, HUDSheet, vLocation + Offset,  scale, 0, true);
            levelbar.DrawLevelBar(pointsrpitebatchtoplayer, HUDSheet, ButtonLevel, vLocation + Offset);
            if (Selected)
            {                
                // The overlay's alpha is half the shared flashing value, so the highlight pulses
                // for as long as the button is selected.
                Draw(pointsrpitebatchtoplayer, SpriteSheet, vLocation + Offset, new Vector2(scale * (DrawRect.Width), scale * (DrawRect.Height) * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f, Color.White, new Vector2(0.5f, 0.5f));
            }
        }
    }
}
