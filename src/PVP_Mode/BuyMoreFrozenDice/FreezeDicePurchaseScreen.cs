/*
 * Composes the frozen-dice purchase page from a tutorial box, the payment controller, the eskimo
 * sprite and a mini status bar. UpdatePurchaseSCreen updates each part in turn and returns the
 * controller's completion flag. On the frame that flag is true, the status bar is told to lerp
 * off. Drawing shifts the tutorial box by the controller's vertical IAP lerper, so it moves with
 * the page when the purchase viewer opens, while the status bar is drawn with no page offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode.BuyMoreFrozenDice 
{ 
    class FreezeDicePurchaseScreen
    {
        FrozenPaymentController frozenpaymentcontroller;
        Eskimo eskimo;
        MenuStatusBar_MiniStatusBar ministatusbar;
        TutBoxAndNextButton tutorialboxandbutton;
        public FreezeDicePurchaseScreen(SpriteFont GameFont, Player localplayer)
        {
            tutorialboxandbutton = new TutBoxAndNextButton(GameFont, localplayer);

            frozenpaymentcontroller = new FrozenPaymentController(localplayer);

            eskimo = new Eskimo();
            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(true, false, false);
        }

        public bool UpdatePurchaseSCreen(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] _multiTouchTouchLocations, Player localplayer, SpriteFont GameFont, Vector2 OffsetForBuyPage, PrilaTro.PVP_Mode.TrophyDiceProgressReveal.DiceGrid dicegrid, PrilaTro.PVP_Mode.TrophyDiceProgressReveal.RevealTextController textcontroller)
        {
            tutorialboxandbutton.UpdateTutorialBoxAndButton(DeltaTime, MultiTouchTapArray, GameFont);
            bool completed = frozenpaymentcontroller.UpdateFrozenPaymentScreen(DeltaTime, _multiTouchTouchLocations, localplayer, MultiTouchTapArray, GameFont, OffsetForBuyPage, dicegrid, textcontroller);
            eskimo.UpdateEskimo(DeltaTime);
            if (completed)
                ministatusbar.LerpOffScreen();
            ministatusbar.UpdateMenuStatusBar(DeltaTime);

                return completed;
        }

        public void DrawPurchaseScreen(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, Vector2 OffsetForBuyPage, Player localplayer)
        {
            tutorialboxandbutton.DrawTutorialBoxAndButton(GameFont, pointspritebatch, HUDSheet, OffsetForBuyPage + new Vector2(0, frozenpaymentcontroller.VerticalLerperForIAP.Value), SpriteSheet);
            ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
            frozenpaymentcontroller.DrawFrozenPaymentController(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage);
            // Because it is drawn last, the eskimo sits on top of everything the controller draws,
            // including its confirm overlay.
            eskimo.DrawEskimo(pointspritebatch, OffsetForBuyPage, SpriteSheet);
        }
    }
}
