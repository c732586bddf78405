/*
 * Icon button that a single flag, Game1.feature_KongButtonDisabled, can switch off; that flag
 * suppresses both the hit test and the drawing. A tap counts only when the static canPress flag is
 * set and the over-world town view is not showing. A counted tap plays the confirm sound and
 * returns true.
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
    class KongButton : GameObject
    {
       /// <summary>
       /// This field is static, so every KongButton shares one value, and constructing any instance
       /// sets it back to true for all of them.
       /// </summary>
       public static bool canPress;
 
        public KongButton()
            : base()
        {
            DrawRect = new Rectangle(987, 992, 32, 32);
            vLocation = new Vector2(930, 690);

            SetDrawOriginToCentre();
            scale = 3;

            SetAlpha(false, 1f, 0, 1);

            canPress = true;
        }

        public bool CheckButtonSelected(Vector2[] MultiTouchTapArray, bool isSignIn, Vector2 _offset)
        {
            bool buttonselected = false;  
          
            // With the feature disabled the loop is skipped and the method returns false without
            // reading the taps.
            if (!Game1.feature_KongButtonDisabled)
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        buttonselected = MathStuff.CheckPointCollision(true, vLocation + _offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);

                     
                        // The town view overrides a hit even when canPress is set.
                        if (WorldMap.ViewingOverWorldTown)
                            buttonselected = false;
                     

                        if (buttonselected && canPress)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                            return (true);
                        }
                    }

            return (false);
        }

        public bool UpdateKongButton(float DeltaTime)
        {
            return (false);
        }

        public void DrawKongButton(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            if (!Game1.feature_KongButtonDisabled)
                Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0, true);
        }
    }
}
