/*
 * Animates one level-up text pop-up for the XP bar. It grows from scale 1 to 4 at 15 per second
 * while rising up to 20 units, then after 1.2 seconds swells toward 6 while fading out. Once both
 * alpha and target alpha reach 0 it stops updating, and it draws only while its alpha is above
 * zero.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class XPBar_LevelUpMessagePopUp : GameObject
    {
        private float TargetScale;
        private float LevelUpMessageTimer;
        private float LevelUpMessageVerticalOffset;
        private static float DefaultTargeScale = 4f;
        private static float TargetOffset = 20f;
        private static float scalespeed = 15f;


        public XPBar_LevelUpMessagePopUp(Vector2 XPBarCentre)
        {
            vLocation = XPBarCentre;
            scale = 1f;
            SetAlpha(false, 0.1f, 0f, 1f);
            TargetScale = DefaultTargeScale;
        }

        public void Update_LevelUpMessage(float DeltaTime)
        {
            // A finished pop-up stays in the list but does no work.
            if ((fTargetAlpha == 0) && (fAlpha == 0))
            { }
            else
            {
                LevelUpMessageTimer += DeltaTime;

                UpdateColours(DeltaTime);

                if (scale < TargetScale)
                {
                    scale += scalespeed * DeltaTime;
                    scale = Math.Min(scale, TargetScale);
                }

                if (LevelUpMessageVerticalOffset < TargetOffset)
                {
                    LevelUpMessageVerticalOffset += scalespeed * DeltaTime;
                    LevelUpMessageVerticalOffset = Math.Min(LevelUpMessageVerticalOffset, TargetOffset);
                }

                // The TargetScale check makes the fade start only once.
                if (LevelUpMessageTimer > 1.2f && TargetScale == DefaultTargeScale)
                {
                    TargetScale = 6f;
                    SetAlpha(true, 0.5f, 0, 0);
                }
            } 
        }

        public void ForceComplete()
        {
            // A timer past 1.2 makes the next update start the fade at once.
            LevelUpMessageTimer = 10;
        }

        public void DrawLevelUpMessagePopUp(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 OriginOfParent)
        {
            if (fAlpha > 0)
            {
                // Drawn at the parent origin passed in, not at vLocation, raised by the offset
                // plus 20.
                TextFunctions.DrawJustifiedText(AllGameText.Text_LevelUp,
            scale,
            OriginOfParent + new Vector2(0, -LevelUpMessageVerticalOffset - 20),
             Color.White, fAlpha, GameFont, pointspritebatch, true, true);
            }
        }
    }
}
