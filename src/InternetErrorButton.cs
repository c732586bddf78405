/*
 * Gathers several small helpers that share no state with each other. The first is a centred error
 * button whose text depends on the overlay mode at setup, and the second is a single pulsing
 * exclamation sprite shared by all callers. The third is a tiled border frame that snaps its size
 * to whole tiles, over a stretched gradient, and can be drawn vertically squashed. The last is a
 * first-play override that fixes monster counts and picks distinct monster IDs in level 2. Each
 * setup step must run before the matching update or draw, since those use objects created there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;    
using PrilaTro.Overworld;
using PrilaTro.SaleSystem;
namespace PrilaTro
{
    class InternetErrorButton
    {
        FramedButton ErrorBuuton;

        public InternetErrorButton(){}
        public void SetUpErrorButton(Player localplayer)
        {       
            // The MonsterPedia values are replaced on the next lines. The button actually uses a
            // frame scale of 1, and 1.3 times DiceBuilder_FramedButtons.Buttonscales for its
            // scale.
            float framesScale = MonsterPedia.ButtonSacleForConstrictor;
            float Scaleforterxt = MonsterPedia.Buttonscale;
            Scaleforterxt =  DiceBuilder_FramedButtons.Buttonscales*1.3f;
            framesScale = 1;

            Vector2 Location = new Vector2(0F, 700F);
            // Y is 90% of the reference height. The x of 0 is not used, because the button is
            // centred horizontally below.
            Location.Y = Game1.ReferenceScreenRes.Y * .9f;
            ErrorBuuton = new FramedButton(ButtonResult.GoBack, new Vector2(Game1.ReferenceScreenRes.X * .5f, Location.Y), false, 0, framesScale, true, 0, false, true, false, false, localplayer);
            ErrorBuuton.scale =Scaleforterxt;
            ErrorBuuton.DrawRect.Width = 70;
            ErrorBuuton.SetToError();
			// Text is picked from the overlay mode at setup, so it does not follow a later mode
			// change unless setup runs again.
			if (Game1.overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp)            
           {
				ErrorBuuton.SetButtonText(false, AllGameText.SaveError, string.Empty);
			}
			else
			{
				ErrorBuuton.SetButtonText(false, AllGameText.InternetErrorDefault, string.Empty);
			}	

			ErrorBuuton.GoldenFlashingText = true;
        }
        public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool TappedToButton = ErrorBuuton.UpdateButton(MultiTouchTapArray, DeltaTime);            
            return TappedToButton;
        }

        public void LerpOffScreen() { ErrorBuuton.LerpOffScreen(); }
        public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont) 
        {
            // Drawn with a zero offset, at its fixed screen position.
            ErrorBuuton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch,Vector2.Zero);
        }
    }

    class Exclaimation_Yellow
    {
        /// <summary>
        /// A single static instance shared by every caller, so all exclamation marks show the same
        /// pulse state. SetUpExclaimation_Yellow must run before it is drawn.
        /// </summary>
        static GameObject Exclaim = new GameObject();
        internal static void SetUpExclaimation_Yellow()
        {
            Exclaim.DrawRect = new Rectangle(209, 17, 2, 8);
            Exclaim.DrawtoRectangle = true;
            Exclaim.scale = 3;
            Exclaim.SetColoursToXNAColours(false, Color.Goldenrod);
            Exclaim.SetDrawOriginToCentre();
        }
        internal static void UpdateExlaim(float DeltaTime)
        {
            // Each call sets the alpha cycle again, then advances the colours by DeltaTime.
            Exclaim.AlphaCycle(.1f, .9f, .3f);
            Exclaim.UpdateColours(DeltaTime);
        }
        internal static void DrawExclaim(SpriteBatch pointspritebatch, Texture2D SpriteSheet,Vector2 DrawLocation,float scaleToDraw)
        {
            Exclaim.Draw(pointspritebatch, SpriteSheet, DrawLocation, scaleToDraw,0, true);
        }
    }

    /// <summary>
    /// Border panel built from 16-pixel tiles drawn at scale 2, so each tile covers 32 units. The
    /// tiles sit over a one-pixel-wide gradient strip stretched to fill the frame.
    /// </summary>
    class FF_Frame : GameObject
    {
        GameObject FFGradient;
        Rectangle TopLeftCorner;
        Rectangle TopRightCorner;
        Rectangle TopBar;
        Rectangle BottomBar;
        Rectangle LeftBar;
        Rectangle RightBar;
        Rectangle BottomLeftCorner;
        Rectangle BottomRightCorner;
        Vector2 TargetLocation;
        public Vector2 WidthAndHeight;
        /// <summary>
        /// Static, so every construction overwrites the padding shared by all frames; it is only
        /// read in the constructor.
        /// </summary>
        static Vector2 Pad;
        /// <summary>
        /// Guards the one-time 15% height increase applied on the first draw.
        /// </summary>
        bool isScaledOnce = false;


        public FF_Frame(Vector2 TopLeft,Vector2 WidthandHeight,float TextScale)
        {           
            
            // Padding is 5 per side times TextScale. For TextScale 2, a top-left of (100, 100) and
            // a size of (200, 50) become (90, 90) and (220, 70).
            Pad = new Vector2(5f, 5f) * TextScale;
            TopLeft = TopLeft - Pad;

            FFGradient = new GameObject();
            FFGradient.DrawRect = new Rectangle(1022, 768, 1, 256);
            FFGradient.DrawtoRectangle = true;
            this.vLocation = TopLeft;
            WidthandHeight  = WidthandHeight + Pad * 2;
            scale = 2;
            WidthAndHeight = WidthandHeight;
            TopLeftCorner = new Rectangle(272, 944, 16, 16);
            TopRightCorner = new Rectangle(304, 944, 16, 16);
            BottomLeftCorner = new Rectangle(272, 960, 16, 16);
            BottomRightCorner = new Rectangle(304, 960, 16, 16);
            TopBar = new Rectangle(288, 944, 16, 16);
            BottomBar = new Rectangle(288, 960, 16, 16);
            LeftBar = new Rectangle(272, 954, 16, 16);
            RightBar = new Rectangle(304, 954, 16, 16);
            // Runs after scale is set to 2, since the rounding uses the 32-unit tile size.
            SetScaleForBG();
        
        }

        public void SetForSpeech()
        {
            // The gradient strips are 1 by 256 pixels. Speech and the tinted variants use the
            // strip at y 512; the standard colour uses the strip at y 768.
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
        }
        public void SetForShopKeeperInfo()
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            FFGradient.SetAllColours(.4F, .8F, 1f);
        }
        public void SetForMasseuese()
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            FFGradient.SetAllColours(.5F, 1F, 0.5f);
        }
        public void SetForQuest(float TimeToFade = 0)
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            if (TimeToFade == 0)
            {
                FFGradient.SetAllColours(.7f, .4F, .1f);
            }
            else
            {
                // A nonzero TimeToFade is passed to SetColours with the same quest colour, instead
                // of setting the colour at once.
                FFGradient.SetColours(true, TimeToFade,.7f, .4F, .1f, .7F, .4F, .1f);
            }
        }
        public void SetForError()
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            FFGradient.SetAllColours(1f, .2F, 0.2f);
        }
        public void SetForStandardColour()
        {
            FFGradient.DrawRect = new Rectangle(1022, 768, 1, 256);
            FFGradient.SetAllColours(1f, 1f, 1f);
        }

        /// <summary>
        /// Rounds width and height up to whole 32-unit tiles, then moves the location back by half
        /// the added amount to stay centred. Width 220 has remainder 28, so it becomes six tiles
        /// plus one, 224, and x moves 2 left. Height 70 has remainder 6, so it becomes 96 and y
        /// moves 13 up. Sizes that are already a tile multiple are left unchanged.
        /// </summary>
        void SetScaleForBG()
        {
            float padding = WidthAndHeight.X % (TopLeftCorner.Width * scale);
            if (padding != 0)
            {
                int numTiles = (int)((WidthAndHeight.X) / (TopLeftCorner.Width * scale));
                WidthAndHeight.X = (numTiles + 1) * TopLeftCorner.Width * scale;
                vLocation.X -= (TopLeftCorner.Width * scale - padding) * .5f;
            }
            float paddingY = WidthAndHeight.Y % (TopLeftCorner.Height * scale);
            if (paddingY != 0)
            {
                int numTiles = (int)((WidthAndHeight.Y) / (TopLeftCorner.Height * scale));
                WidthAndHeight.Y = (numTiles + 1) * TopLeftCorner.Height * scale;
                vLocation.Y -= (TopLeftCorner.Height * scale - paddingY) * .5f;
            }
        }

        public void DrawFF_Frame(SpriteBatch pointspritebatch, Texture2D HUDSheet,float VerticalScale,Vector2 Offset)
        {
            // The first draw raises the height by 15%, after the tile rounding. A height of 96
            // becomes 110.4, so the last row no longer falls on a tile boundary.
            if (!isScaledOnce) { isScaledOnce = true; this.WidthAndHeight.Y *= 1.15F; }
            // The gradient is inset by 2 * scale on the left and top. Its y scale divides by 256
            // because the source strip is 256 pixels tall, so height 110.4 at VerticalScale 1
            // gives (110.4 - 8) / 256 = 0.4.
            FFGradient.Draw(pointspritebatch, HUDSheet, Offset + vLocation + new Vector2(2f, 2f) * scale, new Vector2(WidthAndHeight.X - 2f * scale, VerticalScale * ((WidthAndHeight.Y) - 4f * scale) / 256), 0, true, FFGradient.DrawRect, fAlpha, FFGradient.GetColour());
            float PosX = 0;
            float PosY = 0;
            int column = 0;
            int row = 0;
            
            // Height scale for the top and bottom rows. It is 1 when the visible height exceeds
            // one 32-unit tile; otherwise it is that height as a fraction of a tile, so
            // VerticalScale 0.2 with height 110.4 gives 22.08 / 32 = 0.69. It stays 0 when
            // VerticalScale is 0, and the row loop then does not run.
            float ScaleToUse = 0;
            if (VerticalScale != 0)
            {
                ScaleToUse = VerticalScale* WidthAndHeight.Y;
                if (ScaleToUse > (TopLeftCorner.Height * scale))
                {
                    ScaleToUse = 1;
                }
                else
                {
                    ScaleToUse = ScaleToUse / (( (TopLeftCorner.Height) * scale));
                }
            }

            // Rows advance by a tile height times VerticalScale and columns by a full tile.
            // Squashing therefore shrinks the rows without changing how many there are.
            while (PosY < WidthAndHeight.Y*VerticalScale)
            {
                column = 0;
                PosX = 0;
                while (PosX < WidthAndHeight.X)
                {
                    bool ShouldBeEmpty = false;
                    
                    Rectangle Recttouse = LeftBar;
                    bool IsBottomBar=false;
                    bool IsBottom=false;
                    // IsBottom is also set for the top row, so top and bottom pieces use
                    // ScaleToUse while middle edge pieces use scale * VerticalScale.
                    if (PosY == 0) //--------------------------------------TOP CORNER OR SIDE BAR
                    {
                        IsBottom=true;
                        // The rightmost column is the one whose tile reaches or passes the width,
                        // so right-hand pieces are placed by position rather than by column count.
                        if (PosX + TopLeftCorner.Width * scale >= WidthAndHeight.X)
                        {
                            Recttouse = TopRightCorner;
                        }
                        else if (PosX > 0)
                        {
                            Recttouse = TopBar;
                        }
                        else
                        {
                            Recttouse = TopLeftCorner;
                        }
                    }
                    else if (PosY + TopLeftCorner.Height * scale*VerticalScale >= WidthAndHeight.Y*VerticalScale)//-----------------------BOTTOM CORNER OR SIDE BAR
                    {
                        // This is the last row, the one whose next step reaches the frame's scaled
                        // bottom.
                        IsBottomBar=true;
                        IsBottom=true;
                        if (PosX + TopLeftCorner.Width * scale >= WidthAndHeight.X)
                        {
                            Recttouse = BottomRightCorner;
                        }
                        else if (PosX > 0)
                        {
                            Recttouse = BottomBar;
                        }
                        else
                        {
                            Recttouse = BottomLeftCorner;
                        }
                        
                    }
                    else if (PosX == 0)
                    {
                        Recttouse = LeftBar;
                    }                    
                    else if (PosX + TopLeftCorner.Width * scale >= WidthAndHeight.X)
                    {
                        Recttouse = RightBar;
                    }
                    else//------------------------Center Bar
                    {
                        // Interior tiles are skipped so the gradient shows through.
                        ShouldBeEmpty = true;
                    }
                    if (ShouldBeEmpty == false)
                    {
                            float yscale = scale * VerticalScale;
                            if (IsBottom)
                            {
                                yscale = ScaleToUse * scale;
                            }
                        if (!IsBottomBar)
                        {
                            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (column * TopLeftCorner.Width * scale), vLocation.Y + PosY), new Vector2(scale, yscale), 0, true, Recttouse, fAlpha, GetColour());
                        }
                        else//---------------BOTTOM BAR
                        {
                            // Bottom pieces use a y origin of 16 and are placed at the frame's
                            // scaled bottom edge rather than at PosY. The border therefore ends
                            // flush with the bottom even when the height is not a whole number of
                            // rows.
                            Vector2 DrawOrigin = new Vector2(this.DrawOrigin.X, 16);
                            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (column * TopLeftCorner.Width * scale), vLocation.Y + VerticalScale * WidthAndHeight.Y), new Vector2(scale, yscale), 0, true, Recttouse, fAlpha, GetColour(), DrawOrigin);
                        }
                    }
                    PosX += (TopLeftCorner.Width*scale);
                    column++;

                }
                row++;
                PosY += TopLeftCorner.Height*scale*VerticalScale;
            }
        }

    }

    /// <summary>
    /// Forces the monsters met in level 2 on the first pass through area 0, that is, when exactly
    /// one level is completed and two are unlocked.
    /// </summary>
    class FTUE_MonsterSpawnOverride
    {

        internal static int monstercounter;
        internal static bool OverrideMonsterSpawms=false;
        internal static void SetUpMonserSPawnOverried_CallAtSetUpGame()
        {
            monstercounter = 0;
        }
        /// <summary>
        /// Returns -1 when the override does not apply; otherwise the number of monsters (1, or 2
        /// in room 3) when GetNumberOfMonstersNotID is set, else a monster ID.
        /// </summary>
        internal static int CheckMonterOverridesForMonsterType(bool GetNumberOfMonstersNotID)
        {
            int a = -1;
            if (Game1.ActiveLevel == 2 && Player.CompletedLevelsPerArea[0] == 1 && Player.UnlockedLevelsPerArea[0] == 2)
            {
                if (GetNumberOfMonstersNotID)
                {
                    a = 1;                
                    if (Game1.CurrentRoom == 3)
                    {
                        a = 2;
                    }
                }
                else
                {
                    // Room 1 resets the record of picks, so a room 1 call must create the array
                    // before later rooms ask for an ID.
                    if (Game1.CurrentRoom == 1)
                    {
                        MutiChoiceBooleans = new bool[4] { false, false, false, false };
                    }
                    a = GetCourtyardMonsterID();
                }
            }
            return a;
        }
        /// <summary>
        /// One flag per candidate index from 0 to 3, set once that index has been picked.
        /// </summary>
        internal static bool[] MutiChoiceBooleans;
        /// <summary>
        /// Picks a random unused index from 0 to 3 and marks it, then maps 0, 1, 2 and 3 to IDs 6,
        /// 2, 3 and 4. For example, with 1 and 3 already used, drawing 2 returns 3.
        /// </summary>
        static int GetCourtyardMonsterID()
        {
            int Monster = -1;
            bool IdNoShowing = false;
            int numcycles = 0;
            while (!IdNoShowing)
            {
                int a = Game1.Rnd.Next(0, 4);
                if (MutiChoiceBooleans[a] == false)
                {
                    IdNoShowing = true;
                    MutiChoiceBooleans[a] = true;
                    Monster = a;
                }
                numcycles++;
                // After 31 draws without a free index, as happens once all four are used, it falls
                // back to index 1, giving ID 2. The fallback also overrides a free index found on
                // that last draw.
                if (numcycles > 30)
                {
                    IdNoShowing = true;
                    a = 1;
                    Monster = a;
                }
            }
            if (Monster == 0)
            {
                Monster = 6;
            }
            else if (Monster == 1)
            {
                Monster = 2;
            }
            else if (Monster == 2)
            {
                Monster = 3;
            }
            else if (Monster == 3)
            {
                Monster = 4;
            }
            return Monster;
        }
    }
}
