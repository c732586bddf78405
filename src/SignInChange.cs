/*
 * Screen shown when the signed-in identity has changed. CheckSignInForChange reads the sign-in
 * type into a display label and, when it reports a change, moves the game state to
 * SignInChangeSetUp. SetUpSignInCHange must run before the update and draw methods, because it
 * creates the message box and the KongButton that they use. Each update runs the check again and
 * sends the game to SplashSetUp once the check returns false.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
namespace PrilaTro
{
    class SignInChange
    {
        /// <summary>
        /// These are static, so the label and both IDs are shared by all instances and are read
        /// when the message is built.
        /// </summary>
        static string OldID,NewConfictingID,Type;

        TutorialBox tutbox;

        KongButton kongbutton;

        static bool KongLocked;
        public SignInChange()
        { }


        internal static bool CheckSignInForChange()
        {
            string mType = SignInController.mInstance.GetSignInType();
            bool hasValue=false;

            // Only the two listed type strings set a label; any other value leaves Type unchanged.
            if(mType=="GameCentre")
            {
                Type="Game center";
            }

            else if (mType == "Sollenex")
            {
                Type = "Sollenex";
            }

            // Skipped while gamestate is already SignInChange, so running the check again from
            // that state does not send the game back to setup.
            if (hasValue && Game1.gamestate != GameState.SignInChange)
            {
                Game1.nextgamestate = GameState.SignInChangeSetUp;
                Game1.gamestate = GameState.SignInChangeSetUp;
            }

            return hasValue;
        }
        public void SetUpSignInCHange(SpriteFont GameFont,ScrollingBackground scrollingBG1)
        {
            tutbox = new TutorialBox();
            // The message joins fixed text pieces around Type, the conflicting ID and the old ID,
            // so Type must already be set by an earlier check.
            tutbox.SetUpTutorial(AllGameText.SignInChange_The+Type+AllGameText.SignInChange_IDChanged+NewConfictingID+AllGameText.SignInChange_SignIn+OldID+AllGameText.SignInChange_Beginning, GameFont, ActiveTutorialMode.None, true, new Vector2(200, 180), "KKKKKKKKKKKKKKKKKKKKKKKKKKKKKKKK", 4,false);
           
            // Creating a KongButton resets the shared KongButton.canPress to true.
            kongbutton = new KongButton();
            kongbutton.vLocation=new Vector2(512,600);
            kongbutton.SetAlpha(false, 1, 0, 1);

            if (scrollingBG1 == null)
            {
                Random rnd = new Random();
                scrollingBG1 = new ScrollingBackground(rnd);
            }

        }

        public void UpdateSigninChange(float DeltaTime,ScrollingBackground scrollingbackgroundformenu,Vector2[] MultiTouchTapArray)
        {
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            
         
            tutbox.UpdateTutorialBox(DeltaTime);
            kongbutton.UpdateColours(DeltaTime);

            if (kongbutton.CheckButtonSelected(MultiTouchTapArray, false, Vector2.Zero))
            {

            }



            // This check runs every frame, so the screen closes on the first frame it returns
            // false.
            if (!CheckSignInForChange())
            {
                Game1.gamestate = GameState.SplashSetUp;
                Game1.nextgamestate = GameState.SplashSetUp;
            }

        }


        public void DrawSigninCHange(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, ScrollingBackground scrollingBG, Texture2D SpriteSheet)
        {
            // Layers are drawn back to front: background, message box, flashing title, then the
            // button on top.
            scrollingBG.DrawScrollingBackGround(pointspritebatch, SpriteSheet);

            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);

            TextFunctions.DrawJustifiedText(AllGameText.SignInChange_SignInChange, 7, new Vector2(512, 100), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true,true);
            
         
            kongbutton.DrawKongButton(pointspritebatch, HUDSheet, Vector2.Zero);

           
        }


    }
}
