/*
 * Shows a Cancel and a Confirm button that slide in from the nearest screen edge. Each frame it
 * reports whether either was tapped, or the back button pressed, and whether that was the cancel
 * action. LerpOffScreen sends both back out, and DrawConfirmCancelButtons draws them at their
 * current positions.
 */
namespace PrilaTro.SoldeTix
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;


    class Buttons_Confirm_Cancel
    {
        FramedButton[] framedbuttons;

        /// <summary>
        /// Both buttons carry ButtonResult.DiceBuilder_Cancel, so callers tell them apart through
        /// WasCancel. Each uses the 27-wide small size, and the scale assigned afterwards replaces
        /// the ×4 from SetToAlternateButtonSize.
        /// </summary>
        public Buttons_Confirm_Cancel(Player localplayer)
        {
            float scale = MonsterPedia.Buttonscale;
           scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            

            this.framedbuttons = new FramedButton[2];
            this.framedbuttons[0] = new FramedButton(ButtonResult.DiceBuilder_Cancel, new Vector2(200f, 450f), false, 1, 1f, true, 0, true, false, true, true, localplayer);
            this.framedbuttons[0].SetToAlternateButtonSize(0);
            this.framedbuttons[0].scale = scale;
            this.framedbuttons[0].SetButtonText(false, AllGameText.Menu_Cancel, string.Empty);

            this.framedbuttons[1] = new FramedButton(ButtonResult.DiceBuilder_Cancel, new Vector2(824f, 450f), false, 1, 1f, true, 0, true, false, true, true, localplayer);
            this.framedbuttons[1].SetToAlternateButtonSize(0);
            this.framedbuttons[1].scale = scale;
            framedbuttons[1].SetButtonText(false, AllGameText.Button_Confirm, string.Empty);
        }

        public void LerpOffScreen()
        {
            for (int i = 0; i < this.framedbuttons.Length; i++)
            {
                this.framedbuttons[i].LerpOffScreen();
            }
        }

        /// <summary>
        /// Buttons are updated in order until one reports a hit. With no overlay, a back press
        /// replaces each result: true once the cancel button has passed X 60, false before. A back
        /// press during the slide-in therefore counts for neither button.
        /// </summary>
        public bool UpdateConfirmCanclButtons(float DeltaTime, Vector2[] Multitouchtaparray, out bool WasCancel, Player localplayer)
        {
            WasCancel = false;
            bool rstart = false;

            for (int i = 0; i < this.framedbuttons.Length; i++)
            {
                if (rstart == false)
                {
                    rstart = this.framedbuttons[i].UpdateButton(Multitouchtaparray, DeltaTime);

                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        if (Game1.overlaymode == OverlayMode.None)
                        {
                            if (framedbuttons[0].vLocation.X > 60f)
                            {
                                rstart = true;
                            }
                            else
                            {
                                rstart = false;
                            }
                        }

                    }

                    // A hit on button 0, by tap or back press, sets WasCancel and consumes the
                    // back press.
                    if (i == 0)
                    {
                        if (rstart)
                        {
                            localplayer.playerinput.BackbuttonPressed = false;
                            WasCancel = true;
                        }
                    }
                }

            }
            return rstart;
        }

        public void DrawConfirmCancelButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            for (int i = 0; i < this.framedbuttons.Length; i++)
            {
                this.framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
            }
        }
    }
}
