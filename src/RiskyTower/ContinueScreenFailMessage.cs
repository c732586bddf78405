/*
 * Shows a tutorial-style message box on the continue screen. It uses the won text when the current
 * room has reached the level's room limit and the failed text otherwise. The box is set up once in
 * the constructor, and the two methods forward each frame's update and draw calls to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyTower
{
    class ContinueScreenFailMessage
    {
        TutorialBox tutbox;

        public ContinueScreenFailMessage(SpriteFont GameFont)
        {
            tutbox = new TutorialBox();

            string StringToDisplay = AllGameText.TowerFailedInfo;
            // Reaching or passing the maximum room counts as a win.
            if(Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                StringToDisplay = AllGameText.TowerWonInfo;
            }


           tutbox.SetUpTutorial(StringToDisplay, GameFont, ActiveTutorialMode.None,true,new Vector2(100,100),"XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",3,false);
        }

        public void updaeContinueScreenFailMessage(float DeltaTime)
        {
            tutbox.UpdateTutorialBox(DeltaTime);
        }
        public void DrawContinueScreenFailMessage(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);

        }
    }
}
