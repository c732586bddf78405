/*
 * Shows a fixed keyboard-controls message on the shared info screen and slides the message away
 * after its back button is pressed. The constructor builds a baseInfoScreen with the message text.
 * Each update advances an exit lerp and asks the info screen whether its button was clicked.
 * Drawing passes the lerp value as a horizontal offset, so the whole screen moves sideways while
 * it exits. The update returns true only on the frame the exit begins.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.WebBuild
{
    class KeyboardControlsLayout
    {
        baseInfoScreen baseinfo;
        /// <summary>
        /// Set once the exit starts, so later clicks do not restart the slide or report a second
        /// exit.
        /// </summary>
        bool Exiting;
        LerpHandler_Float lerper;

        public KeyboardControlsLayout(Player localplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
            lerper = new LerpHandler_Float();
            Exiting = false;
            baseinfo = new baseInfoScreen(localplayer, GameFont, "Controls:~~Tiny Dice Diungeon can be played with just the mouse!~~However, you can use the number keys 1-4 to stop dice, or 5 to roll all.~~Then press enter to attack the selected monster~~the game developers told me they wanted to add more keyboard controls, but I told them that people probably would never use the ones thay had already added! I am amazed you are even reading this screen! you should get back to attacking monsters and building dice...");
            // Zero replaces the info screen's default of 100, so the text box gets no extra
            // downward shift.
            baseinfo.ExtraYForTextBox = 0;
        }
        public bool UpdateWebControlDescription(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            bool BeginExit = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // The info screen is updated on every frame, even during the exit, so its own
            // animation keeps running.
            if (baseinfo.UpdateBaseInfoScreen(DeltaTime, MultiTouchTapArray, localplayer) && !Exiting)
            {
                BeginExit = true;
                Exiting = true;
                // Starts the lerp whose value becomes the X offset in DrawWebControlDescription.
                lerper.SetLerp(false, 1024f, 0, 3f);
            }
            return BeginExit;
        }
        public void DrawWebControlDescription(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet)
        {
            baseinfo.DrawBaseInfoScreen(pointspritebatchtoplayer, GameFont, HUDSheet, SpriteSheet, new Vector2(lerper.Value, 0));
        }
    }
}
