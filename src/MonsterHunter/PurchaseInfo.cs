/*
 * Shows the confirm-hunt button, the hunt's cost in uncut dice and a cycling line of chance text
 * on the buy screen. SetNewPurchase must run before update or draw, because it builds the button
 * and decides from the player's dice whether the hunt is affordable. UpdatePurchaseInfo returns
 * true only for a tap the player can pay for. Otherwise a tap opens the in-app purchase overlay.
 * RandomChanceTextController fades three messages in and out in turn and adds an icon beside the
 * second one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    class PurchaseInfo
    {
        BackOKButton ConfirmHunt;
        UncutDice uncutdice;
        /// <summary>
        /// Fixed when SetNewPurchase runs and not rechecked as the dice count changes.
        /// </summary>
        public bool CanAfford;
        public int CostOfThisHunt;
        LerpHandler_Float BuyLerper;
        RandomChanceTextController chancecontroller;

        public PurchaseInfo()
        {
            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            BuyLerper = new LerpHandler_Float();
            uncutdice.vLocation = new Vector2(784, 420);
            uncutdice.scale = 3f;
            chancecontroller = new RandomChanceTextController();
        }

        public void SetNewPurchase(int PriceTier, Player localplayer, int Cost)
        {
            CostOfThisHunt = Cost;
            // A new button is built for every purchase and placed at (784, 580), with both target
            // fields copied from that location.
            ConfirmHunt = new BackOKButton(localplayer);
            ConfirmHunt.Back_OKButton.vLocation.X = 784;
            ConfirmHunt.Back_OKButton.vLocation.Y = 580;
            ConfirmHunt.Back_OKButton.ActiveTargetLocation = ConfirmHunt.Back_OKButton.vLocation;
            ConfirmHunt.Back_OKButton.TargetLocation = ConfirmHunt.Back_OKButton.vLocation;
            ConfirmHunt.Back_OKButton.SetButtonType(true);
            ConfirmHunt.Back_OKButton.DrawRect.Width = 60;

            if (CostOfThisHunt <= Player.UncutDiceCount)
            {
                CanAfford = true;
                ConfirmHunt.Back_OKButton.SetButtonText(false, TransitionalText.CanGoPOnHuntButton, " ");
                ConfirmHunt.Back_OKButton.GoldenFlashingText = true;
            }
            else
            {
                CanAfford = false;
                ConfirmHunt.Back_OKButton.SetButtonText(false, TransitionalText.CanGoPOnHuntButtonNoMoney, " ");
            }
            ConfirmHunt.Back_OKButton.CanClick = true;
            BuyLerper.SetLerp(true, 0, 1024, 1);
        }

        public bool UpdatePurchaseInfo(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont)
        {
            bool ReturnVal = false;

            uncutdice.UpdateUncutDice(DeltaTime);
            bool Clicked = ConfirmHunt.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            BuyLerper.UpdateLerpHandler(DeltaTime);

            // An unaffordable tap opens the purchase overlay but still returns false, so the
            // caller does not start a hunt.
            if (Clicked && !CanAfford)
            {
                Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
            }
            else if (Clicked && CanAfford)
            {
                ReturnVal = true;
            }
            chancecontroller.UpdateRandomChanceContreoller(DeltaTime);
            return ReturnVal;
        }

        public void DrawPurchaseInfo(SpriteBatch pointspritebatchtoplayer, float XOffset, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            ConfirmHunt.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(BuyLerper.Value + XOffset, 0));
            // The dice icon is drawn 40 pixels left of the slide offset. The "x" cost text is 70
            // pixels right of that, which is 30 pixels right of the dice location.
            uncutdice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(BuyLerper.Value + XOffset -40, 0), SpriteSheet, false);
            TextFunctions.DrawTextWithDropShadow("x" + CostOfThisHunt, 8, uncutdice.vLocation + new Vector2(BuyLerper.Value + XOffset + 70 - 40, -10), Color.White, 1f, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, false, false);
            chancecontroller.DrawTextController(XOffset, GameFont, pointspritebatchtoplayer, SpriteSheet);
        }
    }

    /// <summary>
    /// Cycles through three chance messages. After 2.5 seconds the alpha is retargeted while
    /// fTargetAlpha is nonzero. Once fAlpha reads 0, the next message is loaded and the timer
    /// restarts.
    /// </summary>
    class RandomChanceTextController : GameObject
    {
        float Timer;
        /// <summary>
        /// Holds the index of the next message to load, not the one on screen, because SetString
        /// advances it straight after choosing.
        /// </summary>
        int Message;
        string stringtodraw;

        public RandomChanceTextController()
        {
            DrawRect = new Rectangle(856, 437, 19, 11);
            DrawOrigin = new Vector2(DrawRect.Width, 1);
            SetString();
        }

        void SetString()
        {
            switch (Message)
            {
                case 0:
                    stringtodraw = TransitionalText.MonsterHunter_RND1;
                    break;
                case 1:
                    stringtodraw = TransitionalText.MonsterHunter_RND2;
                    break;
                case 2:
                    stringtodraw = TransitionalText.MonsterHunter_RND3;
                    break;
            }
            // Trace: the constructor loads RND1 and leaves Message at 1. The next call loads RND2
            // and leaves 2. The one after loads RND3 and wraps to 0.
            Message += 1;
            if (Message > 2)
            {
                Message = 0;
            }
            SetAlpha(false, 0.3f, 0, 1);
            Timer = 0;
        }

        public void UpdateRandomChanceContreoller(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            Timer += DeltaTime;
            if (Timer > 2.5f)
            {
                if (fTargetAlpha != 0)
                {
                    SetAlpha(true, 0.3f, 1, 0);
                }
                else if (fAlpha == 0)
                {
                    SetString();
                }
            }
        }

        public void DrawTextController(float XOffset, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            TextFunctions.DrawTextWithDropShadow(stringtodraw, 3, new Vector2(1010, 725) + new Vector2(XOffset, 0), Color.White, fAlpha, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, false, true);
            // Message has already advanced, so a value of 2 means the second message is showing.
            // The icon therefore appears only beside that text.
            if (Message == 2)
            {
                Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(1010, 725) + new Vector2(XOffset, 0), 2, 0, true);
            }
        }
    }
}
