/*
 * Owns the redemption screen's text box and its vertical slide. ActivateFreshSCreen fills the box
 * with the general overview text. SetToRedemtionView fills it with the selected slot's reward
 * description; both methods replace the box and its lerp. One of them must run before
 * UpdateRedemtionText or DrawRedemtionText, which use both fields. RedeemedStamps starts the slide
 * that offsets the box vertically when it is drawn.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PrilaTro;

namespace PrilaTro.ShopInterirors.CinemaUI.StampSheet
{
    class RedemtionRewardsSystem
    {
        ShopTextBox RedemtionDescriotioninfobox;
        LerpHandler_Float Redemtionlerper;

        public RedemtionRewardsSystem()
        {
        }
        public void ActivateFreshSCreen(SpriteFont GameFont)
        {
            Redemtionlerper = new LerpHandler_Float();

            String text = " ";
            text = TransitionalText.RedemtionSCreenOverview;
            RedemtionDescriotioninfobox = new ShopTextBox(GameFont, text, false);
        }
        public void RedeemedStamps()
        {
            Redemtionlerper.SetLerp(false, -768f, 0f, 3f);
        }
        public void SetToRedemtionView(SpriteFont GameFont, int IndexOfSlotSelected)
        {
            Redemtionlerper = new LerpHandler_Float();

            String text = " ";
            text = StampEntry.GetDescriptionForReward(IndexOfSlotSelected, false);
            RedemtionDescriotioninfobox = new ShopTextBox(GameFont, text, false);

            // Slot n needs n + 1 stamps. With 3 stamps, slot 3 needs 4, so its frame gets the
            // error style; affordable slots get the other style.
            if (IndexOfSlotSelected + 1 > Game1.CinemaStampsCollected)
            {
                RedemtionDescriotioninfobox.tutbox.paragraph.ff_frame.SetForError();
            }
            else
            {
                RedemtionDescriotioninfobox.tutbox.paragraph.ff_frame.SetForMasseuese();
            }
        }
        public void UpdateRedemtionText(float DeltaTim, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            RedemtionDescriotioninfobox.UpdateShopTextBox(DeltaTim, MultiTouchTapArray, localplayer);
            Redemtionlerper.UpdateLerpHandler(DeltaTim);
        }

        public void DrawRedemtionText(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet, bool Exiting)
        {
            // Nothing is drawn while the screen is exiting.
            if (Exiting == false)
            {
                RedemtionDescriotioninfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + new Vector2(0f, Redemtionlerper.Value), HUDSheet);
            }
        }
    }
}
