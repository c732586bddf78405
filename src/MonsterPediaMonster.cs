/*
 * Represents one cell of the monster grid. A cell is placed at its grid coordinates times 80 units
 * and set up from MonsterData by ID. It is styled from the player's MonstersSeenOrCaptured value,
 * and each update tests it against the frame's taps. It draws as a small icon with an optional
 * held count and, when selected, as a large preview with name or question mark. Scale and origin
 * values are static and shared by all cells, and each constructor recomputes them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro
{
    class MonsterPediaMonster : GameObject
    {

        public int MonsterArrayID;

        GameObject CustomColourOverLay;
        bool DrawSecondary;

        public Vector2 GridLocation;


        static float QuestionMarkScale;
        static Vector2 QuestionMarkOrigin;

        /// <summary>
        /// Set for a status of -2; the selected preview then shows a question mark instead of name
        /// and sprite.
        /// </summary>
        bool NeverSeen;
        /// <summary>
        /// Set when the ID falls outside MonsterData, which suppresses all drawing for the cell.
        /// </summary>
        bool BeyondArray;

        public bool Selected;

        /// <summary>
        /// Alpha applied to the large preview, shared by every cell.
        /// </summary>
        internal static float ReselectAlpha;

        bool SeenOnly;
        /// <summary>
        /// Copies held, taken from MonstersSeenOrCaptured when it is 1 or more; otherwise 0.
        /// </summary>
        int NumberHeld;

        public MonsterPediaMonster(Vector2 _GridLocation)
        {

            float maxMonsterWidth = 60;
            // MonsterMaxSize is static, so each new cell replaces the value for all cells,
            // including the initial 70.
            MonsterMaxSize = maxMonsterWidth * Game1.ScreenRationReductionMultiplier.Y;

            GridLocation = _GridLocation;

            // Fits the 27×27 question mark into the max size; with a max of 60 the scale is 60/27,
            // about 2.22.
            QuestionMarkScale = Math.Min(MonsterMaxSize / QuestionMarkRectangle.Width, MonsterMaxSize / QuestionMarkRectangle.Height);
            
            // Half of 27×27, so the question mark rotates and scales about its centre (13.5,
            // 13.5).
            QuestionMarkOrigin = new Vector2(QuestionMarkRectangle.Width, QuestionMarkRectangle.Height);
            QuestionMarkOrigin *= .5f;

            Selected = false;

            float xDistance = 80;
            float yDistance = 80;

            // Cells sit 80 units apart; grid location (2, 1) gives (160, 80) relative to the grid
            // origin.
            vLocation = new Vector2(GridLocation.X * xDistance, GridLocation.Y * yDistance);

        }

        internal static float MonsterMaxSize = 70;
        internal static Rectangle QuestionMarkRectangle = new Rectangle(181, 102, 27, 27);
        public void SetUpMonsterPediaMonster(Player localpplayer)
        {
            SetUpMonsterPediaMonster(localpplayer, MonsterArrayID);
        }

        public void SetUpMonsterPediaMonster(Player localplayer, int MonsterID)
        {
            MonsterArrayID = MonsterID;
            // An out-of-range ID leaves DrawRect as it was and marks the cell so nothing is drawn.
            if ((MonsterID > -1) && (MonsterID < MonsterData.monstersdataobjects.Length))
            {
                BeyondArray = false;
                DrawRect = MonsterData.monstersdataobjects[MonsterID].DrawRectangle;
                SetMonsterStatusColour(localplayer);
            }
            else {
                BeyondArray = true;
            }
            SetDrawOriginToCentre();
            scale = 2;
            // Fits the sprite so its larger side equals MonsterMaxSize; for a 40×20 rect and max
            // 60, min(1.5, 3) gives 1.5.
            scale = Math.Min(MonsterMaxSize / DrawRect.Width, MonsterMaxSize / DrawRect.Height);
        }

        public bool UpdateMonsterPediaMonster(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool PressedMonster = false;
            // Only the first hit counts. The consumed tap is moved to (-10000, -10000) so later
            // cells, which ignore taps with X ≤ 0, cannot also take it.
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if ((MultiTouchTapArray[i].X > 0) && (PressedMonster == false))
                {
                    // The hit box is 30 units wider and taller than the largest sprite size,
                    // making small icons easier to tap.
                    PressedMonster = MathStuff.CheckPointCollision(true, vLocation + Offset, 1, MonsterMaxSize + 30, MonsterMaxSize + 30, MultiTouchTapArray[i]);
                    if (PressedMonster)
                    {
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                    }
                }
            }

            return PressedMonster;
        }

        
        /// <summary>
        /// Status values are read as: 0 or more is captured with that many held, -1 is seen only,
        /// and -2 is never seen. Any other value resets the flags but leaves colour and alpha
        /// unchanged.
        /// </summary>
        public void SetMonsterStatusColour(Player localplayer)
        {
            NeverSeen = false;
            SeenOnly = false;
            NumberHeld = 0;


            if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] >= 0)
            {
                SetAllColours(1,1,1);
                SetAlpha(false, 0, 1, 1);
                DrawSecondary = false;


                if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] >= 1)
                {
                    NumberHeld = localplayer.MonstersSeenOrCaptured[MonsterArrayID];
                }
            }
            else if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] == -1)
            {
                SeenOnly = true;
                SetAllColours(.8f, .8f, .8f);
                SetAlpha(false, 0, .5f, .5f);
                DrawSecondary = false;

            }

            else if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] == -2)
            {
                SetAllColours(0, 0, 0);
                SetAlpha(false, 0, .8F, .8f);
                SetAlpha(false, 0, .5f, .5f);
                DrawSecondary = false;
                NeverSeen = true;

            }
          
        }

        public void DrawMonsterPediaMonster(SpriteBatch pointspritebatch, Vector2 GridOriginTopLeft, Texture2D SpriteSheet, SpriteFont GameFont, bool MonsterFusionSCreen, bool SkipSmallVersion)
        {
            if (BeyondArray == false)
            {
                if (SkipSmallVersion == false)
                {
                    if (NumberHeld > 0)
                    {
                        // A black square at 0.4 alpha, made from the white pixel, backs cells with
                        // copies held.
                        Draw(pointspritebatch, SpriteSheet, vLocation + GridOriginTopLeft, MonsterMaxSize + 5, 0, true, Game1.WhitePixelRect, .4f, Color.Black, new Vector2(.5f, .5f));
                    }

                    Draw(pointspritebatch, SpriteSheet, vLocation + GridOriginTopLeft, scale, 0, true);
                    if (Selected)
                    {
                        // The selection glow uses the sheet region just left of the sprite, same
                        // size, one pixel gap, with the pulsing alpha from MonsterPedia.
                        Draw(pointspritebatch, SpriteSheet, vLocation + GridOriginTopLeft, scale, 0, true, new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), MonsterPedia.WhiteAlphaForSelectedMonster.fAlpha, Color.White);
                    }

                    if (NumberHeld > 0)
                    {
                        TextFunctions.DrawTextWithDropShadow("" + NumberHeld, 2, vLocation + GridOriginTopLeft + new Vector2(25, 29), Color.Goldenrod, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
                    }
                }

                // The large preview is drawn even when SkipSmallVersion hides the grid icon.
                if (Selected)
                {
                    {
                        //extra empty monster doesnt have this

                        if (DrawRect.Width != 0)
                        {


                            // The preview sits at 76.5% of the reference width; the fusion screen
                            // moves it down to Y 400 and draws it smaller.
                            Vector2 MonsterLocation = new Vector2(Game1.ReferenceScreenRes.X * .765f, 130);
                            float scalemulti = 3;
                            float JustifiedTextOffset = -120;

                            if (MonsterFusionSCreen)
                            {
                                MonsterLocation.Y = 400;
                                scalemulti = 2;
                                JustifiedTextOffset = -90;
                                
                            }


                            if (NeverSeen)
                            {
                                Draw(pointspritebatch, SpriteSheet, MonsterLocation + GridOriginTopLeft , QuestionMarkScale * scalemulti, 0, true, QuestionMarkRectangle, .8f * ReselectAlpha, Color.Gray, QuestionMarkOrigin);
            
                            }
                            else {

                                TextFunctions.DrawJustifiedText(MonsterData.monstersdataobjects[MonsterArrayID].Name, 3, MonsterLocation + GridOriginTopLeft + new Vector2(0, JustifiedTextOffset), Color.White, ReselectAlpha, GameFont, pointspritebatch, true, true);

                                // The negative X scale mirrors the sprite horizontally, and Y is
                                // stretched by the screen ratio multiplier.
                                Draw(pointspritebatch, SpriteSheet, MonsterLocation + GridOriginTopLeft , new Vector2(scale * scalemulti * -1, scale * scalemulti * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, DrawRect, ReselectAlpha, Color.White);
                            }
                        }
                    }
                }
            }
        }

        
    }
}
