/*
 * Draws a gauge of progress toward the next quest rank. Progress is quests completed minus 100 for
 * each rank-up already taken, clamped to 0–1. An eased copy of that value drives the needle
 * position, the height of a translucent bar and the speed of the gauge sprite's frame animation.
 * When 100 or more quests are pending, the gauge also owns a RankUpOverLay. Each update it
 * forwards input to the overlay and returns the overlay's exit result. Exit() retargets the
 * vertical on-screen lerper so the whole gauge slides away.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.ShopInterirors.QuestsUI
{
    class QuestProgessometer : GameObject
    {
        /// <summary>
        /// Clamped progress from 0 to 1 since the last rank-up. The lerper eases toward it.
        /// </summary>
        float ProgressPercentage;
        float OriginalValue;
        /// <summary>
        /// Its Value, not ProgressPercentage, drives the needle, the bar height and the animation
        /// speed, so all three rise together.
        /// </summary>
        LerpHandler_Float lerperfrnewbonus;
        /// <summary>
        /// Vertical offset added to every draw position of the gauge, the needle and the bar.
        /// </summary>
        public LerpHandler_Float ontoscreenlerper;
        QuestPage questpage;
        GameObject MaskBar;
        Rectangle BaseRectangle;

        float AnimationTimer;
        int Frame;
         GameObject Needle;
        Vector2 Bottom;
        GameObject WHitePixelBar;
        Vector2 Top;
        /// <summary>
        /// Set only in the constructor, when 100 or more quests count toward the next rank. It
        /// decides whether the overlay is updated and drawn.
        /// </summary>
        public bool DoingRankUp;
        RankUpOverLay rankupoverlay;

        public QuestProgessometer(SpriteFont GameFont, Player localplayer)
        {
            DoingRankUp = false;
            // Quests already used by earlier rank-ups, at 100 each.
            int hello = (Player.RankedUpThisManyTimesInQuests * 100);


            ontoscreenlerper = new LerpHandler_Float();
            ontoscreenlerper.SetLerp(true,0, -768, 2);

            BaseRectangle = new Rectangle(836, 769, 44, 62);

            // Example: 250 completed with 2 rank-ups gives 250 - 200 = 50, so 0.5. With 320
            // completed, 120 clamps to 100, so 1.0.
            ProgressPercentage = Math.Min(100, Math.Max(0, Player.NumberOfQuestsCompleted - hello)); //calculates percentage
            ProgressPercentage *= 0.01f; // converts to float

            OriginalValue = Math.Max(0, (Player.NumberOfQuestsCompleted - hello) % 100);

            // With 320 completed and 2 rank-ups, 120 >= 100, so the rank-up overlay is created and
            // OriginalValue is pinned at 100.
            if ((Player.NumberOfQuestsCompleted - hello) >= 100)
            {
                DoingRankUp = true;
                OriginalValue = 100;
                rankupoverlay = new RankUpOverLay(GameFont, localplayer);
            }

            lerperfrnewbonus = new LerpHandler_Float();
            lerperfrnewbonus.SetLerp(true, ProgressPercentage, 0.0f, 0.3f);

            MaskBar = new GameObject();
            MaskBar.DrawRect = Game1.WhitePixelRect;

            DrawRect = BaseRectangle;
            SetDrawOriginToCentre();

            // Anchoring the origin at the bottom edge makes the scaled sprite grow upward from
            // vLocation.
            DrawOrigin.Y = DrawRect.Height;
            vLocation = new Vector2(260, 738);

            scale = 8 * Game1.ScreenRationReductionMultiplier.Y; 

            Needle = new GameObject();
            Needle.DrawRect = new Rectangle(1018, 800, 6, 7);
            Needle.SetDrawOriginToCentre();
            Needle.DrawOrigin.X = 0;
            Needle.scale = scale;

            // Needle travel end points in sprite pixels. Both are scaled to screen units below.
            Bottom = new Vector2(5, -2);
            Top = new Vector2(5, 36);

            Bottom *= scale * Game1.ScreenRatioUpwardsMultiplier.Y;
            Top *= scale * Game1.ScreenRationReductionMultiplier.Y;
            // Zeroing X keeps the needle's travel purely vertical: Needle.vLocation = Bottom - Top
            // * progress.
            Top.X = 0;

            WHitePixelBar = new GameObject();
            WHitePixelBar.DrawRect = Game1.WhitePixelRect;
            WHitePixelBar.DrawOrigin = new Vector2(1, 1);
            WHitePixelBar.SetAllColours(0.7f, 1f, 0.7f);
            WHitePixelBar.SetAlpha(false, 0.5f, 0.5f, 0.5f);
            WHitePixelBar.vLocation = new Vector2(0, Bottom.Y);

            WHitePixelBar.DrawOrigin.Y = 1;
        }


        /// <summary>
        /// Advances the progress ease, the frame animation and the slide, places the needle, and,
        /// during a rank-up, passes the caller's QuestRank by ref to the overlay, which may replace
        /// it. Returns true only when the overlay reports it is done.
        /// </summary>
        public bool Updateprogressometer(float DeltaTime, Vector2[] MultiTouchTapArray, ref QuestRank questrank, Player localplayer)
        {
            bool Exit = false;

            lerperfrnewbonus.UpdateLerpHandler(DeltaTime);

            UpdateAnimation(DeltaTime);
            ontoscreenlerper.UpdateLerpHandler(DeltaTime);

            Needle.vLocation = Bottom - Top * lerperfrnewbonus.Value;

            if (DoingRankUp)
            {
                Exit = rankupoverlay.UpdateRankUpOverLay(DeltaTime, MultiTouchTapArray, ref questrank, localplayer);
            }
            return Exit;
        }

        /// <summary>
        /// Slides the gauge off-screen. The rank-up overlay is not told to leave by this call.
        /// </summary>
        public void Exit()
        {
            ontoscreenlerper.SetLerp(false, -768, 0, 3);
        }

        /// <summary>
        /// Chooses the gauge sprite's frame (0–3) from the eased progress. Higher progress gives
        /// faster, livelier cycling: 0.1 s per step at exactly 1, 0.2 s above 0.9, 0.25 s from 0.8,
        /// and 0.5 s from 0.5. Below 0.5 the gauge holds frame 0.
        /// </summary>
        void UpdateAnimation(float DeltaTime)
        {
            float Progress = lerperfrnewbonus.Value;

            bool changeholder = false;

            AnimationTimer += DeltaTime;


            // Exact equality holds only once the ease lands on 1.0, which happens when the quest
            // count is 100 or more.
            if (Progress == 1) //last frame
            {
                if (AnimationTimer > 0.1f)
                {
                    changeholder = true;
                    AnimationTimer -= 0.1f;

                    // After subtracting one period, any leftover above 0.1 s is dropped, so a long
                    // frame advances one step and does not burst through several.
                    if (AnimationTimer > 0.1f)
                    {
                        AnimationTimer = 0;
                    }

                    Frame++;
                    if (Frame > 3)
                    {
                        Frame = 1;
                    }
                }
            }
            else if (Progress > 0.9f)
            {
                // Entering this tier from frame 0 or 1 jumps straight to frame 2, and the cycle
                // then loops 2 to 3.
                if (Frame < 2)
                {
                    Frame = 2;
                    changeholder = true;
                }

                if (AnimationTimer > 0.2f)
                {
                    AnimationTimer -= 0.2f;

                    if (AnimationTimer > 0.1f)
                    {
                        AnimationTimer = 0;
                    }

                    Frame++;
                    if (Frame > 3)
                    {
                        Frame = 2;
                    }


                    changeholder = true;
                }
            }
            else if (Progress >= 0.8f)
            {
                if (AnimationTimer > 0.25f)
                {
                    AnimationTimer -= 0.25f;

                    if (AnimationTimer > 0.1f)
                    {
                        AnimationTimer = 0;
                    }

                    Frame++;
                    if (Frame > 3)
                    {
                        Frame = 2;
                    }


                    changeholder = true;

                    // This tier loops 2 to 3 and never shows frame 1.
                    if (Frame == 1)
                        Frame = 2;
                }
            }
           
            else if (Progress >= 0.5f)
            {
                if (AnimationTimer > 0.5f)
                {
                    AnimationTimer -= 0.5f;

                    if (AnimationTimer > 0.1f)
                    {
                        AnimationTimer = 0;
                    }

                    // Alternates between frame 0 and a random frame 2 or 3; the upper bound of
                    // Next is exclusive.
                    if (Frame == 0)
                    {
                        Frame = Game1.Rnd.Next(2, 4);
                    }
                    else
                    {
                        Frame = 0;
                    }

                    changeholder = true;
                }
            }
            else
            {
                if (Frame != 0)
                {
                    Frame = 0;
                    changeholder = true;
                }
            }

            // The source rect is rebuilt only when the frame changed. Frames sit side by side with
            // a 1-pixel gap, so Frame 2 gives X = 836 + 45 * 2 = 926.
            if (changeholder == true)
            {
                DrawRect = BaseRectangle;
                DrawRect.X += (BaseRectangle.Width + 1) * Frame;
            }
        }


        public void DrawProgressometer(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Texture2D HUDSheet, SpriteFont GameFont)
        {
            WHitePixelBar.DrawOrigin.X = 0.5f;
            // The needle and the bar add the same slide offset so they stay attached to the gauge
            // body.
            Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(0, ontoscreenlerper.Value) + Offset, scale);
            Needle.Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(0, ontoscreenlerper.Value) + Offset + (new Vector2(0, -2) + new Vector2(4, -41 * lerperfrnewbonus.Value) * scale * Game1.ScreenRatioUpwardsMultiplier.Y));


            // Bar height is 41 sprite pixels times the eased progress, so it fills in step with
            // the needle. Its alpha pulses with a shared flashing value.
            WHitePixelBar.DrawCustomColourNonUniform(pointspritebatch, SpriteSheet, vLocation + WHitePixelBar.vLocation + Offset + new Vector2(0, ontoscreenlerper.Value), new Vector2(6 * scale, 41 * lerperfrnewbonus.Value * scale * Game1.ScreenRatioUpwardsMultiplier.Y), new Color(200, 255, 100), WHitePixelBar.fAlpha * CharacterSelect.FastFlashingLessExtreme.fRed);

            if (DoingRankUp)
            {
                // Drawn last, so the overlay appears above the gauge.
                rankupoverlay.DrawRankUpOverlay(pointspritebatch, SpriteSheet, HUDSheet, GameFont);
            }
        }
    }
}
