/*
 * One cell of the box grid. It places a monster sprite in a 5-column layout and grows it in after
 * a delay that depends on its slot. It draws a frame tinted by rarity, a rarity label, a question
 * mark for unseen monsters and an exclusive badge. Entries with monster index -1 are placeholders
 * and draw nothing. The seen state comes from the player's MonstersSeenOrCaptured value, and the
 * sprite rectangle from MonsterData.monstersdataobjects.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using PrilaTro.MonsterHunter;


namespace PrilaTro.MonsterHunter
{
    //the 10 entries on the MonserBoxPage
    class MonsterBoxEntry : GameObject
    {
        //these are setup outside of this

        public int MonsterIndex;
        /// <summary>
        /// Grid position: the column is the index mod 5, and the row is 0 for indexes 0–4, 1 for
        /// 5–9 and 2 beyond that.
        /// </summary>
        int ArrayColumn;
        int ArrayRow;

        /// <summary>
        /// Scale that makes the 24-pixel frame span one row height.
        /// </summary>
        float FrameScale;
        bool NotYetSeen;
        int TotalNumberOfEntriesForThisTable;
        int ArrayIndex;

        /// <summary>
        /// Seconds to wait before growing in, equal to the index times 0.05, so slot 9 waits 0.45
        /// seconds.
        /// </summary>
        float ScaleUpDelay;
        /// <summary>
        /// Rises from 0 to 1 and multiplies only the sprite's scale.
        /// </summary>
        float ScaleMultiplier;
        int Rarity;
        /// <summary>
        /// True only when the player's value for this monster is exactly -1.
        /// </summary>
        bool SeenNotCaptured;

        Rectangle RarityRect;
        /// <summary>
        /// Shared by all entries and set by the first constructor; a source X still at 0 means it
        /// has not been set yet.
        /// </summary>
        static Rectangle QuestionMark;

        bool Exclusive;
        Rectangle ExclusiveRect;
        public Vector2 vLocationForExclusive;

        public MonsterBoxEntry(int _MonsterIndex, 
            int _ArrayIndex, 
            Player localplayer,
            int _TotalNumberOfEntriesForThisTable,
            int _MonsterRarity)
        {
            if (QuestionMark.X == 0)
            {
                QuestionMark = new Rectangle(856, 413, 5, 8);
            }

            ScaleUpDelay = _ArrayIndex;

            Rarity = _MonsterRarity;
            
            
            
            ScaleUpDelay *= 0.05f;
            ArrayIndex = _ArrayIndex;

            ScaleMultiplier = 0f;

                // RowHeight is static, so each constructor resets it for every entry from the
                // screen reduction multiplier. With a multiplier of 1 it is 100.
                RowHeight = 100f * Game1.ScreenRationReductionMultiplier.Y;

            TotalNumberOfEntriesForThisTable = _TotalNumberOfEntriesForThisTable;
            MonsterIndex = _MonsterIndex;

            ArrayColumn = ArrayIndex % 5;

            if (ArrayIndex < 5)
            { ArrayRow = 0;}
            else if (ArrayIndex < 10)
            { ArrayRow = 1; }
            else
            { ArrayRow = 2;}

            SetUpMonsterBox(localplayer);

             FrameScale = RowHeight / 24f;

             // Each rarity step moves the label's source rectangle 9 pixels down the sheet, so
             // rarity 2 reads from y 431.
             RarityRect = new Rectangle(823, 413 + 9 * Rarity, 32, 8);

             ExclusiveRect = new Rectangle(856, 437, 19, 11);
        }
        static float RowHeight = 100f;
        public void SetUpMonsterBox(Player localplayer)
        {
            FrameScale = RowHeight / 24f;
            

            // Placeholders skip the colour, sprite and scale setup and only receive a position.
            if (MonsterIndex == -1)
            {
            }
            else
            {


                // Values of -2 or more count as seen and draw in full colour. Lower values black
                // the sprite out and mark the entry unseen.
                if (localplayer.MonstersSeenOrCaptured[MonsterIndex]>=-2)
                {
                    NotYetSeen = false;
                    SetAllColours(1f, 1f, 1f);
                    SeenNotCaptured = false;
                    if (localplayer.MonstersSeenOrCaptured[MonsterIndex] == -1)
                    { SeenNotCaptured = true; }
                }
                else
                {
                    SetAllColours(0f, 0f, 0f);
                    NotYetSeen = true;
                }

               DrawRect =MonsterData.monstersdataobjects[MonsterIndex].DrawRectangle;
               SetDrawOriginToCentre();
            // Fits the sprite's longer side into the row height minus 20. For example, a 40 by 32
            // sprite with RowHeight 100 gets scale 80/40 = 2.
            scale = Math.Max(DrawRect.Width, DrawRect.Height);
           scale = (RowHeight-20f) / scale;
           
           // A monster whose first listed level is 0 gets the exclusive badge. LevelsFoundIn must
           // hold at least one entry for this read.
           if (MonsterData.monstersdataobjects[MonsterIndex].LevelsFoundIn[0] == 0)
           {
               Exclusive = true;
           }
            }
            // With RowHeight 100 and the 200 shift applied below, the first column sits at 512 -
            // 200 - 200 = 112.
            float StartX = 512f - RowHeight* 2f;

            bool DoesMin5 = false;

            if (DoesMin5)
            {
                StartX = 512f - RowHeight * ((TotalNumberOfEntriesForThisTable-1) * 0.5f);
                ArrayRow = 0;
                ArrayColumn = ArrayIndex;
            }
            else
            { 
                //expand to left
                StartX -= 200f;
            }

            // Example with RowHeight 100: index 7 gives column 2 and row 1, so x = 112 + 200 = 312
            // and y = 178 + 100 times the upward multiplier.
            vLocation = new Vector2(StartX + RowHeight* ArrayColumn, 178f + RowHeight * ArrayRow*Game1.ScreenRatioUpwardsMultiplier.Y);
            // Puts the badge near the cell's lower right corner, pulled back by half of its scaled
            // size.
            vLocationForExclusive= new Vector2(StartX + RowHeight * ArrayColumn+(RowHeight- ExclusiveRect.Width*FrameScale*0.5f), 
                178f + RowHeight * ArrayRow * Game1.ScreenRatioUpwardsMultiplier.Y + (RowHeight - ExclusiveRect.Height * FrameScale*0.5f)*Game1.ScreenRatioUpwardsMultiplier.Y);
        }
        public void UpdateMonsterBox(float DeltaTime)
        {
           
            // The delay counts down first. Once it reaches zero or below, the scale rises by 3 per
            // second, reaches 1 in about a third of a second and is then held at 1.
            if (ScaleUpDelay > 0)
            {
                ScaleUpDelay -= DeltaTime;
            }
            else
            {
                if (ScaleMultiplier < 1f)
                {
                    ScaleMultiplier += DeltaTime * 3f;
                    if (ScaleMultiplier > 1f)
                    { ScaleMultiplier = 1f; }
                }
            }
        }
        public void DrawMonsterBox(SpriteBatch pointspritebatch, Texture2D SpriteSheet, float XOffset)
        {
            // Nothing is drawn for placeholders or before the grow-in delay has ended.
            if (MonsterIndex != -1)
            {
                if (ScaleMultiplier > 0)
                {


                    // Frame tint by rarity: below 1 is gray, 1 is dark slate blue, 2 is
                    // half-strength goldenrod and 3 is medium purple. Above 3, no frame is drawn.
                    if (Rarity < 1)
                    {

                        Draw(pointspritebatch, SpriteSheet,
                            vLocation + new Vector2(XOffset, 0f),
                            FrameScale, 0f, true, CharacterSelectIcon.HighResFrameRect,
                                                                                                                             1f, Color.Gray, new Vector2(12f, 12f));

                    }
                    else if (Rarity == 1)
                    {
                        Draw(pointspritebatch, SpriteSheet,
                            vLocation + new Vector2(XOffset, 0f),
                            FrameScale, 0f, true, CharacterSelectIcon.HighResFrameRect,
                              1f, Color.DarkSlateBlue, new Vector2(12f, 12f));
                    }
                    else if (Rarity == 2)
                    {
                        Draw(pointspritebatch, SpriteSheet,
                            vLocation + new Vector2(XOffset, 0f),
                            FrameScale, 0f, true, CharacterSelectIcon.HighResFrameRect,
                          1f, Color.Goldenrod * 0.5f, new Vector2(12f, 12f));
                    }
                    else if (Rarity == 3)
                    {
                        Draw(pointspritebatch, SpriteSheet,
                            vLocation + new Vector2(XOffset, 0f),
                            FrameScale, 0f, true, CharacterSelectIcon.HighResFrameRect,
                            1f, Color.MediumPurple, new Vector2(12f, 12f));
                    }


                    
                        // Entries that are not in the seen-but-uncaptured state take fAlpha from
                        // the shared slower flash value. Seen-but-uncaptured entries keep their
                        // current fAlpha.
                        if (SeenNotCaptured==false)
                        {
                            fAlpha = CharacterSelect.SlowerFlashingForSelect.fRed;
                        }

                    // The sprite itself, shrunk by the grow-in multiplier. The frame, label and
                    // badges are drawn at full size from the start.
                    Draw(pointspritebatch, SpriteSheet,
                        vLocation + new Vector2(XOffset, 0f),
                        scale * ScaleMultiplier, 0f, true);

                    Draw(pointspritebatch, SpriteSheet,
                        vLocation + new Vector2(XOffset, 0f),
                        FrameScale * 0.5f, 0f, true,
                       RarityRect,
              1f, Color.White, new Vector2(24f, 24f));

                    if (NotYetSeen)
                    {
                        // The question mark is drawn at a fixed scale of 4, centred by its 2.5,4
                        // origin on the 5 by 8 source, with alpha taken from the mid flash value.
                        Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(XOffset, 0f), 4f, 0f, true, QuestionMark,
                            CharacterSelect.MidFlashingForSelect.fRed,
                            Color.White, new Vector2(2.5f, 4f));
                    }
                    if (Exclusive)
                    {
                        Draw(pointspritebatch, SpriteSheet,
                          vLocationForExclusive + new Vector2(XOffset, 0f),
                         FrameScale * 0.5f, 0f, true,
                        ExclusiveRect,
               1f, Color.White, new Vector2(24f, 24f));
                    }
                }
            }
        }
    }
}
