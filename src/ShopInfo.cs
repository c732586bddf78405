/*
 * Wraps a TutorialBox that shows one speech message, with its position and frame string chosen by
 * a miner flag. SetForMiner must be called before SetUpShopIndfo to take effect, and nothing here
 * clears the flag.
 */
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class ShopInfo
    {
        TutorialBox tutorialbox;

        bool minerSetting;
        public void SetUpShopIndfo(SpriteFont GameFont, string Message)
        {
            tutorialbox = new TutorialBox();
            float Message1 = 3f;

            Vector2 LocationOnScreen = new Vector2(Game1.ReferenceScreenRes.X * 0.2f , 140);


            string frame = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";

            // The miner layout places the box further left and higher up, and uses a shorter frame
            // string.
            if (minerSetting == true)
            {
                LocationOnScreen = new Vector2(Game1.ReferenceScreenRes.X * 0.07f, 70);
                frame = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
            }
            tutorialbox.SetUpTutorial(Message, GameFont, ActiveTutorialMode.None, true, LocationOnScreen, frame, Message1, false);
            tutorialbox.paragraph.ff_frame.SetForSpeech();
        }

        public void SetForMiner()
        {
            minerSetting = true;
        }
        /// <summary>
        /// This method and DrawInfo need SetUpShopIndfo to have created the box first.
        /// </summary>
        public void UpdateInfo(float DeltaTime)
        {
            tutorialbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
        }
    }
}
