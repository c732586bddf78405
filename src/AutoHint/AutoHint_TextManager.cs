/*
 * Picks one of ten description lines with a static randomizer and shows it in a tutorial box set
 * up for speech. SetupText must run first, because the update and draw calls use the box it
 * creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.AutoHint {
    internal class AutoHint_TextManager {
        /// <summary>
        /// Static, so its state carries over between every instance and every call to SetupText.
        /// </summary>
        private static UniqueRandomizer randomizer = new UniqueRandomizer(0, 9);
        private TutorialBox tutbox;
        public AutoHint_TextManager() {
        }
        public void SetupText(SpriteFont GameFont) {
            int choo = randomizer.GetValue();
            // Default line, kept if the randomizer returns a value outside 0 to 9.
            string TextInput = AllGameText.stri9ngmandesc01;
            switch(choo) {
                case 0:
                TextInput = AllGameText.stri9ngmandesc01;
                    break;
                case 1:
                     TextInput = AllGameText.stri9ngmandesc02;
                    break;
                case 2:
                    TextInput = AllGameText.stri9ngmandesc03;
                    break;
                case 3:
                    TextInput = AllGameText.stri9ngmandesc04;
                    break;
                case 4:
                    TextInput = AllGameText.stri9ngmandesc05;
                    break;
                case 5:
                    TextInput = AllGameText.stri9ngmandesc06;
                    break;
                case 6:
                    TextInput = AllGameText.stri9ngmandesc07;
                    break;
                case 7:
                    TextInput = AllGameText.stri9ngmandesc08;
                    break;
                case 8:
                    TextInput = AllGameText.stri9ngmandesc09;
                    break;
                case 9:
                    TextInput = AllGameText.stri9ngmandesc10;
                    break;
            }
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(TextInput, GameFont, ActiveTutorialMode.None, true, new Vector2(400, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
            // Runs after SetUpTutorial, so the paragraph and its frame exist when the speech style
            // is applied.
            tutbox.paragraph.ff_frame.SetForSpeech();
        }
        public void UpdateAutointText(float DeltaTime) {
            tutbox.UpdateTutorialBox(DeltaTime);
        }
        public void DrawAutoHintText(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Vector2 Offset) {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
        }
    }
}
