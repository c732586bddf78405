/*
 * Sign-in icon button whose position and scale can be changed after it is created. A tap inside
 * its scaled box counts only when canPress is set and the over-world town view is not showing; a
 * counted tap plays the confirm sound. Drawing and hit-testing both add the caller's offset to
 * vLocation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class GooglePlaySignInButton : GameObject
    {
        /// <summary>
        /// When cleared, CheckButtonSelected ignores taps, but the button is still drawn because
        /// the draw method does not read this flag.
        /// </summary>
        public bool canPress;

        public GooglePlaySignInButton(bool useControllerIcon)
            : base()
        {
            // The two icons are neighbouring 32×32 cells on the HUD sheet, 33 pixels apart
            // horizontally.
            if (useControllerIcon)
                DrawRect = new Rectangle(855, 992, 32, 32);
            else
                DrawRect = new Rectangle(822, 992, 32, 32);

            vLocation = new Vector2(1330, 526);

            SetDrawOriginToCentre();
            scale = 3;

            SetAlpha(false, 1f, 0, 1);

            fAlpha = 1;
            fTargetAlpha = 1;
            canPress = true;
        }

        public void SetNewVLocation(Vector2 position)
        {
            vLocation = position;
        }

        public void SetNewScale(float newScale)
        {
            scale = newScale;
        }

        public bool CheckButtonSelected(Vector2[] MultiTouchTapArray, Vector2 _offset)
        {
            bool buttonselected = false;

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
                if (MultiTouchTapArray[i].X >= 0)
                {
                    // Each tap overwrites buttonselected, but a counted hit returns at once, so a
                    // later tap cannot clear it.
                    buttonselected = MathStuff.CheckPointCollision(true, vLocation + _offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);


                    // The town view overrides any hit, so taps over the button do nothing while
                    // that view is showing.
                    if (WorldMap.ViewingOverWorldTown)
                        buttonselected = false;

                    // The confirm sound plays inside the check, once for each call that detects a
                    // press.
                    if (buttonselected && canPress)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                        return (true);
                    }

                }

            return (false);
        }

        public bool UpdateGooglePlaySignInButton(float DeltaTime)
        {
            return (false);
        }

        public void DrawGooglePlaySignInButton(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0, true);
        }
    }
}
