/*
 * Provides a reusable dimming overlay and a pair of Back and Confirm buttons for PVP critical
 * screens. The overlay's lerpers are created in ActivateInGameOverlay, so it must be activated
 * before it is updated or drawn. Deactivating sends the alpha to 0 and the vertical position to
 * -768, and update reports completion once both values arrive. The buttons report presses only
 * while they are drawn with a zero offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.PVP_Criticals
{
    class BasicInGameOverlay
    {
        public LerpHandler_Float Alphalerper;
        public LerpHandler_Float VerticalLerper;
        public float OffScreenLocation;

        public BasicInGameOverlay( )
        {
        }

        public void ActivateInGameOverlay()
        {
            Alphalerper = new LerpHandler_Float();
            // The alpha lerps between 0 and 0.85 over 1 s. The vertical value lerps between -768
            // and 0 over 2.5 s and is public so callers can position their content.
            Alphalerper.SetLerp(true, .85f, 0, 1);
            VerticalLerper = new LerpHandler_Float();
            OffScreenLocation = -768;
            VerticalLerper.SetLerp(true, 0, OffScreenLocation, 2.5f);
        }



        public bool UpdateIngameOverlay(float DeltaTime)
        {
            bool OverlayFinished = false;
            Alphalerper.UpdateLerpHandler(DeltaTime);
            VerticalLerper.UpdateLerpHandler(DeltaTime);

            // This is true only after deactivation, because activation targets 0 and 0.85. The
            // exact comparisons need the lerpers to land exactly on their targets.
            if(VerticalLerper.Value == OffScreenLocation && VerticalLerper.TargetValue == OffScreenLocation && Alphalerper.Value ==0 && Alphalerper.TargetValue == 0)
            {
                OverlayFinished = true;
            }
            return OverlayFinished;
            
        }


        public void DeactivateinGameOverlay()
        {
            // Both lerps start from 0 here and head to 0 for alpha and to -768 for the vertical
            // value.
            Alphalerper.SetLerp(false, 0, 0, 1);
            VerticalLerper.SetLerp(false, OffScreenLocation, 0, 2.5f);
        }


        public void DrawInGameOverLay(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, Alphalerper.Value);
        }
    }

    class BasicOverLayButtons
    {
        CharacterSelect_OKButton_NonStatic[] framedbuttons;
        
        public BasicOverLayButtons(Player localplayer, bool MoneyEnough)
        {
            framedbuttons = new CharacterSelect_OKButton_NonStatic[2];
            framedbuttons[0] = new CharacterSelect_OKButton_NonStatic();
            framedbuttons[0].ActivateNewButton(localplayer, new Vector2(350, 600));
            framedbuttons[0].OKButton.SetButtonText(false,AllGameText.Menu_Back, string.Empty);
            framedbuttons[0].OKButton.DrawRect.Width = 50;

            framedbuttons[1] = new CharacterSelect_OKButton_NonStatic();
            framedbuttons[1].ActivateNewButton(localplayer, new Vector2(674, 600));
           
            framedbuttons[1].OKButton.SetButtonText(false, AllGameText.PurchaseScreen_Confirm, string.Empty);
            framedbuttons[1].OKButton.DrawRect.Width = 50;
            // Without enough money, the confirm button shows the shop-get text instead of the
            // confirm label.
            if(MoneyEnough==false)
            {
                framedbuttons[1].OKButton.SetButtonText(false, AllGameText.ShopGet, string.Empty);
            }


        }

        public void UpdateButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out bool Cancel, out bool Confirm, Vector2 Offset)
        {
            Cancel = false;
            Confirm = false;


           
                // Both buttons are updated every frame so their state keeps advancing. Any nonzero
                // offset then discards the results, so presses count only when the buttons are
                // drawn at their normal positions.
                Cancel = framedbuttons[0].UpdateOKButton(MultiTouchTapArray, DeltaTime);
                Confirm = framedbuttons[1].UpdateOKButton(MultiTouchTapArray, DeltaTime);

                if(Offset != Vector2.Zero)
                {
                    Cancel = false;
                    Confirm = false;
                }
           

        }

        public void DrawBasicOverlayButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            framedbuttons[0].DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
            framedbuttons[1].DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
        }
    }

}
