namespace PrilaTro.SoldeTix
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Asks the player to confirm setting a monster free: the screen darkens behind the monster's
    /// name and a cancel and a confirm button. The release itself is done by the caller on the
    /// frame Update returns true.
    /// </summary>
    class ConfirmMonsterReleaseOverLay
    {
        public bool Active;
        private Buttons_Confirm_Cancel buttons;
        private string MonsterName;
        private GameObject Shade;

        public ConfirmMonsterReleaseOverLay()
        {
            Active = false;
            MonsterName = string.Empty;
            Shade = new GameObject();
        }

        public void ActivateReleaseOverLay(Player localplayer, Monster MonsterBeingSetFree, Game1 Game1Instance)
        {
            Active = true;
            MonsterName = MonsterBeingSetFree.CharacterName;
            buttons = new Buttons_Confirm_Cancel(localplayer);
            Shade.SetAlpha(false, 0f, 0f, 0f);
            Shade.SetAlpha(true, 0.3f, 0f, 0.7f);
        }

        /// <summary>
        /// True on the frame the player confirms; either answer closes the overlay.
        /// </summary>
        public bool UpdateReleaseOverLay(Vector2[] MultiTouchTapArray, Game1 Game1Instance, float DeltaTime, ScreenFade screenfade, Player localplayer)
        {
            Shade.UpdateColours(DeltaTime);
            bool WasCancel;
            bool pressed = buttons.UpdateConfirmCanclButtons(DeltaTime, MultiTouchTapArray, out WasCancel, localplayer);
            if (!pressed)
            {
                return false;
            }
            Active = false;
            buttons.LerpOffScreen();
            if (WasCancel)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                return false;
            }
            return true;
        }

        public void DrawReleaseOverLay(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            Shade.Draw(pointspritebatch, SpriteSheet, Game1.ReferenceScreenRes * 0.5f, new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y), 0f, true, Game1.WhitePixelRect, Shade.fAlpha, Color.Black, new Vector2(0.5f, 0.5f));
            TextFunctions.DrawJustifiedText(AllGameText.MonsterSell_Release, 5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 300f), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(MonsterName, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 360f), Color.White, 1f, GameFont, pointspritebatch, true, true);
            buttons.DrawConfirmCancelButtons(pointspritebatch, SpriteSheet, GameFont);
        }
    }
}
