/*
 * Owns the stamina purchase info screen and slides it horizontally. The lerp starts at −1024, off
 * the left edge. ActivateButton(false, …) moves it to 0 and creates or reactivates the screen;
 * ActivateButton(true, …) deactivates the screen and sends it back to −1024. Update and draw pass
 * through to the screen only once it exists.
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
    class StaminaResetButton : GameObject
    {
        LerpHandler_Float lerper;

        public bool IsActive;

        public SpaPurchaseInfoScreen spapurchase;

        public StaminaResetButton()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024, -1024, 3);

            IsActive = false;
        }

        /// <summary>
        /// The flag is inverted: false activates and true deactivates. Deactivating dereferences
        /// spapurchase, so it needs an earlier activation.
        /// </summary>
        public void ActivateButton(bool Deactivate, Player localplayer)
        {
            if (Deactivate == false)
            {
                IsActive = true;
                lerper.SetLerp(false, 0, 0, 3);

                if (spapurchase != null)
                {
                    spapurchase.ActivatePurchaseInfoScreenFromConstructor(localplayer);
                }
                else
                {
                    spapurchase = new SpaPurchaseInfoScreen(localplayer);
                }
            }
            else
            {
                spapurchase.Deactivate();

                IsActive = false;
                lerper.SetLerp(false, -1024, 0, 3);
            }
        }

        public void UpdateStaminaResetButton(float DeltaTime, Vector2[] MultiTouchTapArray, out ButtonResult btnr, Player localplayer)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            btnr = ButtonResult.None;

            // Before the first activation there is no screen, so btnr stays None.
            if (spapurchase != null)
            {
                spapurchase.UpdateSpaPurchase(DeltaTime, MultiTouchTapArray, out btnr, localplayer);
            }
        }

        public void DrawStaminaResetButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Player localplayer, int SelectedPlayerID, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (spapurchase != null)
            { 
                // The lerp value is the screen's horizontal offset.
                spapurchase.DrawSpaPurchase(pointspritebatchtoplayer, GameFont, SpriteSheet, localplayer, HUDSheet, new Vector2(lerper.Value, 0));
            }
        }
    }
}
