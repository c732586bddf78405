using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The monster's defence bar in the capture mini game. The value itself is static, so the
    /// dice managers can add to and take from it; the bar is drawn against MasterValue, the
    /// defence the current round started with.
    /// </summary>
    public class CaptureDiceHealthBars
    {
        internal static NumberLerp numberlerp;
        /// <summary>
        /// Set when the mini game ends: the bar slides back off the top of the screen.
        /// </summary>
        internal static bool ForceLerpOffScreen;

        private const float BarWidth = 400f;
        private const float BarHeight = 24f;
        private int MasterValue;
        private readonly LerpHandler_Float SlideLerper;
        private readonly GameObject Bar;

        /// <summary>
        /// The bar starts empty: the opponent's dice fill it, DefenceDice_ValuePerCaptureDice
        /// each, up to CaptureDiceCount of them.
        /// </summary>
        public CaptureDiceHealthBars(int CaptureDiceCount)
        {
            numberlerp = new NumberLerp();
            numberlerp.SetBasicNumberAndTarget(0, 0.4f);
            ForceLerpOffScreen = false;
            MasterValue = Math.Max(1, CaptureDiceCount * GameBalanceStats.DefenceDice_ValuePerCaptureDice);
            SlideLerper = new LerpHandler_Float();
            SlideLerper.SetLerp(true, 0f, -100f, 2f);
            Bar = new GameObject();
        }

        public void SetMasterValue(int Value)
        {
            MasterValue = Math.Max(1, Value);
        }

        public void UpdateHealthBar(float DeltaTime)
        {
            numberlerp.UpdateNumberLerp(DeltaTime);
            if (ForceLerpOffScreen)
            {
                SlideLerper.SetLerp(false, -100f, 0f, 2f);
            }
            SlideLerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawHealthBar(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, SmartObject EnemyMonster)
        {
            Vector2 Centre = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 80f + SlideLerper.Value);
            float Fill = MathHelper.Clamp(numberlerp.CurrentTransitioningValue / MasterValue, 0f, 1f);
            Vector2 Origin = new Vector2(0.5f, 0.5f);

            Bar.Draw(pointspritebatch, SpriteSheet, Centre, new Vector2(BarWidth + 8f, BarHeight + 8f), 0f, true, Game1.WhitePixelRect, 0.8f, Color.Black, Origin);
            Bar.Draw(pointspritebatch, SpriteSheet, Centre - new Vector2(BarWidth * 0.5f * (1f - Fill), 0f), new Vector2(BarWidth * Fill, BarHeight), 0f, true, Game1.WhitePixelRect, 1f, Color.Goldenrod, Origin);

            string Label = ((int)Math.Ceiling(numberlerp.CurrentTransitioningValue)).ToString();
            if (EnemyMonster != null)
            {
                Label = EnemyMonster.CharacterName + " " + Label;
            }
            TextFunctions.DrawJustifiedText(Label, 4f, Centre + new Vector2(0f, 40f), Color.White, 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
