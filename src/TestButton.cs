/*
 * Decides, for several kinds of button, whether a press may be accepted right now. Every overload
 * requires three things. The button is non-null and its inner button is enabled. No tutorial mode
 * is active. Input has not been cleared this frame. They differ only in how they judge that the
 * button is in place.
 */
namespace PrilaTro
{
    static class TestButton
    {
        /// <summary>
        /// The button must sit exactly at ActiveTargetLocation. A button that is still sliding into
        /// place is refused.
        /// </summary>
        public static bool canPressBackButton(FramedButton button)
        {
            bool Clicked = false;

            if (button != null && button.enabled)
            {
                if (button.vLocation == button.ActiveTargetLocation && Game1.tutorialmode == ActiveTutorialMode.None && Game1.InputHasBeenCleared == false)
                {
                    Clicked = true;
                }
            }

            return Clicked;
        }

        public static bool canPressBackButton(CharacterSelect_OKButton_NonStatic button)
        {
            bool Clicked = false;

            if (button != null && button.OKButton.enabled)
            {
                // Here "in place" means the X position is greater than 0. A button parked at or
                // left of the screen's left edge is refused. The next three overloads use the same
                // test.
                if (button.OKButton.vLocation.X > 0 && Game1.tutorialmode == ActiveTutorialMode.None && Game1.InputHasBeenCleared == false)
                {
                    Clicked = true;
                }
            }
            return Clicked;
        }

        public static bool canPressBackButton(CharacterSelect_MonsterSellNavButton button)
        {
            bool Clicked = false;

            if (button != null && button.NavigationButton.enabled)
            {
                if (button.NavigationButton.vLocation.X > 0 && Game1.tutorialmode == ActiveTutorialMode.None && Game1.InputHasBeenCleared == false)
                {
                    Clicked = true;
                }
            }

            return Clicked;
        }

        public static bool canPressBackButton(DiceSmasherCancelButton button)
        {
            bool Clicked = false;

            if (button != null && button.BackButton.enabled)
            {
                if (button.BackButton.vLocation.X > 0 && Game1.tutorialmode == ActiveTutorialMode.None && Game1.InputHasBeenCleared == false)
                {
                    Clicked = true;
                }
            }
            return Clicked;
        }

        public static bool canPressBackButton(BackOKButton button)
        {
            bool Clicked = false;

            if (button != null && button.Back_OKButton.enabled)
            {
                if (button.Back_OKButton.vLocation.X > 0 && Game1.tutorialmode == ActiveTutorialMode.None && Game1.InputHasBeenCleared == false)
                {
                    Clicked = true;
                }
            }
            return Clicked;
        }

        public static bool canPressBackButton(OKButton button)
        {
            bool Clicked = false;

            // For OKButton the checked member is its BackButton.
            if (button != null && button.BackButton.enabled)
            {
                if (button.BackButton.vLocation.X > 0 && Game1.tutorialmode == ActiveTutorialMode.None && Game1.InputHasBeenCleared == false)
                {
                    Clicked = true;
                }
            }
            return Clicked;
        }
    }
}
