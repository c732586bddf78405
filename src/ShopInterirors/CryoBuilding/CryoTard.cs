/*
 * Shows a slide-in screen with a character sprite, four lines of text and Cancel/OK buttons, and
 * reports when the player has dismissed it. The constructor starts a lerp that slides the screen
 * in. UpdateCryoTard advances the lerp, takes button input once the screen is nearly in place, and
 * starts the exit slide on a press. DrawCryoTard offsets every element by the lerp value, and the
 * caller reads DidChooseGoToPurchase after UpdateCryoTard returns true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CryoBuilding
{
    class CryoTard:GameObject
    {
        FramedButton[] framedbuttons;
        LerpHandler_Float LerperForScreen;
        bool Exiting;
        /// <summary>
        /// True only if OK was pressed; Cancel leaves it false.
        /// </summary>
        public bool DidChooseGoToPurchase;
        GameObject CryoGuy;


        public CryoTard(Player localplayer) {
            this.CryoGuy = new GameObject();
            this.CryoGuy.DrawRect = CharacterRectangles.EskimoRect;
            this.CryoGuy.vLocation = new Vector2(600, 200);
            this.CryoGuy.scale = 8;
            this.CryoGuy.DrawOrigin.Y = CryoGuy.DrawRect.Height;

            this.Exiting = false;
            this.LerperForScreen = new LerpHandler_Float();
            this.LerperForScreen.SetLerp(true, 0, -768, 3);

            this.SetAlpha(false, 0.2f, 0, 0.8f);

            this.framedbuttons = new FramedButton[2];
            const float ButtonY = 510;
            framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, ButtonY), false, 0, 1, false, 0, false, false, false, false, localplayer);
            framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, ButtonY), false, 0, 1, false, 0, false, false, false, false, localplayer);

            this.DidChooseGoToPurchase = false;

            // This is a static switch on ScreenFade that is set here and not cleared anywhere in
            // this class, so it stays on after this screen closes.
            ScreenFade.ForceColorToBlack = true;

            // Both buttons share a 4.2 scale and a 60-pixel-wide draw rectangle; the OK button
            // then gets its two text lines.
            for (int i = 0; i < this.framedbuttons.Length; i++) {
                this.framedbuttons[i].scale = 4.2f;
                this.framedbuttons[i].DrawRect.Width = 60;
                
            }
            this.framedbuttons[1].SetButtonText(false, TransitionalText.Freeze, TransitionalText.MonsterIslandName01);
        }

        public bool UpdateCryoTard(float DeltaTime, Vector2[] MultiTouchTapArray) {
            this.UpdateColours(DeltaTime);

            bool ExitUpdateBool = false;
            this.UpdateColours(DeltaTime);

            this.LerperForScreen.UpdateLerpHandler(DeltaTime);

            bool pressed = false;
            bool pressed2 = false;
            // Input is ignored until the lerp value rises above -10, so taps during the slide-in
            // do nothing.
            if (this.LerperForScreen.Value > -10)
            {
                pressed = this.framedbuttons[0].UpdateButton(MultiTouchTapArray, DeltaTime);
                pressed2 = this.framedbuttons[1].UpdateButton(MultiTouchTapArray, DeltaTime);
            }

            // If both buttons register in the same frame, OK wins; Exiting stops later presses
            // from restarting the exit.
            if ((pressed || pressed2) && !this.Exiting) {
                if (pressed2)
                {
                    this.DidChooseGoToPurchase = true;
                }
                this.Exit();
            }

            // The exit finishes just short of -768 (for example at -761) instead of waiting for an
            // exact match.
            if (this.Exiting && this.LerperForScreen.Value < -760)
            {
                ExitUpdateBool = true;
            }

            return ExitUpdateBool;
        }

        void Exit() {
            this.Exiting = true;
            this.LerperForScreen.SetLerp(false, -768, 0, 3);
            this.SetAlpha(false, 0.2f, 0.8f, 0);
        }

        public void DrawCryoTard(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet) {
            this.CryoGuy.vLocation = new Vector2(60, 450);
            ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, this.fAlpha);
            // The sprite slides horizontally while text and buttons slide vertically, all by the
            // same lerp value.
            this.CryoGuy.Draw(pointspritebatch, SpriteSheet, this.CryoGuy.vLocation + new Vector2(this.LerperForScreen.Value, 0), this.CryoGuy.scale, 0, true);

            TextFunctions.DrawJustifiedText(TransitionalText.Tard01, 4, new Vector2(512, 120 + this.LerperForScreen.Value), Color.White, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(TransitionalText.Tard01B, 4, new Vector2(512, 180 + this.LerperForScreen.Value), Color.White, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(TransitionalText.Tard02, 4, new Vector2(512, 250 + this.LerperForScreen.Value), Color.White, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(TransitionalText.Tard02B, 4, new Vector2(512, 300 + this.LerperForScreen.Value), Color.White, 1, GameFont, pointspritebatch, true, true);

            this.framedbuttons[0].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, LerperForScreen.Value));
            this.framedbuttons[1].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, LerperForScreen.Value));

        }

    }


}
