/*
 * Runs the uncut dice currency and the sparkling dice icon that represents it. Two static methods
 * spend from and add to the dice count held in static Player fields. Adding resets the player's
 * validator and can trigger a save. An instance draws a 37×37 sprite with a pool of ten glitter
 * objects that spawn at random points on the dice at random short intervals. An optional white
 * overlay can hide the body and be drawn over it. SetUpUncutDice must run before updating or
 * drawing, because it fills the glitter pool.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class UncutDice : GameObject
    {
        private float GlitterSpawnTimer;
        public GameObject WhiteOverLay;
        /// <summary>
        /// A fixed pool: if all ten are active when a spawn is due, that spawn is skipped.
        /// </summary>
        Glitter[] glitter = new Glitter[10];
        public UncutDice()
        {

            WhiteOverLay = new GameObject();
            WhiteOverLay.SetAlpha(false, 0, 0, 0);
            
        }
        /// <summary>
        /// Spends only when the count covers the amount, so a request for more than the player
        /// holds changes nothing and returns false. Zero always succeeds and changes nothing, and
        /// only a positive spend is added to the all-time statistic.
        /// </summary>
        static internal bool AttemptToUseUncutDice(int DiceToSpend)
        {
            //Check if Player has enough uncut dice, then remove the uncut die, and the return true.
            //If not, return false.
            bool Result = false;

            if (Player.GetCurrentVallidatedUncutDiceCount() != Player.UncutDiceCount)
            {

            }



            if (Player.UncutDiceCount >= DiceToSpend)
            {
                Result = true;
                Player.UncutDiceCount -= DiceToSpend;
                if (DiceToSpend > 0)
                {
                    Player.Stat_UncutDiceAllTimeSpent += DiceToSpend;
                }
            }
            else
            {
                Result = false;
            }

            return Result;
        }
        /// <summary>
        /// The count lives in static Player fields. localplayer is used only for the autosave.
        /// </summary>
        static internal void AddUncutDice(int NewDiceToAdd, Player localplayer)
        {
            Player.UncutDiceCount += NewDiceToAdd;
            if (Player.GetCurrentVallidatedUncutDiceCount() != Player.UncutDiceCount)
            {

            }


            // The validator is reset after the count changes, so the new total becomes the one
            // checked from now on.
            Player.SetUncutDiceVallidator();

            if (Game1.g_autoSave == true)
            { SaveLoad.SaveScores(localplayer, 0); }
        }
        
        public void SetUpUncutDice()
        {
            SetGlitterSpawnTimer();
            for (int x = 0; x < glitter.Length; x ++)
            {
                glitter[x] = new Glitter(true);
            }
            DrawRect = new Rectangle(380,0,37,37);
            SetDrawOriginToCentre();
            scale = 2f;

        }

        /// <summary>
        /// Next(1, 50) yields 1 to 49, so the next spawn comes after 0.01 to 0.49 seconds.
        /// </summary>
        private void SetGlitterSpawnTimer()
        {
            GlitterSpawnTimer = Game1.Rnd.Next(1, 50);
            GlitterSpawnTimer *= 0.01f;
        }
        public void UpdateUncutDice(float DeltaTime)
        {
            WhiteOverLay.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);
            // The timer is reset before the pool is searched, so a full pool does not cause a
            // spawn attempt on every frame.
            GlitterSpawnTimer -= DeltaTime;
            if(GlitterSpawnTimer < 0f)
            {
                SetGlitterSpawnTimer();
                bool AlreadyActivated = false;
                Vector2 ChosenGlitterOffset = GetGlitterOffset();
                // SetUpNewGlitter returns true only for an inactive slot, so at most one glitter
                // starts per spawn.
                for (int x = 0; x < glitter.Length; x ++)
                {
                    if (AlreadyActivated == false)
                    {
                        AlreadyActivated = glitter[x].SetUpNewGlitter(ChosenGlitterOffset);
                    }
                }
            }
            for (int x = 0; x < glitter.Length; x++)
            {
                glitter[x].UpdateGlitter(DeltaTime);
            }

        }

        /// <summary>
        /// Picks one of nine fixed points in the 37×37 sprite's pixel space. A roll of 0 keeps the
        /// first point. Subtracting 18.5, half the sprite size, makes the point relative to the
        /// centred draw origin. For example, (13, 0.5) becomes (-5.5, -18).
        /// </summary>
        private Vector2 GetGlitterOffset()
        {
            
            Vector2 ResultVector = new Vector2(13,0.5f);

            int GlitterStart = Game1.Rnd.Next(0, 9);
            if (GlitterStart == 1)
            {
                ResultVector = new Vector2(9.5f,13.5f);
            }
            else
                if (GlitterStart == 2)
                {
                    ResultVector = new Vector2(26.5f, 2.5f);
                }
                else
                    if (GlitterStart == 3)
                {
                    ResultVector = new Vector2(35.5f,8.5f);
                }
                else
                        if (GlitterStart == 4)
                {
                    ResultVector = new Vector2(2.5f, 27);
                }
                else
                            if (GlitterStart == 5)
                {
                    ResultVector = new Vector2(35.5f,20);
                }
                else
                                if (GlitterStart == 6)
                {
                    ResultVector = new Vector2(36, 30);
                }
                else
                                    if (GlitterStart == 7)
                {
                    ResultVector = new Vector2(20, 23);
                }
                else
                                        if (GlitterStart == 8)
                {
                    ResultVector = new Vector2(29, 12);
                }
            
            ResultVector -= new Vector2(18.5f, 18.5f);

            return ResultVector;
        }
        /// <summary>
        /// Overwrites vLocation, fAlpha and scale on this object, so they stay changed after the
        /// call.
        /// </summary>
        public void WorldDrawAsLootDrop(Vector2 OverrideWordLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet,float _scale, float OverrideAlpha, bool DrawSparklesOnly = false)
        {

            
            vLocation = Game1.TranslateLocationToWorldOffsetandScale(OverrideWordLocation);
            fAlpha = OverrideAlpha;
            scale = Game1.Rescale(_scale*Game1.WorldOriginandScale.Z);
            DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet, DrawSparklesOnly);

        }
        public void DrawUncutDice(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, bool DrawSparklesOnly = false)
        {
            // The body is skipped once the overlay is fully opaque, because the overlay would
            // cover it completely.
            if(WhiteOverLay.fAlpha != 1 && DrawSparklesOnly == false)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, Rotation, true);
            }
            for (int x = 0; x < glitter.Length; x ++)
            {
                if (Rotation != 0)
                { glitter[x].DrawGlitter(pointspritebatch, SpriteSheet, scale, vLocation + Offset, Rotation); }
                else
                    { glitter[x].DrawGlitter(pointspritebatch, SpriteSheet,scale, vLocation + Offset, 0); }
                
            }
            if (WhiteOverLay.fAlpha > 0 && DrawSparklesOnly == false)
            {
                // The overlay uses the sprite one width minus one to the left on the sheet. With
                // DrawRect at x = 380 and width 37, that is x = 344.
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, Rotation, true, new Rectangle(DrawRect.X-DrawRect.Width+1,DrawRect.Y,DrawRect.Width,DrawRect.Height), WhiteOverLay.fAlpha, WhiteOverLay.GetColour());
            }
            
        }
    }
}
