/*
 * Shows an info button and, when it is tapped, a newly built info screen. The static
 * InfoScreenActive lets other album code, such as the camera, ignore input while the screen is
 * open. While open, the screen's update returns true to close it; otherwise all input is emptied
 * and drags are cancelled, so nothing underneath reacts. Nothing here updates during a sticker
 * reveal.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using PrilaTro;

namespace PrilaTro.StickerCollectionScreen.Info
{
    class InfoController
    {

        InfoButton infobutton;

        InfoScreen infoscreen;

        internal static bool InfoScreenActive;

        internal static bool ForceCompleteSetInfo;

        public InfoController(Player localplayer, SpriteFont GameFont)
        {
            ForceCompleteSetInfo = false;
            infobutton = new InfoButton(localplayer);

            InfoScreenActive = false;

            infoscreen = new InfoScreen(GameFont);


        }

        public void UpdateInfoController(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Game1 Game1Instance)
        {
            if (!rev_NewStickersController.StickerRevalActive)
            {
                bool buttonResult = infobutton.UpdateButton(DeltaTime, MultiTouchTapArray);
                // ForceCompleteSetInfo opens the screen without a tap and is not cleared here.
                if ((buttonResult && !InfoScreenActive) || ForceCompleteSetInfo)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    InfoScreenActive = true;
                    // A new screen is built on each opening, so it starts from its initial state.
                    infoscreen = new InfoScreen(GameFont);


                }

                if (InfoScreenActive)
                {
                    bool ExitIncfoScreen = infoscreen.UpdateIncfoScreen(DeltaTime, MultiTouchTapArray, Game1Instance.localplayer);

                    if (ExitIncfoScreen)
                        InfoScreenActive = false;
                    else
                    {
                        Game1Instance.EmaptyAllInput_CancelDrags();
                    }
                }

            }
        }

        public void DrawInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Texture2D HUDSheet)
        {
            infobutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);

            // The button is always drawn, and the screen is drawn over it when open.
            if (InfoScreenActive)
                infoscreen.DrawInfoScreen(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
        }



    }
}
