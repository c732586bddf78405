/*
 * Wraps the MonsterPedia page-type selector, a four-value TweakButton (all, seen, captured, DNA)
 * placed at (240,150), which moves vertically by a lerped offset. SetUpnewMonsterPediaTweakButtons
 * must run first because it creates both the TweakButton and the lerper. Each update advances the
 * lerp, hit-tests the TweakButton at the lerped position and, when the value steps left or right,
 * refreshes the title, sets nextpagetype and raises WaitingForPageTransition. Draw adds the same
 * lerped offset, so the drawn and tapped positions match.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    // this button has its own little file because it has a few stipulations about movements taht others dont

    class TweakButtonForMonsterpedia
    {
        // holds tweak button

        // has smae properties as the normal tweak button that stops us doing a call to put the buttons on screen
        // have to replicate that with an lerp handler
        public TweakButton TweakMode;
        /// <summary>
        /// The page chosen by the last step, valid once WaitingForPageTransition is true.
        /// </summary>
        public MonsterPediaPageType nextpagetype;

        /// <summary>
        /// Set on every step. Nothing in this class clears it.
        /// </summary>
        public bool WaitingForPageTransition;

        LerpHandler_Float lerper;

        public TweakButtonForMonsterpedia()
        {


        }
        public void SetUpnewMonsterPediaTweakButtons(int mode)
        {


            // Values run from 0 to 3 in steps of 1, one for each page type, and the title text
            // comes from GetModeToString.
            this.TweakMode = new TweakButton(new Vector2(240, 150), new Vector2(350, 4));
            this.TweakMode.mMaxLimit = 3;
            this.TweakMode.mMinLimit = 0;
            this.TweakMode.mStepValue = 1;
            this.TweakMode.mCurrentValue = mode;
            this.TweakMode.SetTitle(this.GetModeToString());
            this.TweakMode.SetCyclicflag(true);
            lerper = new LerpHandler_Float();
            // The lerp's value is used as a vertical offset added to both hit testing and drawing.
            lerper.SetLerp(true, 0, -300, 1);
        }

        /// <summary>
        /// Returns true when the selector stepped this frame, which is the same moment
        /// WaitingForPageTransition is raised.
        /// </summary>
        public bool UpdateItemGridButtons(Vector2[] MultitouchTouchLocations, float DeltaTime, Vector2 Offset)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);


            bool FoundSubscreenChoice = false;

            // The lerped vertical offset is added before hit testing, so taps match where the
            // button is drawn during its slide.
            TweakButton.BUTTON_TYPE TweakButtonState = this.TweakMode.UpdateOption(DeltaTime, MultitouchTouchLocations, Offset + new Vector2(0, this.lerper.Value));
            if (TweakButtonState == TweakButton.BUTTON_TYPE.LEFT || TweakButtonState == TweakButton.BUTTON_TYPE.RIGHT)
            {
                System.Console.WriteLine(this.TweakMode.mCurrentValue);
                FoundSubscreenChoice = true;
                this.TweakMode.SetTitle(this.GetModeToString());
                    
                    // Each value 0 to 3 maps to one page type, checked in order, so only the
                    // matching branch sets nextpagetype.
                    if (this.TweakMode.GetCurrentValue() == 0)
                    {
                        WaitingForPageTransition = true;
                        nextpagetype = MonsterPediaPageType.AllMonsters;
                    }
                    if (this.TweakMode.GetCurrentValue() == 1)
                    {
                        WaitingForPageTransition = true;
                        nextpagetype = MonsterPediaPageType.SeenMonsters;
                    }
                    if (this.TweakMode.GetCurrentValue() == 2)
                    {
                        WaitingForPageTransition = true;
                        nextpagetype = MonsterPediaPageType.CapturedMonsters;
                    }
                    if (this.TweakMode.GetCurrentValue() == 3)
                    {
                        WaitingForPageTransition = true;
                        nextpagetype = MonsterPediaPageType.DNAStore;
                    }

                

            }

            // Left and right play different sounds. Other button states play nothing.
            if (TweakButtonState == TweakButton.BUTTON_TYPE.LEFT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
            }
            else if (TweakButtonState == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
            }


            return FoundSubscreenChoice; // incase we want to force more updage

        }

        public void DrawItemGridButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            // Uses the same lerped offset as the update, so the drawn position matches the tapped
            // position.
            TweakMode.DrawTweakButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(0,lerper.Value)+ Offset);

        }

        private String GetModeToString()
        {
            String ReturnString = string.Empty; ;
            // The value is cast to int for the switch. Anything outside 0 to 3 leaves the title
            // empty.
            int CurrentValue = (int)this.TweakMode.GetCurrentValue();
            switch (CurrentValue)
            {
                case 0:
                    ReturnString =  AllGameText.TweakButton_AllMonsters;
                    break;
                case 1:
                    ReturnString =  AllGameText.TweakButton_MonstersSeen;
                    break;
                case 2:
                    ReturnString =  AllGameText.TweakButton_MonstersCaptured;
                    break;
                case 3:
                    ReturnString =  AllGameText.TweakButton_DNASamples;
                    break;

            }

            return ReturnString;
        }
    }
}
