/*
 * Shows a sign-in prompt on the shared info screen and reports when that prompt should close. The
 * update returns true when the info screen's back button is clicked. It also returns true once
 * SignInController reports a sign-in, so signing in elsewhere closes the prompt without a click.
 * Drawing adds no extra offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.WebBuild
{
    class WebSignInMessageForSignInController
    {
        baseInfoScreen baseinfo;
        public WebSignInMessageForSignInController(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Player localplayer)
        {
            baseinfo = new baseInfoScreen(localplayer, GameFont, "To save the game, you need to sign in to Sollenex!~~please do so now");
        }
        public bool UpdateWebSignInMessage(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
		{
            bool BackOnClick = baseinfo.UpdateBaseInfoScreen(DeltaTime, MultiTouchTapArray, localplayer);
            // Sign-in status overrides the click result. Once the player is signed in, the caller
            // therefore sees a close request on every frame.
            if (SignInController.mInstance.mIsSignInToSollenex)
            {
                BackOnClick = true;

            }
            return BackOnClick;
		}
        public void DrawWebSignInMessage(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet)
        {
            baseinfo.DrawBaseInfoScreen(pointspritebatch, GameFont, HUDSheet, SpriteSheet, Vector2.Zero);
        }

    }
}
