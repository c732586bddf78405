/*
 * Runs the quest summary state: it scrolls a background, draws the title, and hands update and
 * draw to one of two child screens chosen once in the constructor. A reminder screen is used
 * unless both the architect's office and the quest house are built far enough; otherwise the quest
 * results manager runs. When the active child reports true, the update sets the next state to
 * ResultsSetUp and starts a screen fade.
 */
using System;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro.Quests.QuestResultsScreen
{
    class QuestResultsScreenManager
    {
        Boolean ArchitectIsBuilt;
        Boolean QuestsAreBuilt;
        Boolean Exiting;
        PrilaTro.Quests.QuestResults.UnlockTheArchitectScreen unlockthearchtectscreen;
        PrilaTro.Quests.QuestResults.QuestResultsUpdateManager questresults_updatemanager;
        Boolean DisplayingReminder;
        ScrollingBackground scroller;
        public QuestResultsScreenManager(SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            scroller = new ScrollingBackground(Game1.Rnd);
            scroller.SetAllColours(1, 0.8f, 0);

            Exiting = false;
            ArchitectIsBuilt = false;
            QuestsAreBuilt = false;


            if (Player.BuildingConstructionLevel[(int)PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] > 0)
            {
                ArchitectIsBuilt = true;
            }
            // The quest house counts as built only from construction level 3 up, while the office
            // needs any level above 0.
            if (Player.BuildingConstructionLevel[(int)PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)] >=
                3)
            {

                QuestsAreBuilt = true;
            }

            if (!QuestsAreBuilt || !ArchitectIsBuilt)
            {
          
                unlockthearchtectscreen = new PrilaTro.Quests.QuestResults.UnlockTheArchitectScreen(ArchitectIsBuilt, GameFont);
                DisplayingReminder = true;
            }
            else
            {
                // The battle counts as won when the selected hero's health is above zero.
                questresults_updatemanager = new PrilaTro.Quests.QuestResults.QuestResultsUpdateManager(localplayer, GameFont, localplayer.heroes[SelectedLocalPlayerID].battledata.Health > 0);
            }
        }

        /// <summary>
        /// Area progress overrides the disable flag: with more than 3 unlocked levels in area 2, or
        /// more than 1 in area 3, it returns true even when the office feature is disabled. E.g. 4
        /// levels in area 2 gives true.
        /// </summary>
        internal static Boolean CheckWhetherQuestsShouldShow()
        {
            Boolean Show = true;

            if (Game1.Feature_ArchitectsOfficeIsDisabled)
            {
                Show = false;
            }

            if (Player.UnlockedLevelsPerArea[2] > 3
                || Player.UnlockedLevelsPerArea[3] > 1)
            {
                Show = true;
            }


            return Show;
        }
        public void UpdateQuestResultsManager(float DeltaTime, Vector2[] MultiTouchTapArray, ScreenFade screenfade, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            scroller.UpdateScrollingBackGround(DeltaTime);

            bool ReturnButtonPressed = false;
            {
                if (DisplayingReminder)
                {
                    ReturnButtonPressed = unlockthearchtectscreen.UpdateUnlockArchitectSCreen(DeltaTime, MultiTouchTapArray);
                }
                else
                {
                    ReturnButtonPressed = questresults_updatemanager.UpdateQuestResultsUpdateManager(DeltaTime, MultiTouchTapArray, GameFont, localplayer, SelectedLocalPlayerID);
                }
            }

            // Both children's results go through the same exit path, so either screen leads to
            // ResultsSetUp.
            if (!Exiting && ReturnButtonPressed)
            {


                Game1.nextgamestate = GameState.ResultsSetUp;
                screenfade.BeginFade(true);
            }
        }

        public void DrawQuestResultsManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer)
        {
            // The background is drawn first, then the title, before the child screen.
            scroller.DrawScrollingBackGround(pointspritebatch, SpriteSheet);
            TextFunctions.DrawTextWithDropShadow(TransitionalText.QuestSummary, 5f, new Vector2(50, 50), Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            if (DisplayingReminder)
            {
                unlockthearchtectscreen.DrawArchitectsScreen(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            }
            else
            {
                questresults_updatemanager.DrawQuestResultsUpdateManager(pointspritebatch, SpriteSheet, HUDSheet, GameFont, localplayer);
            }

        }

    }
}
