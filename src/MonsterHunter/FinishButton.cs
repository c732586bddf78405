/*
 * Places an OK button for the end of a monster reveal and reports when it is tapped. The button's
 * X is mirrored across 1024, and a float lerper is started. The update method drops any tap while
 * the lerper's value is above 10; a counted tap runs the unlock checks and plays a sound. The draw
 * method shifts the button sideways by the same lerper value, so one value sets both where the
 * button sits and whether it accepts taps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    /// <summary>
    /// A simple class to manaage teh where the continue button is afteer a reveal
    /// </summary>
    class FinishButton
    {
        BackOKButton FinishedRevealButton;
        LerpHandler_Float lerper;
        public FinishButton(Player localplayer)
        {
            FinishedRevealButton = new BackOKButton(localplayer);
            // Mirrors the button across X = 1024; for example, a button at X 100 moves to 924.
            // Both target locations are then set to that same X.
            FinishedRevealButton.Back_OKButton.vLocation.X = 1024 - FinishedRevealButton.Back_OKButton.vLocation.X;
            FinishedRevealButton.Back_OKButton.ActiveTargetLocation.X = FinishedRevealButton.Back_OKButton.vLocation.X;
            FinishedRevealButton.Back_OKButton.TargetLocation.X = FinishedRevealButton.Back_OKButton.vLocation.X;

            FinishedRevealButton.Back_OKButton.SetButtonType(true);
            FinishedRevealButton.Back_OKButton.SetButtonText(false, AllGameText.OK, " ");


            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 512, 3);
        }
        public bool UpdateFinishedRevealButton(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer)
        {
            // True when the wrapped button reports a press this frame; the lerper check below may
            // still cancel it.
            bool FinishedRevea = FinishedRevealButton.UpdateBackOKButton(MultiTouchTapArray,DeltaTime);

            // The lerper is updated only after this check, so a tap is judged against the previous
            // frame's value.
            if (lerper.Value > 10) { FinishedRevea = false; }

            if (FinishedRevea)
            {
                // These unlock checks and the sound run only on a press that passed the lerper
                // check.
                CharactersUnlockedCalculator.CheckUplockedCharacters(localplayer);
                PrilaTro.Pokemans_revealScreen.NewHeroRevealed.CheckForNewHeroUnlocked(localplayer);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
            }

            lerper.UpdateLerpHandler(DeltaTime);

            return FinishedRevea;
        }

        public void ActiavetButton()
        {

        }

        public void DrawFinishedRevealButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float LerpingOffXOffset)
        {
            // The horizontal shift is the lerper value plus the caller's slide offset.
            FinishedRevealButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerper.Value + LerpingOffXOffset, 0));
        }
    }
}
