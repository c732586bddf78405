/*
 * Shows the end-of-run tower summary: the floor reached, a completion or new-record banner, and a
 * miniature tower, all shifted vertically by one lerped offset. The constructor decides the banner
 * and raises the player's stored record. Building it twice for the same result would lose the
 * banner, because the record is already raised by the second check. The first tap starts a fade to
 * the state held by RevalScreenController.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Pokemans_revealScreen;
namespace PrilaTro.RiskyTower
{
    class RiskyTowerRewardScreen
    {
        bool Exiting;
        MiniTowerProgressRecorder tower;
        LerpHandler_Float lerper;
        bool NewHighestLevelScoreEarned;
        public RiskyTowerRewardScreen(Player localplayer)
        {

            
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 0-Game1.ReferenceScreenRes.Y, 3);
            Exiting = false;
            tower = new MiniTowerProgressRecorder();


            NewHighestLevelScoreEarned = false;
            // Eight is 1 while the tower is unfinished. For example, CurrentRoom 10 of 50 with a
            // record of 8 compares 9 > 8 and earns the banner, and the record then becomes 11.
            int Eight = 0;
            if (Game1.CurrentRoom < Game1.MaximumRoomsOnThisLevel)
            {
                Eight = 1;
            }
            if (Game1.CurrentRoom - Eight > localplayer.HighestLevelReachedInRiskyTower)
            {
                NewHighestLevelScoreEarned = true;
            }
            
            // This raises the record only when higher, storing CurrentRoom + 1 capped at 51.
            // The 'new best' check above compares a different value.
            if (Game1.CurrentRoom + 1 > localplayer.HighestLevelReachedInRiskyTower)
            {
                localplayer.HighestLevelReachedInRiskyTower = Game1.CurrentRoom +1;
            }
            if (localplayer.HighestLevelReachedInRiskyTower > 51)
            {
                localplayer.HighestLevelReachedInRiskyTower = 51;
            }
        }

        public void UpdateRiskyTowerRewardsScreen(Vector2[] MultiTouchTapArray, Game1 GameOneInstance, float DeltaTime)
        {
            if (!Exiting)
            {
                // Only the first tap slot is read. A negative X counts as no tap, as in the item
                // buttons.
                if (MultiTouchTapArray[0].X >= 0)
                {
                    // Exiting stops the state change and fade from being issued again by later
                    // taps.
                    Exiting = true;
                    Game1.nextgamestate = RevalScreenController.nextgamestatetogto;
                    GameOneInstance.screenfade.BeginFade(true);
 
                }
            }
            // The tower display and the slide keep updating after exiting begins, so the screen
            // stays animated during the fade.
            tower.UpdateMiniTowerDisplay(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
           
        }

        public void DrawRiskyTowerRewardsScreen(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Texture2D SpriteSheet)
        {

            int Eight = 0;
            float Eight2 = 0;
            float CenterTextX = 340;
            // Here Eight is 1 when the tower is complete, so a finished run shows CurrentRoom
            // minus one. The floor line also moves down 100 to make room for the two completion
            // lines.
            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                Eight = 1;
                TextFunctions.DrawJustifiedText(AllGameText.RiskyTower_TowerComplete, 6, new Vector2(CenterTextX, 120 + lerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, false, true);
                TextFunctions.DrawJustifiedText(AllGameText.RiskyTower_TowerComplete2, 6, new Vector2(CenterTextX, 190 + lerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, false, true);
                Eight2 = 100;
            }
            else if (NewHighestLevelScoreEarned)
            {
                TextFunctions.DrawJustifiedText(AllGameText.RiskyTower_NewFloorsVanquished, 6, new Vector2(CenterTextX, 120 + lerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, false, true);
            }

            TextFunctions.DrawJustifiedText(AllGameText.RiskyTower_FloorReached + (Game1.CurrentRoom - Eight), 6, new Vector2(CenterTextX, 200 + lerper.Value + Eight2), Color.Goldenrod, 1, GameFont, pointspritebatch, false, true);
            tower.DrawTowerFloors(pointspritebatch, HUDSheet, lerper.Value, SpriteSheet);
        }
    }

}
