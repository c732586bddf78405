/*
 * Drives the screens shown after a tower run, in two modes: first a continue screen, then the
 * reward screen with the floor view. In continue mode, a confirmed choice starts a fade. It then
 * either leaves for game setup without resetting the dungeon, or restores the player id saved
 * before entering the tower and moves to the next set-up state. SetToTowerFloorView creates the
 * reward screen and switches mode, so it must run before reward mode is updated or drawn.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.RiskyTower;
namespace PrilaTro
{
    class RiskyTowerResultsManager
    {
        RiskyTowerRewardScreen riskytowerrewardscreen;
        RiskyTowerContinueScreen continuescreen;
        bool ModeIsShowingContinueScreen;
        bool SwitchingToContinueScreen;
        /// <summary>
        /// It is static, so it outlives this manager. The continue path copies it back into the
        /// game's selected player id.
        /// </summary>
        internal static int PlayerIDSelectedBeforeEnteringTower = 0;
        public RiskyTowerResultsManager(CharacterSelect characterselect, Player localplayer, ref int SelectedLocalPlayerID, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont)
        {
            continuescreen = new RiskyTowerContinueScreen();
            ModeIsShowingContinueScreen = true;
            continuescreen.SetUpRiskyTowerContinueSCreen(characterselect, localplayer, ref SelectedLocalPlayerID, GameFont);
            
            SwitchingToContinueScreen = false;
        }
        public void SetToTowerFloorView(ScrollingBackground scrollingbackgroundformenu, Player localplayer)
        {
            riskytowerrewardscreen = new RiskyTowerRewardScreen(localplayer);
            ModeIsShowingContinueScreen = false;
            SwitchingToContinueScreen = false;
            Game1.TargetWorldOriginandScale.Y = 0-96;
            // Both the target and the current world origin are set to -96, so they agree from the
            // first frame of the floor view.
            Game1.WorldOrigin.Y = 0 - 96;
        }
        public void updateriskytowerresultsmanager(float DeltaTime, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackgroundformenu, Game1 Game1Instance)
        {
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            Boolean IsExitinghere;
            if (ModeIsShowingContinueScreen)
            {
                // A true return means a choice was made, and IsExitinghere decides which of the
                // two next states follows.
                if (continuescreen.UpdateContinueScreen(Game1Instance.character_monsterSelectScreen.characterselect, DeltaTime, MultiTouchTapArray,out IsExitinghere, Game1Instance.localplayer))
                {
                    SwitchingToContinueScreen = true;
                    Game1Instance.screenfade.BeginFade(true);
                    if (IsExitinghere)
                    {
                        Dungeon.SkipResetOfDungeon = true;
                        Game1.nextgamestate = GameState.GameSetUp;
                    }
                    else
                    {
                        Game1Instance.SelectedLocalPlayerID = RiskyTowerResultsManager.PlayerIDSelectedBeforeEnteringTower;
                        Game1.nextgamestate = GameState.RiskyTowerRewardScreenSetUp_part2;
                    }
                }
                
                
            }
           
            
                // Reward mode relies on riskytowerrewardscreen, which stays null until
                // SetToTowerFloorView builds it.
                if (!ModeIsShowingContinueScreen)
                {
                    riskytowerrewardscreen.UpdateRiskyTowerRewardsScreen(MultiTouchTapArray, Game1Instance, DeltaTime);
                }
             
            

        }

        public void Drawriskytowerresultsmanager(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Texture2D SpriteSheet, ScrollingBackground scrollingbackgroundformenu, Game1 Game1Instance, Player localplayer, int SelectedLocalPlayerID)
        {
            // The background is drawn first in both modes, so either screen sits on top of it.
            scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatch, SpriteSheet);
            if (ModeIsShowingContinueScreen)
            {
                continuescreen.DrawContinueScreen(pointspritebatch, SpriteSheet, Game1Instance.character_monsterSelectScreen.characterselect, GameFont, localplayer, SelectedLocalPlayerID, HUDSheet);
            }
            else
            {
                riskytowerrewardscreen.DrawRiskyTowerRewardsScreen(pointspritebatch, GameFont, HUDSheet, SpriteSheet);
            }
        }
    }
}
