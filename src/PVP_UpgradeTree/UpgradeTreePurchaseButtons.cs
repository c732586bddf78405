using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_UpgradeTree
{
    /// <summary>
    /// The buy button of the upgrade information tab. It is green when the entry is for sale and
    /// the player has the coins; pressing it without the coins opens the in-app purchase overlay.
    /// </summary>
    class UpgradeTreePurchaseButtons
    {
        private FramedButton buybutton;
        private bool canAfford;
        private bool forSale;

        public UpgradeTreePurchaseButtons(bool _canAfford, UpgradeTreeEntry _treeentry, Player localplayer)
        {
            canAfford = _canAfford;
            forSale = _treeentry.status == UpgradeTree_EntryState.Locked;
            buybutton = new FramedButton(ButtonResult.PurchaseScreeb_Confirm, new Vector2(827f, 580f), false, 0, 1f, false, 0, false, false, false, false, localplayer);
            buybutton.scale = 4.2f;
            buybutton.DrawRect.Width = 20;
            if (CanBuy)
            {
                buybutton.SetToGreen();
            }
            buybutton.SetButtonText(false, AllGameText.Button_Buy, string.Empty);
        }

        /// <summary>
        /// True when the entry is for sale and the player could afford it when the tab was built.
        /// </summary>
        public bool CanBuy
        {
            get { return forSale && canAfford; }
        }

        /// <summary>
        /// Returns true on the frame the button is pressed while the entry is for sale.
        /// </summary>
        public bool UpdatePurchaseButtons(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {
            if (!forSale)
            {
                return false;
            }
            bool pressed = buybutton.UpdateButton(MultiTouchTapArray, DeltaTime);
            if (pressed && !canAfford)
            {
                Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
            }
            return pressed;
        }

        public void DrawPurchaseButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (forSale)
            {
                buybutton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
            }
        }
    }
}
