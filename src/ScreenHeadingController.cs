/*
 * Sequences screen headings so the old plate slides off before the new one slides in. A
 * Lerp_OffsetManager holds the plate's position. CycleNewScreenHeading stores the wanted mode and
 * starts a slide past the right edge. UpdateScreenHeader advances that slide each frame and, once
 * it is almost done, calls BringOnNewScreenHeading, which builds the new ScreenHeader and sets its
 * entry slide. DrawScreenHeader draws the current header at the sliding position, while
 * ForceNewScreenHeading and ForceOffScreen skip the slide-out step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class ScreenHeadingController
    {
        /// <summary>
        /// True only while an exit slide is running whose end should trigger the next heading's
        /// entry.
        /// </summary>
        bool LerpingOffScreen;
        Lerp_OffsetManager Lerper;
        Vector2 OffScreenPosition;
        ScreenHeadingMode NextHeading;
        /// <summary>
        /// Null until the first BringOnNewScreenHeading, so nothing is drawn before then.
        /// </summary>
        ScreenHeader screenheader;
        public ScreenHeadingController()
        {
            Lerper = new Lerp_OffsetManager();
            LerpingOffScreen = false;
        }
        public void CycleNewScreenHeading(ScreenHeadingMode screenmode)
        {
   
            NextHeading = screenmode;
            LerpOffSceeen();

            // The character level bar also slides off screen, except when moving to hero, monster
            // or dice selection, where it stays.
            if (NextHeading != ScreenHeadingMode.SelectAMonster && NextHeading != ScreenHeadingMode.SelectAHero
                && NextHeading != ScreenHeadingMode.SelectDice)
            {
                CharacterSelect.characterlevelbar.LerpOffScreen();
            }
        }
        public void LerpOffSceeen(bool LerpOffSCreenForever=false)
        {
            // Slides from the current offset to 400 units past the right edge of the reference
            // width, keeping the current Y.
            Lerper.SetUpCustomLerp(new Vector2(Lerper.Offset.X, Lerper.Offset.Y), new Vector2(Game1.ReferenceScreenRes.X + 400, Lerper.Offset.Y));
            Lerper.SetLerpSpeed(4);
            LerpingOffScreen = true;

            // With LerpOffSCreenForever the flag is cleared at once. UpdateScreenHeader then never
            // brings a new heading on, so the plate stays off screen.
            if (LerpOffSCreenForever)
            {
                LerpingOffScreen = false;
            }
        }
        public void ForceNewScreenHeading(ScreenHeadingMode heading)
        {
            NextHeading = heading;
            BringOnNewScreenHeading();
        }
        public void ForceOffScreen()
        {
            // Start and end are the same off-screen point, so the plate jumps there with no
            // visible slide, and no new heading follows.
            Lerper.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X+400, Lerper.Offset.Y), new Vector2(Game1.ReferenceScreenRes.X + 400, Lerper.Offset.Y));
            LerpingOffScreen = false;
        }
        public void BringOnNewScreenHeading()
        {
            LerpingOffScreen = false;
            float topisnineforall=100;


            // Default entry for modes not handled below: from 400 past the right edge to 300
            // inside it, at Y 100. For a reference width of 1280, that is x 1680 to 980.
            Lerper.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 400, topisnineforall), new Vector2(Game1.ReferenceScreenRes.X-300, topisnineforall));

            if (NextHeading == ScreenHeadingMode.Train_EnterBattle ||
                NextHeading == ScreenHeadingMode.Train_PurchaseItems)
            {
                screenheader = new ScreenHeader(NextHeading);
                // Train headings sit at the dungeon floor height plus 8 scaled pixels and slide in
                // from the left, from x -400 to -80.
                topisnineforall = ScrollingDungeonController.DungeonFloorHeight + (8*Game1.PixelScale*ScrollingDungeonController.ScrollingDungeonScale);
                Lerper.SetUpCustomLerp(new Vector2(-400, topisnineforall), new Vector2(-80, topisnineforall));
                Lerper.SetLerpSpeed(2);
            }
            else if (NextHeading == ScreenHeadingMode.BuyCaptureDice)
            {
                // BuyCaptureDice is matched here, before the general list below, so it ends 500
                // inside the right edge rather than 400.
                screenheader = new ScreenHeader(NextHeading);
                topisnineforall = 8;
                Lerper.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X+400, topisnineforall), new Vector2(Game1.ReferenceScreenRes.X-500, topisnineforall));
                Lerper.SetLerpSpeed(2);
            }
            else if (NextHeading == ScreenHeadingMode.FuseMonsters)
            {
                screenheader = new ScreenHeader(NextHeading);
                topisnineforall = 8;
                Lerper.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 400, topisnineforall), new Vector2(Game1.ReferenceScreenRes.X - 400, topisnineforall));
                Lerper.SetLerpSpeed(2);
            }
            else if (NextHeading == ScreenHeadingMode.SelectAHero ||
                NextHeading == ScreenHeadingMode.SelectAMonster ||
                NextHeading == ScreenHeadingMode.FreeMonsters ||
                NextHeading == ScreenHeadingMode.BuyCaptureDice ||
                NextHeading == ScreenHeadingMode.SelectDice ||
                NextHeading==ScreenHeadingMode.SelectItems||
                NextHeading==ScreenHeadingMode.CloudSave||
                NextHeading==ScreenHeadingMode.Manual||
                NextHeading==ScreenHeadingMode.DiceOPedia)
            {
                screenheader = new ScreenHeader(NextHeading);
                topisnineforall = 8;
                Lerper.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 400, topisnineforall), new Vector2(Game1.ReferenceScreenRes.X - 400, topisnineforall));
                Lerper.SetLerpSpeed(2);
            }
            else if (NextHeading == ScreenHeadingMode.LevelSelect)
            {
                // Level select keeps Y 100 but ends 540 inside the right edge.
                Lerper.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 400, topisnineforall), new Vector2(Game1.ReferenceScreenRes.X-540, topisnineforall));
                screenheader = new ScreenHeader(NextHeading);
                Lerper.SetLerpSpeed(2);

            }
            else if (NextHeading == ScreenHeadingMode.Stickers)
            {
                // Stickers keeps the default slide set before the branches and changes only the
                // speed.
                screenheader = new ScreenHeader(NextHeading);
               
                Lerper.SetLerpSpeed(2);
            }
            else if (NextHeading == ScreenHeadingMode.HomeTown)
            {
                screenheader = new ScreenHeader(NextHeading);
                // Home town slides in from the left like the train headings, but at the very top,
                // Y 0.
                topisnineforall = 0; 
                Lerper.SetUpCustomLerp(new Vector2(-400, topisnineforall), new Vector2(-80, topisnineforall));
                Lerper.SetLerpSpeed(2);
            }
            else
            {
                screenheader = new ScreenHeader(NextHeading);
                Lerper.SetLerpSpeed(2);
            }



        }

        public void UpdateScreenHeader(float DeltaTime)
        {
            Lerper.UpdateLerp(DeltaTime);
            
            if (LerpingOffScreen)
            {
                // The check runs only while LerpingOffScreen is true, so a finished entry slide
                // never re-triggers BringOnNewScreenHeading.
                if (Lerper.IsLerpAlmostComplete())
                {
                    BringOnNewScreenHeading();
                }
            }
        }

        public void DrawScreenHeader(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (screenheader != null)
            {
                // The current lerp offset is passed as the header's draw location, so the plate
                // moves with the slide.
                screenheader.DrawScreenHeader(pointspritebatch, HUDSheet, GameFont, new Vector2(Lerper.Offset.X,Lerper.Offset.Y));
            }
        }
    }
}
