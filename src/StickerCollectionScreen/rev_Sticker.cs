/*
 * Holds one monster's sticker slot. It draws a count frame and the sprite in one of three looks
 * chosen by CollectedNumber, taken from the player at construction. BeginNewStickerTransition
 * starts a reveal animation. When UpdateSticker sees that animation complete, it raises the count,
 * returns true for that single call and sets the static ready flag on rev_NewStickersController.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.StickerCollectionScreen
{
    class rev_Sticker : GameObject
    {
        public int MonsterArrayID;
        /// <summary>
        /// Sheet cell one sprite width plus 1 pixel to the left of the sprite, drawn for a negative
        /// count; for example, DrawRect at X 200 with width 32 gives X 167.
        /// </summary>
        Rectangle BaseWhiteOutlineRectangle;
        int Index;

        public int CollectedNumber;

        rev_StickerFrame_SingleSticker stickerframe;
        rev_StickerTransitionMoment stickerreveal;

        bool ShowingStickerReveal;
        public rev_Sticker(int STickerID, Player localplayer, int _Index)
        {
            ShowingStickerReveal = false;
            MonsterArrayID = STickerID;
            Index = _Index;
            DrawRect = MonsterData.monstersdataobjects[STickerID].DrawRectangle;
            BaseWhiteOutlineRectangle = new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height);
            SetDrawOriginToCentre();
            // The count is read from the player's per-monster array indexed by sticker ID; its
            // sign picks the draw style in DrawSTicker.
            CollectedNumber = localplayer.MonsterStickersCollected[STickerID];
            stickerframe = new rev_StickerFrame_SingleSticker(CollectedNumber);
        }

        public void BeginNewStickerTransition()
        {
            stickerreveal = new rev_StickerTransitionMoment(this);
            ShowingStickerReveal = true;
        }

        public void SetPosition(float XPos, float HighestMonsterHeight)
        {
            // Y is always 0 here, so vertical placement on screen comes from the Offset passed to
            // update and draw.
            vLocation = new Vector2(XPos, 0);
            stickerframe.SetPlacement(HighestMonsterHeight, new Vector2((float)DrawRect.Width, (float)DrawRect.Height));
        }

        public bool UpdateSticker(float DeltaTime, Vector2 Offset)
        {
            bool NewStickerJustSpawned = false;
            // The reveal is advanced only until it reports Complete; after that, this block is
            // skipped.
            if (stickerreveal != null && ShowingStickerReveal && !stickerreveal.Complete)
            {
                stickerreveal.UpdateNewStickerTransition(DeltaTime, Offset);

                if (stickerreveal.Complete)
                {
                    // Negative counts are clamped before the increment, so a first reveal always
                    // ends at 1; for example, -1 becomes 1 and 2 becomes 3.
                    if (CollectedNumber < 0)
                    {
                        CollectedNumber = 0;
                    }
                    CollectedNumber += 1;

                    NewStickerJustSpawned = true;
                    ShowingStickerReveal = false;
                    // Tells the static reveal controller that this sticker's reveal has finished.
                    rev_NewStickersController.SetIsReadyForCheck = true;
                    Game1.CancelNextTapRelease = false;
                }
            }

            // Runs on every call so the frame follows the count, including right after a reveal
            // raises it.
            stickerframe.UpdateSingleStickerFrame(DeltaTime, CollectedNumber);


            return NewStickerJustSpawned;
        }

        public void DrawSTicker(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,
            Vector2 Offset, SpriteBatch pointspritebatchtoplayer)
        {
            stickerframe.DrawStickerFrame_SingleSticker(vLocation + Offset, pointspritebatch, SpriteSheet, GameFont,
                CollectedNumber);

            // A negative count draws the outline cell at half alpha, zero draws the sprite at 30%
            // of its current alpha, and any count above zero draws it normally.
            if (CollectedNumber < 0)
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset,
                    scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, BaseWhiteOutlineRectangle, .5f, Color.White );
            }
            else if (CollectedNumber == 0)
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset,
                    scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, DrawRect, fAlpha * 0.3f, Color.White);
            }
            else
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset,
                    scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
            }


            if (stickerreveal != null && ShowingStickerReveal)
            {
                // The reveal animation is drawn on the separate batch passed in, after and
                // therefore over the sticker.
                stickerreveal.DrawNewStickerTransition(pointspritebatchtoplayer, SpriteSheet, Offset, GameFont);
            }
        }
    }
}
