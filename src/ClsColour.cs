/*
 * Holds named colour presets for screen states, each applied through the inherited SetAllColours
 * or SetColours. Several presets also switch a ScrollingBackground's colour mode. Some share the
 * same values: splash and demonstration screen both set all ones, while demonstration purpose and
 * preview both set all zeros.
 */
namespace PrilaTro
{
    class ClsColour : GameObject
    {
        public ClsColour()
        {


        }


        public void SetColourForSplash()
        {
            SetAllColours(1f, 1f, 1f);
        }

        public void SetCOloursForDemonstrationPurpose()
        {
            SetAllColours(0f, 0f, 0f);
        }

        public void SetColoursForHuntingGrounds()
        {
            SetColours(true, 0f, 1f, 1f, 1f, 0.2f, 0f, 0f);
        }

        public void SetCOloursForDemonstrationScreen()
        {
            SetAllColours(1f, 1f, 1f);
        }

        public void SetForPreviewScreen()
        {
            SetAllColours(0f, 0f, 0f);
        }

        public void SetUp()
        {
            SetColours(false, 3f, 1f, 1f, 1f, 0.2f, 0.2f, 0.5f);
        }

        public void SetForGame()
        {
            SetColours(false, 0f, 0f, 0f, 0f, 0f, 0f, 0f);
        }

        public void SetUpForTitleScreen(ScrollingBackground scrollingbackgroundformenu)
        {
            // The title screen reuses the quests preset, including its background colour mode.
            SetForQuests(scrollingbackgroundformenu);
        }


        public void SetForQuests(ScrollingBackground scrollingbackgroundformenu)
        {
            SetAllColours(0f, 0f, 0f);
            scrollingbackgroundformenu.SetColourMode(MenuState.Quests);
        }

        public void SetForHeroes()
        {
            SetColours(true, 0.5f, 1f, 1f, 1f, 0f, 0f, 0f);
        }

        public void SetForMonsterpedia(ScrollingBackground scrollingbackgroundformenu)
        {
            // Changes only the background's mode; this object's own colours stay as they were.
            scrollingbackgroundformenu.SetColourMode(MenuState.Monsters);
        }



    }
}
