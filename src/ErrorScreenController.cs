/*
 * Builds and runs the error overlay from five parts: an error button, character portraits, the
 * ErrorInfo message, a ShopLerper that supplies the message's slide offset, and a cancel button.
 * SetUpErrorSCreen must run first, since it creates every part the update and draw methods call.
 * When the cancel button reports a tap, the update plays the back sound, starts each part moving
 * off screen and sets Game1.OverlayExiting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
    class ErrorScreenController
    {
        #region Close Button
        DiceSmasherCancelButton cancelbutton;

        InternetErrorButton errorButton;
        #endregion

        #region Character Portrait

        MonsterHunter_CharacterPortraitManager characterportraitmanager;

        #endregion

       

        ErrorInfo errorInfo;

       

     

       

        #region Floating Button
        ShopLerper shoplerper;
        #endregion
        public ErrorScreenController()
        { }

        public void SetUpErrorSCreen(Hero hero, SpriteFont GameFont, Player localplayer)
        {



            errorButton = new InternetErrorButton();
            errorButton.SetUpErrorButton(localplayer);

            characterportraitmanager = new MonsterHunter_CharacterPortraitManager();
            characterportraitmanager.SetUpMonsterHunterPortraits(hero, true, 620);
            characterportraitmanager.SetUpErrorPortraits();

            errorInfo = new ErrorInfo();
            // The message is chosen here, so each new error screen advances ErrorInfo's shared hit
            // counter exactly once.
            errorInfo.SetUpNewErrorInfo(GameFont);

            shoplerper = new ShopLerper();
            shoplerper.SetUp();


            cancelbutton = new DiceSmasherCancelButton();
            cancelbutton.SetUpBackButton(localplayer);

		

        }


        public void UpdateErrorSCreen(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray)
        {
            
            characterportraitmanager.UpdateMonsterHunterPortraits(DeltaTime);

            errorInfo.UpdateErrorInfo(DeltaTime);


            shoplerper.Update(DeltaTime);
            

            #region Cancel button.
            errorButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
            // Both buttons are updated every frame with the same taps, but only the cancel
            // button's result is acted on.
            bool CancelResult = cancelbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

            if (CancelResult == true)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
                cancelbutton.LerpOffScreen();
                shoplerper.LerpOffscreen();
                errorButton.LerpOffScreen();


                characterportraitmanager.LerpBackToPedia();

                // This only sets a shared flag. Nothing in this class reads it, and the parts keep
                // updating while they slide away.
                Game1.OverlayExiting = true;

               

                
            }
            #endregion
        }



        public void DrawErrorSCreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {

            errorButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);


            characterportraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, Vector2.Zero);


            cancelbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);


            // Drawn last, so the message sits on top of the other parts. Its position follows the
            // lerper's current offset, copied into a new Vector2 each frame.
            errorInfo.DrawErrorInfo(GameFont,pointspritebatch,HUDSheet,new Vector2(shoplerper.lerpoffsetmanager.Offset.X,shoplerper.lerpoffsetmanager.Offset.Y));
        }
    }
}
