/*
 * Shows one square slot per capture die the character may hold, and turns a tap on an empty slot
 * into a request for the build overlay. SetUpCaptureDicePurchaseScreen must run before the other
 * two methods: it fixes the character, the slot count, the slot centres and the fade that they
 * read. Update advances the fade and watches taps; Draw fills the first CaptureDice slots and
 * marks the rest with a plus.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The customisation page that shows the selected hero's or pet's capture dice: one slot per
    /// die it may hold, the built ones filled. Tapping an empty slot opens the overlay that builds
    /// a capture die from a dice shard.
    /// </summary>
    class CaptureDiceScreenController
    {
        /// <summary>
        /// A full row of five 80-wide slots with 16 between them spans 5 * 80 + 4 * 16 = 464 units.
        /// </summary>
        private const int SlotsPerRow = 5;
        private const float SlotSize = 80f;
        private const float SlotGap = 16f;

        private SmartObject Character;
        private int MaxCaptureDice;
        private Vector2[] SlotCentres;
        private GameObject Fader;
        private GameObject SlotObject;

        public void SetUpCaptureDicePurchaseScreen(SmartObject _Character, Player localplayer)
        {
            Character = _Character;
            // Heroes get 2 + (level - 1) / 2 slots and monsters 1 + (level - 1) / 4, capped at 20
            // and 10.
            MaxCaptureDice = CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(Character.battledata.CurrentXPLevel, Character is Hero);

            SlotCentres = new Vector2[MaxCaptureDice];
            float RowWidth = SlotsPerRow * SlotSize + (SlotsPerRow - 1) * SlotGap;
            // The row is centred on the reference width, 30% down the screen; adding half a slot
            // moves the left edge to the first slot's centre.
            Vector2 TopLeft = new Vector2((Game1.ReferenceScreenRes.X - RowWidth) * 0.5f + SlotSize * 0.5f, Game1.ReferenceScreenRes.Y * 0.3f);
            for (int i = 0; i < SlotCentres.Length; i++)
            {
                // Slots fill left to right, then wrap: slot 7 sits in column 2, row 1, offset
                // (192, 96) from the first centre.
                SlotCentres[i] = TopLeft + new Vector2((i % SlotsPerRow) * (SlotSize + SlotGap), (i / SlotsPerRow) * (SlotSize + SlotGap));
            }

            Fader = new GameObject();
            // Alpha is set to zero first and then lerped towards one, so the page fades in on each
            // set-up.
            Fader.SetAlpha(false, 0f, 0f, 0f);
            Fader.SetAlpha(true, 0.3f, 0f, 1f);
            SlotObject = new GameObject();
        }

        /// <summary>
        /// Returns true when an empty slot was tapped and the build overlay was asked for.
        /// </summary>
        public bool UpdateCaptureDicePurchaseScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            Fader.UpdateColours(DeltaTime);
            if (Game1.overlaymode != OverlayMode.None || Game1.Feature_Customization_CaptureDiceDisabled)
            {
                return false;
            }
            for (int t = 0; t < MultiTouchTapArray.Length; t++)
            {
                if (MultiTouchTapArray[t].X <= 0)
                {
                    continue;
                }
                // Testing starts at the current capture dice count, so built slots never open the
                // overlay, and when every slot is built the loop does nothing.
                for (int i = Character.battledata.CaptureDice; i < SlotCentres.Length; i++)
                {
                    Vector2 d = MultiTouchTapArray[t] - SlotCentres[i];
                    // A tap counts when it lies within 40 units of the slot's centre on each axis.
                    if (Math.Abs(d.X) <= SlotSize * 0.5f && Math.Abs(d.Y) <= SlotSize * 0.5f)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                        Game1.overlaymode = OverlayMode.BuyCaptureDiceSetUp;
                        return true;
                    }
                }
            }
            return false;
        }

        public void DrawCaptureDIcePurchaseScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance)
        {
            float alpha = Fader.fAlpha;
            TextFunctions.DrawJustifiedText(AllGameText.Customization_CaptureDice + " " + Character.battledata.CaptureDice + " / " + MaxCaptureDice, 5f,
                new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.3f - SlotSize), Color.Goldenrod, alpha, GameFont, pointspritebatch, true, true);
            Vector2 Origin = new Vector2(0.5f, 0.5f);
            for (int i = 0; i < SlotCentres.Length; i++)
            {
                bool Built = i < Character.battledata.CaptureDice;
                SlotObject.Draw(pointspritebatch, SpriteSheet, SlotCentres[i], new Vector2(SlotSize, SlotSize), 0f, true, Game1.WhitePixelRect, alpha * 0.3f, Color.DarkBlue, Origin);
                if (Built)
                {
                    SlotObject.Draw(pointspritebatch, SpriteSheet, SlotCentres[i], new Vector2(SlotSize * 0.7f, SlotSize * 0.7f), 0f, true, Game1.WhitePixelRect, alpha, Color.Goldenrod, Origin);
                }
                else
                {
                    TextFunctions.DrawJustifiedText("+", 5f, SlotCentres[i], Color.White, alpha, GameFont, pointspritebatch, true, true);
                }
            }
        }
    }
}
