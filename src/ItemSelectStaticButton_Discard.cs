/*
 * Grows and shrinks one static Unequip button and passes its taps on. SetUpDiscardButton must run
 * first to build the button and record its full-size button and text scales. UpdateDiscardButton
 * then runs each frame to read input and step a shared 0 to 1 factor toward TargetScale, which the
 * inventory item panel sets. DrawDiscardItemButton draws the button only while that factor is
 * above zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class ItemSelectStaticButton_Discard
    {
        private static FramedButton DiscardItemButton;

        internal static float TargetScale;
        private static float scale = 0f;
        private static float DefaultTextScale = 0f;
        private static float DefaultButtonScale = 0f;
        private static bool ScaleBackUpAfter = false;

        internal static void SetUpDiscardButton(Player localplayer)
        {
            TargetScale = 1f;
           float buttonheight = MonsterPedia.ButtonSacleForConstrictor;
           // This local hides the static scale field, so setting up the button leaves the
           // animation factor where it was.
           float scale = MonsterPedia.Buttonscale;

           scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
           buttonheight = 1f;

           DiscardItemButton = new FramedButton(ButtonResult.AssignItem, new Vector2(Game1.ReferenceScreenRes.X * 0.6f, 490), false, 0, buttonheight, false, 0, true, false, false, false, localplayer);
           DiscardItemButton.SetButtonText(true, AllGameText.Unequip, AllGameText.Unequiptwo);
           DiscardItemButton.DrawRect.Width = 30;
           DiscardItemButton.FlashingText = true;

           DiscardItemButton.scale = scale * Game1.ScreenRationReductionMultiplier.Y;
           DefaultButtonScale = DiscardItemButton.scale;
           // Both defaults are read once, after sizing, so UpdateSize can multiply them by the 0
           // to 1 factor without compounding earlier frames.
           DefaultTextScale = DiscardItemButton.ButtonText.scale;
        }


        internal static bool UpdateDiscardButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool Btnpressed = false;

            if (DiscardItemButton != null)
            {
                // A hidden button ignores taps; input is read only once the factor is above zero.
                if (scale > 0)
                    Btnpressed = DiscardItemButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
                
                if (scale != TargetScale)
                    UpdateSize(DeltaTime);
            }
            return Btnpressed;
        }

        private static void UpdateSize(float DeltaTime)
        {
            // Moves at 9 units per second: at a DeltaTime of 1/60 that is 0.15 a frame, so 0 to 1
            // takes seven frames, with the last step clamped from 1.05 to 1.
            if (scale < TargetScale)
                scale += (DeltaTime * 9);
            else if (scale > TargetScale)
                scale -= (DeltaTime * 9);

            scale = MathHelper.Clamp(scale, 0, 1.0f);

            // With ScaleBackUpAfter set, reaching zero while shrinking flips the target to 1, so
            // the button shrinks away and then grows straight back.
            if (scale == 0 && ScaleBackUpAfter && TargetScale == 0)
                TargetScale = 1;

            DiscardItemButton.scale = scale * DefaultButtonScale;
            DiscardItemButton.ButtonText.scale = scale * DefaultTextScale;
        }

        internal static void DrawDiscardItemButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            if (scale > 0 && DiscardItemButton != null)
                DiscardItemButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
        }

    }
}
