/*
 * Shows a sub-button that slides open below a character select icon while that icon is a
 * hot-selected full active monster slot, and closes again otherwise. Each frame the update call
 * moves a float lerp toward 1 or 0 and, only once the lerp is fully open, tests tap points against
 * a box below the parent icon. The draw call scales the heights of its panels and the position of
 * its label by the same lerp value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class CharacterSelectIcon_Boost_SubButton:GameObject
    {
        /// <summary>
        /// Openness of the button, shared by update and draw; targets are 1 for open and 0 for
        /// closed.
        /// </summary>
        LerpHandler_Float lerper;
        CharacterSelectIconType icontypeOfParent;

        public CharacterSelectIcon_Boost_SubButton()
            :base()
        {
            this.DrawRect = Game1.WhitePixelRect;
            this.DrawOrigin.Y = 0;
            this.DrawOrigin.X = 0.5f;
            this.SetAllColours(FramedButton.MainButtonColour.X, FramedButton.MainButtonColour.Y, FramedButton.MainButtonColour.Z);
            lerper = new LerpHandler_Float();
        }

        public void LerpOnNew(CharacterSelectIconType _iconType)
        {
        }
        public bool UpdateCharacterBoostButton(float DeltaTime, Vector2[] BoostButton, bool HotSelected, CharacterSelectIconType _iconType, Vector2[] MultiTouchTapArray, Vector2 LocatoonOfParentIcon, float ScaleOfarent, float ParentSize)
        {
            bool buttonPressed = false;

            lerper.UpdateLerpHandler(DeltaTime);

            if (_iconType == CharacterSelectIconType.MonsterSlotActiveFull && HotSelected)
            {
                // SetLerp is called only when the target changes, not on every frame.
                if (lerper.TargetValue != 1.0f)
                {
                    lerper.SetLerp(false,1,0,3);
                }
            }
            else
            {
                if (lerper.TargetValue != 0)
                {
                    lerper.SetLerp(false, 0, 0, 4);
                }
            }

            // Taps count only at exactly 1, so a button that is still opening or closing ignores
            // input.
            if (lerper.Value == 1)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // After one tap hits, later taps are skipped, so the result is true if any tap
                    // hits.
                    if (!buttonPressed)
                    {
                        // With parent scale 1 and size 100, the box sits 30 + 50 = 80 below the
                        // parent, with 100 and 50 as its sizes.
                        buttonPressed = MathStuff.CheckPointCollision(true, LocatoonOfParentIcon + new Vector2(0, 30 + ScaleOfarent * 0.5f * ParentSize), 1, 0 + ScaleOfarent * ParentSize, 0 + 50, MultiTouchTapArray[i]);
                    }
                }
            }

            return buttonPressed;
        }
        public void DrawBoostButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 LocatoonOfParentIcon, float ScaleOfParent, float ParentSize)
        {
            // A fully closed button draws nothing.
            if (lerper.Value > 0)
            {
                float xpadding = 4;
                // With DrawOrigin.Y at 0, the panels grow downward from the parent's lower edge.
                Vector2 loc = LocatoonOfParentIcon + new Vector2(0, ParentSize * 0.5f * ScaleOfParent * Game1.ScreenRatioUpwardsMultiplier.Y);

                //Draw Background...
                this.Draw(pointspritebatch, SpriteSheet, loc, new Vector2(xpadding + xpadding + (ParentSize - xpadding) * ScaleOfParent, (29 + xpadding + xpadding) * lerper.Value), 0,true ,Game1.WhitePixelRect, 1, new Color(0, 198, 255), this.DrawOrigin);
                //Draw Front...
                this.Draw(pointspritebatch, SpriteSheet, loc + new Vector2(0,(xpadding * lerper.Value)), new Vector2(0 + ((ParentSize - xpadding) * ScaleOfParent),( 0 + 29) * lerper.Value), 0, true, Game1.WhitePixelRect, 1, new Color(59, 86, 125), this.DrawOrigin);

                TextFunctions.DrawJustifiedText(AllGameText.CharacterBoost_Enhance, 0 + 3 * lerper.Value, loc + new Vector2(0,20 * lerper.Value), Color.White, 1, GameFont, pointspritebatch, true, true);
            }
        }
    }
}
