/*
 * Sets up the Monster Island screen and forwards to it. Construction fills the static clan list
 * with 50 generated members and then builds the UI manager, and the update and draw methods pass
 * their inputs on to that manager. SetUpMonsterIslandMainPage restarts the button slide-in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.MonsterIsland.MonsterIslandUI;
using PrilaTro.MonsterIsland.ClanManager;

namespace PrilaTro.MonsterIsland
{
    class MonsterIslandMainPage
    {
        MonsterIslandUIManager monsterIslandUIManager;

        public MonsterIslandMainPage(Player localplayer)
        {
            // The clan list is filled before the UI manager is built.
            createTestClan();
            monsterIslandUIManager = new MonsterIslandUIManager(localplayer);
        }

        public void createTestClan()
        {
            // Clearing first keeps repeated calls from stacking. After each call the list holds
            // exactly 50 members, named Test User 0 to Test User 49, with monster IDs 0 to 49 and
            // a zero colour.
            ClanManager.ClanManager.DeleteClan();
            
            for(int i = 0; i < 50; i++)
            {
                ClanManager.ClanManager.CreateNewClanMemberAndAddToList("Test User "+ i, i, Vector3.Zero);
            }
        }

        public void SetUpMonsterIslandMainPage()
        {
            // Restarts the main lerp from 0 instead of the -600 set at construction.
            monsterIslandUIManager.BringOnButtons();
        }

        public void UpdateMonsterIslandMainPage(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, 
                                               ScreenFade screenfade, WorldMap worldmap, Game1 Game1Instance, Player localplayer,
                                               PartyPortraits partyportraits, bool DragActive, Vector2 DragVectorThisFrame, bool ScrollerActive)
        {
             monsterIslandUIManager.UpdateMonsterIslandUIManager(DeltaTime, MultiTouchTapArray, ReleaseTapArray,
                                                            screenfade, worldmap, Game1Instance, partyportraits,
                                                            DragActive, DragVectorThisFrame, localplayer);
        }

        public void DrawMonsterIslandMainPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont,
                                             Vector2 offset, Player localplayer, MenuState menuState, Vector2 ScrollerOffsetForTransitions,
                                             bool DragActive, bool ScrollerActive)
        {
            monsterIslandUIManager.DrawMonsterIslandUI(pointspritebatch, SpriteSheet, HUDSheet, gameFont, offset, menuState, localplayer);
        }
    }
}
