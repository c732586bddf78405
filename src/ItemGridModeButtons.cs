/*
 * A single cycling selector switches the items screen between grid view modes. It writes the
 * choice into ItemsScreenController.GridViewMode and reports whether the mode changed, so the
 * caller can rebuild the grid. SetUpnewItemGridButtons has to run before update or draw, because
 * it creates the button both of them use.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class ItemGridModeButtons
    {
        private FramedButton NextPage;
        private FramedButton LastPage;    
        
        private TweakButton TweakMode;

        public ItemGridModeButtons()
        {
        }

        public void SetUpnewItemGridButtons()
        {
            TweakMode = new TweakButton(new Vector2(512, 50), new Vector2(420, 4));
            TweakMode.SetTitle(ItemsScreen_ItemGrid.GetItemsViewerViewTypeToString(ItemsScreenController.GridViewMode));
            // The range is 0 to 2 in steps of 1, and the value is cast straight to
            // ItemsViewerViewType, so it picks between the enum members numbered 0, 1 and 2.
            TweakMode.mMaxLimit = 2;
            TweakMode.mMinLimit = 0;
            TweakMode.mStepValue = 1;
            // Starts on the mode already in force, so reopening the screen keeps the last choice.
            TweakMode.mCurrentValue = (float)ItemsScreenController.GridViewMode;
            TweakMode.SetCyclicflag(true);
        }

        public bool UpdateItemGridButtons(Vector2[] MultitouchTouchLocations, float DeltaTime, Vector2 Offset)
        {
            bool ChangedSomething = false;
            TweakButton.BUTTON_TYPE modepress = TweakMode.UpdateOption(DeltaTime, MultitouchTouchLocations, Offset);
            if (modepress == TweakButton.BUTTON_TYPE.LEFT || modepress == TweakButton.BUTTON_TYPE.RIGHT)
            {
                System.Console.WriteLine(TweakMode.mCurrentValue);
                // Either arrow counts as a change, and the title is refreshed afterwards to match
                // the new mode.
                ItemsScreenController.GridViewMode = ((ItemsViewerViewType)(int)TweakMode.mCurrentValue);
                ChangedSomething = true;
                TweakMode.SetTitle(ItemsScreen_ItemGrid.GetItemsViewerViewTypeToString(ItemsScreenController.GridViewMode));
            }

            if (modepress==TweakButton.BUTTON_TYPE.LEFT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
            }
            else if (modepress == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
            }
            return ChangedSomething;
        }

        public void DrawItemGridButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {            
            TweakMode.DrawTweakButton(pointspritebatch, SpriteSheet, GameFont, Offset);
        }
    }
}
