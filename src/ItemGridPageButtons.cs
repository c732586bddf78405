/*
 * Previous and next page arrows for the item grid. Each arrow is created only when
 * ItemsScreen_ItemGrid reports another page after this one, or a page number above zero. A tap
 * moves the shared ItemGridPageNumber up or down and returns true, so the caller can rebuild the
 * grid. SetUpNextPageButtons reads the grid's static page state, so it must run after the grid is
 * built, and again after every page change, to refresh which arrows exist.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class ItemGridPageButtons
    {
        FramedButton NextPageButton;
        FramedButton PreviousPageButton;

        /// <summary>
        /// These flags guard every use of the two buttons, which stay null when their page does not
        /// exist.
        /// </summary>
        bool NextActive, PreviousActive;

        public ItemGridPageButtons()
        {
        }

        public void SetUpNextPageButtons(Player localplayer)
        {
            NextActive = false;
            PreviousActive = false;
            // Shifts both arrows right, so next sits at X 970 and previous at X 920.
            float Xoffset = 170;

            if (ItemsScreen_ItemGrid.ThereIsAnotherPageAfterThisOne)
            {
                NextPageButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(800 + Xoffset, 50), false, 1, 1, true, 0, false, true, false, true, localplayer);
                NextPageButton.SetToAlternateButtonSize(0);
                NextPageButton.SetButtonText(false, ">", string.Empty);
                NextPageButton.LerpSpeedMultiplier = 2;
                // Set after SetToAlternateButtonSize, so this width overrides any width that call
                // gave.
                NextPageButton.DrawRect.Width = 10;
                NextActive = true;
            }
            if (ItemsScreen_ItemGrid.ItemGridPageNumber > 0)
            {
                PreviousPageButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(750 + Xoffset, 50), false, 1, 1, true, 0, false, true, false, true, localplayer);
                PreviousPageButton.SetToAlternateButtonSize(0);
                PreviousPageButton.SetButtonText(false, "<", string.Empty);
                PreviousPageButton.LerpSpeedMultiplier = 2;
                PreviousPageButton.DrawRect.Width = 10;
                PreviousActive = true;
            }
        }


        public bool UpdatePageButtons(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool ChangedSometing_ForceGridRefresh = false;

            bool Next = false;
            bool Prev = false;
            if (NextActive)
            {
                Next = NextPageButton.UpdateButton(MultiTouchTapArray, DeltaTime);
                if (Next)
                {
                    ItemsScreen_ItemGrid.ItemGridPageNumber++;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                }
            }
            if (PreviousActive)
            {
                Prev = PreviousPageButton.UpdateButton(MultiTouchTapArray, DeltaTime);
                if (Prev)
                {
                    ItemsScreen_ItemGrid.ItemGridPageNumber--;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
                }
            }


            // If both arrows are tapped in one frame, the page number ends where it started, but
            // the method still reports a change.
            if (Next || Prev)
            {
                ChangedSometing_ForceGridRefresh = true;
            }

            return ChangedSometing_ForceGridRefresh;
        }

        public void DrawPageButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (NextActive)
            {
                NextPageButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
            }
            if (PreviousActive)
            {
                PreviousPageButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
            }
        }
    }
}
