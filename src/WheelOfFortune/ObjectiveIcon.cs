/*
 * Draws the small wheel-outcome icon. SetObjectiveIconDrawType picks the sprite region for an
 * outcome and centres the origin. DrawObjectiveIcon fixes the scale per outcome, unless
 * CurentRewardDisplay is showing its enlarged icon, in which case the scale already on the icon is
 * kept.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro.WheelOfFortune
{
    class ObjectiveIcon : GameObject
    {
        public ObjectiveIcon()
        {
        }

        public void SetObjectiveIconDrawType(WheelOutcome _wheeloutcome)
        {
            switch (_wheeloutcome)
            {
                case WheelOutcome.Gold:
                    DrawRect = new Rectangle(386, 939, 27, 17);
                    break;
                case WheelOutcome.Nothing:
                    DrawRect = new Rectangle(414, 939, 23, 22);
                    break;
                case WheelOutcome.ReSpin:
                    DrawRect = new Rectangle(358, 939, 27, 27);
                    break;
                case WheelOutcome.Stamina:
                    DrawRect = new Rectangle(358, 913, 34, 25);
                    break;
                case WheelOutcome.UncutDice:
                    DrawRect = new Rectangle(344, 940, 13, 13);
                    break;
            }
            // An outcome without a case keeps the previous DrawRect. The centred origin lets scale
            // changes grow around the icon's middle.
            SetDrawOriginToCentre();
        }

        public void DrawObjectiveIcon(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, WheelOutcome wheeloutcome, bool drawingRewardIconAtTop)
        {
            // While the enlarged icon is showing, the scale set by CurentRewardDisplay's lerper is
            // left alone.
            if (!CurentRewardDisplay.isShowingHugeRewardIcon)
            {
                if (wheeloutcome == WheelOutcome.UncutDice)
                {
                    if (drawingRewardIconAtTop)
                    {
                        // Offset is a Vector2, a struct passed by value, so the 20-pixel lift
                        // affects only this call.
                        Offset.Y -= 20f;
                        scale = 5f;
                    }
                    else
                    {
                        scale = 3f;
                    }
                }
                else
                {
                    scale = 2f;
                }
            }
            // Drawn at the icon's own vLocation plus the caller's offset.
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0f, true);
        }
    }
}
