/*
 * Blocks play when remote data reports a newer version. A static check switches the game to the
 * force-update setup state. An instance then shows a download prompt in a tutorial box over the
 * menu's scrolling background, with a flashing title.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro {
    internal class version_number_force_update {
        TutorialBox tutbox;

        public version_number_force_update() {
        }

        internal static void CheckVersionNumberFromRemoteData( float RemoteDataVersionNumber) {
            // Only a strictly greater remote number triggers the switch; an equal or older number
            // leaves both state fields unchanged.
            if ( RemoteDataVersionNumber>Game1.VersionNumber) {
               
                Game1.nextgamestate=GameState.forceupdate_setup;
                Game1.gamestate=GameState.forceupdate_setup;
            }
        }

        /// <summary>
        /// This must run before the update and draw methods, which use the tutorial box it creates.
        /// </summary>
        public void SetUpSignforce_update( SpriteFont GameFont) {
          
            tutbox=new TutorialBox();

            tutbox.SetUpTutorial(AllGameText.ForceUpdate_GoDownload, GameFont, ActiveTutorialMode.None, true, new Vector2( 200, 180), "KKKKKKKKKKKKKKKKKKKKKKKKKKKKKKKK", 4, false);
        }

        public void Updateforce_update( float DeltaTime, ScrollingBackground scrollingbackgroundformenu,
            Vector2[] MultiTouchTapArray) {
            scrollingbackgroundformenu.UpdateScrollingBackGround( DeltaTime);
            tutbox.UpdateTutorialBox( DeltaTime);
        }

        public void Drawforce_update( SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet,
            ScrollingBackground scrollingBG, Texture2D SpriteSheet) {
            scrollingBG.DrawScrollingBackGround( pointspritebatch, SpriteSheet);
            tutbox.DrawTutorialBox( GameFont, pointspritebatch, HUDSheet);
            TextFunctions.DrawJustifiedText( AllGameText.ForceUpdate_NewAdventures, 7, new Vector2( 512, 100), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
        }
    }
}
