/*
 * Runs the prize wheel as a per-frame state machine: UpdateWheelOfFortuneGame moves state from
 * Intro through ReadyToSpin and Spinning to complete, and DrawWheelOfFortuneGame draws from the
 * same fields. Outcomes, Golds and icons are parallel arrays indexed by segment, and one Angle
 * both places the icons and picks the segment under the pointer. When Speed reaches zero, that
 * segment becomes the result handed to a GameCompleteViewer.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.WheelOfFortune
{
    /// <summary>
    /// The prize wheel after a won hunting grounds battle: a reward banner, then a wheel of eight
    /// prizes that a tap sets spinning. It slows down at a steady rate; the prize under the
    /// pointer at the top shows above the wheel as it passes, and the one it stops on is won.
    /// </summary>
    class WheelOfFortuneGame
    {
        /// <summary>
        /// Prize of segment i. Golds and icons use the same index, so all three must keep the same
        /// length and order.
        /// </summary>
        static readonly WheelOutcome[] Outcomes = new WheelOutcome[]
        {
            WheelOutcome.Gold, WheelOutcome.Nothing, WheelOutcome.Stamina, WheelOutcome.Gold,
            WheelOutcome.ReSpin, WheelOutcome.UncutDice, WheelOutcome.Gold, WheelOutcome.Nothing
        };
        static readonly int[] Golds = new int[] { 50, 0, 0, 100, 0, 0, 200, 0 };
        const float Radius = 200;
        const float Deceleration = 3f;
        static readonly Vector2 WheelCentre = new Vector2(512, 500);

        SpinGameState state;
        BattleVictoryDisplay intro;
        CurentRewardDisplay rewarddisplay;
        GameCompleteViewer completeviewer;
        ObjectiveIcon[] icons;
        GameObject Pointer;
        /// <summary>
        /// Grows without bound, since spinning only adds to it. GetSegmentUnderPointer wraps it
        /// into one turn, and the sine and cosine in Draw need no wrapping.
        /// </summary>
        float Angle;
        float Speed;
        int SegmentUnderPointer;

        public WheelOfFortuneGame(Player localplayer, SpriteFont GameFont)
        {
            state = SpinGameState.Intro;
            intro = new BattleVictoryDisplay(localplayer.heroes[0]);
            rewarddisplay = new CurentRewardDisplay();
            icons = new ObjectiveIcon[Outcomes.Length];
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i] = new ObjectiveIcon();
                icons[i].SetObjectiveIconDrawType(Outcomes[i]);
            }
            Pointer = new GameObject();
            Pointer.DrawRect = Game1.WhitePixelRect;
            Pointer.SetDrawOriginToCentre();
            Angle = (float)Game1.Rnd.NextDouble() * MathHelper.TwoPi;
            SegmentUnderPointer = -1;
        }

        /// <summary>
        /// The segment at the top: segment i sits at angle Angle + i * (2 pi / 8) clockwise from
        /// the top.
        /// </summary>
        int GetSegmentUnderPointer()
        {
            float Step = MathHelper.TwoPi / Outcomes.Length;
            // FromTop is how far segment 0 still has to turn to reach the top. For example, Angle
            // 5.5 gives FromTop 0.783, and 0.783 / 0.785 rounds to 1, so segment 1 is on top.
            float FromTop = (MathHelper.TwoPi - Angle % MathHelper.TwoPi) % MathHelper.TwoPi;
            // A FromTop just under TwoPi rounds to 8, which the % folds back to segment 0.
            return (int)Math.Round(FromTop / Step) % Outcomes.Length;
        }

        public void UpdateWheelOfFortuneGame(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance)
        {
            switch (state)
            {
                case SpinGameState.Intro:
                    if (intro.UpdateBattleVictory(MultiTouchTapArray, DeltaTime))
                    {
                        state = SpinGameState.ReadyToSpin;
                    }
                    break;
                case SpinGameState.ReadyToSpin:
                    // A first-touch X of zero or more counts as a tap; a negative X means no tap.
                    if (MultiTouchTapArray[0].X >= 0)
                    {
                        // Speed starts in [8, 14) and falls by 3 per time unit, so the wheel turns
                        // Speed² / 6: about 10.7 to 32.7 radians, or 1.7 to 5.2 turns.
                        Speed = 8f + (float)Game1.Rnd.NextDouble() * 6f;
                        state = SpinGameState.Spinning;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    }
                    break;
                case SpinGameState.Spinning:
                    // Angle moves before Speed drops, so every step uses a positive speed and
                    // Angle only grows.
                    Angle += Speed * DeltaTime;
                    Speed -= Deceleration * DeltaTime;
                    int Segment = GetSegmentUnderPointer();
                    if (Segment != SegmentUnderPointer)
                    {
                        SegmentUnderPointer = Segment;
                        rewarddisplay.SetCurrentRewardDisplay(Outcomes[Segment], Golds[Segment], 1);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.Menu_SelectSmall_ForWheel);
                    }
                    // This is checked after the segment update, so the prize is the segment at the
                    // final angle, and SegmentUnderPointer can no longer be -1.
                    if (Speed <= 0)
                    {
                        state = SpinGameState.complete;
                        completeviewer = new GameCompleteViewer(Outcomes[SegmentUnderPointer], Golds[SegmentUnderPointer], 1);
                    }
                    break;
                case SpinGameState.complete:
                    completeviewer.UpdateCompleteViewer(DeltaTime, MultiTouchTapArray, Game1Instance.screenfade, Game1Instance.localplayer, Game1Instance);
                    break;
            }
            rewarddisplay.UpdateCurrentRewardDisplay(DeltaTime, state);
        }

        public void DrawWheelOfFortuneGame(SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (state == SpinGameState.Intro)
            {
                intro.DrawBattleVictory(GameFont, pointspritebatch);
                return;
            }

            float Step = MathHelper.TwoPi / Outcomes.Length;
            for (int i = 0; i < icons.Length; i++)
            {
                float IconAngle = Angle + i * Step;
                // The y part is -cos because screen y grows downward: an IconAngle of 0 puts the
                // icon Radius above WheelCentre, at (512, 300).
                icons[i].vLocation = WheelCentre + new Vector2((float)Math.Sin(IconAngle), -(float)Math.Cos(IconAngle)) * Radius;
                icons[i].DrawObjectiveIcon(pointspritebatch, HUDSheet, Vector2.Zero, Outcomes[i], false);
            }
            Pointer.Draw(pointspritebatch, SpriteSheet, WheelCentre - new Vector2(0, Radius + 60), new Vector2(8, 40), 0, true, Game1.WhitePixelRect, 1, Color.Goldenrod);

            // The reward display stays hidden until the first spinning frame sets a segment.
            if (SegmentUnderPointer > -1)
            {
                rewarddisplay.DrawRewardDisplay(pointspritebatch, HUDSheet, Vector2.Zero, GameFont);
            }
            if (state == SpinGameState.complete)
            {
                completeviewer.DrawGameCompleteViewer(GameFont, pointspritebatch);
            }
        }
    }
}
