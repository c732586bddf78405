/*
 * Shows the Dice-O-Pedia button on the dice customization screen and slides a full-screen
 * Dice-O-Pedia page down over the screen when it is pressed. A press creates a fresh Diceopedia
 * from the dice fields the caller set beforehand, and a float lerper then drives the shared
 * vertical offset that moves both the button and the page. The page is updated and drawn only
 * while that offset is not zero, and Diceopedia calls ReturnToDiceCustomizationScreen to slide it
 * back up. Nothing here runs or draws while any tutorial mode is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;





namespace PrilaTro.DiceOPedia
{
    class DicopediaButton
    {
        /// <summary>
        /// Static, so every instance and the button's own update and draw share one offset; Y is
        /// copied from the lerper every frame.
        /// </summary>
        internal static Vector2 VerticalDiceopediaOffset = Vector2.Zero;
        public DiceType selecteddicetypeinCustomizationScreen;
        public int LevelUnlocckedAt;
        public Element_Or_AttackType elementforselectedDice;
        FramedButton diceopediabutton; 
        public bool IsNowOffScreen = false;
        LerpHandler_Float lerper;
        /// <summary>
        /// Guards the open path so a held or repeated press does not rebuild the page while it is
        /// already showing.
        /// </summary>
        public bool ShowingDiceOpedia = false; //dont set this value to true externaly. we control this.
        Diceopedia dicopediamanager;


        public DicopediaButton(Player localplayer)
        {
          lerper = new LerpHandler_Float();
            diceopediabutton = new FramedButton(ButtonResult.GoBack, new Vector2(330, 90), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, true, localplayer);
            diceopediabutton.SetToAlternateButtonSize(2);
            diceopediabutton.scale = DiceBuilder_FramedButtons.Buttonscales*(0.6f);
            diceopediabutton.DrawRect.Width = 90;
            diceopediabutton.SetButtonText(false, AllGameText.DiceOPedia_DiceOPedia, string.Empty);
            diceopediabutton.SetButtonType(true);
            diceopediabutton.LerpSpeedMultiplier = 2f;
        }



        
        public void UpdateDiceoediaButton(Vector2[] Multitouchtaparray, float DeltaTime, SpriteFont GameFont, Player localplayer)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None)
            {
                bool ButtonPressed = diceopediabutton.UpdateButton(Multitouchtaparray, DeltaTime, VerticalDiceopediaOffset);
                if (ButtonPressed && !ShowingDiceOpedia)
                {
                    Diceopedia.isPediaActive = true;
                    // Starts the slide toward 768; DrawDiceOpediaButton subtracts 768 from the
                    // offset, so at 768 the page sits at its resting position.
                    lerper.SetLerp(false, 768f, 0,2f);
                    ShowingDiceOpedia = true;
                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.DiceOPedia);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    // A new page is built on each open, so the three dice fields must be set
                    // before the press that opens it.
                    dicopediamanager = new Diceopedia(GameFont, localplayer, selecteddicetypeinCustomizationScreen, elementforselectedDice, LevelUnlocckedAt);
                }
                
                    
                    // Runs every frame, not only after a press, so the slide back to 0 started by
                    // ReturnToDiceCustomizationScreen also advances.
                    lerper.UpdateLerpHandler(DeltaTime);
                    VerticalDiceopediaOffset.Y = lerper.Value;
                    // The page stays live during the slide out and stops updating once the offset
                    // reaches 0.
                    if (dicopediamanager != null && lerper.Value != 0)
                    {
                        dicopediamanager.UpdateDiceOPedia(DeltaTime, Multitouchtaparray, this, localplayer);
                    }
                    if (lerper.Value <= 0)
                    {
                        Diceopedia.isPediaActive = false;
                    }
                
                
                
            }
        }

        /// <summary>
        /// Speeds up the button's own exit lerp so it leaves faster than its default multiplier of
        /// 2.
        /// </summary>
        public void LerpOffScreen()
        {
            IsNowOffScreen = true;
            diceopediabutton.LerpOffScreen();
            diceopediabutton.LerpSpeedMultiplier = 4f;
        }
        

        /// <summary>
        /// Called from Diceopedia when back is pressed; clearing ShowingDiceOpedia lets the next
        /// press open a new page.
        /// </summary>
        public void ReturnToDiceCustomizationScreen()
        {
            lerper.SetLerp(false, 0, 0, 2f);
            ShowingDiceOpedia = false;
        }

        public void DrawDiceOpediaButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Game1 Game1Instance)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None)
            {
                diceopediabutton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, VerticalDiceopediaOffset);
                if (VerticalDiceopediaOffset.Y != 0)
                {
                    // Page offset is the slide offset minus 768, for example Y = 384 gives -384,
                    // so the page is half hidden above the top edge.
                    Vector2 DiceOPediaOffset = new Vector2(0, (-768) + VerticalDiceopediaOffset.Y);
                    if (dicopediamanager != null && lerper.Value != 0)
                    {
                        dicopediamanager.DrawDicePedia(pointspritebatch, GameFont, HUDSheet, SpriteSheet, DiceOPediaOffset, Game1Instance);
                    }
                }
                

            }
        }


    }
}
