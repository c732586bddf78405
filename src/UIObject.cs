using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// One drawn piece of a menu button (an end cap or the stretched middle), tinted by the
    /// button's colour.
    /// </summary>
    public class UIObject : GameObject
    {
        /// <summary>
        /// The side a button slides in from or out to.
        /// </summary>
        public enum LERP_TYPE
        {
            LEFT,
            RIGHT,
            TOP,
            BOTTOM
        }

        public enum BUTTON_COLOR
        {
            BLUE,
            RED,
            GREY
        }

        public UIObject(Rectangle drawRect)
        {
            DrawRect = drawRect;
            DrawtoRectangle = true;
        }

        public void SetButtonColor(BUTTON_COLOR color)
        {
            if (color == BUTTON_COLOR.RED)
            {
                SetAllColours(1f, 0.35f, 0.35f);
            }
            else if (color == BUTTON_COLOR.GREY)
            {
                SetAllColours(0.5f, 0.5f, 0.5f);
            }
            else
            {
                SetAllColours(0.35f, 0.55f, 1f);
            }
        }

        /// <summary>
        /// Offset that puts something at Position fully off the reference screen on the given side.
        /// </summary>
        public static Vector2 GetOffScreenOffset(LERP_TYPE lerpType)
        {
            switch (lerpType)
            {
                case LERP_TYPE.LEFT:
                    return new Vector2(-Game1.ReferenceScreenRes.X, 0);
                case LERP_TYPE.RIGHT:
                    return new Vector2(Game1.ReferenceScreenRes.X, 0);
                case LERP_TYPE.TOP:
                    return new Vector2(0, -Game1.ReferenceScreenRes.Y);
                default:
                    return new Vector2(0, Game1.ReferenceScreenRes.Y);
            }
        }
    }
}
