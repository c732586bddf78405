/*
 * Coordinates the Monster Island UI. It owns the buttons, the scrolling clan list, a player data
 * box and two float lerps that move them. Each update advances both lerps, updates the data box,
 * buttons and list, then acts on the button results: Manage Army toggles the extra buttons, and
 * Map sends everything out and starts the return to the world map. Drawing offsets each part by
 * the current lerp values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.MonsterIsland.ClanManager;

namespace PrilaTro.MonsterIsland.MonsterIslandUI
{
    class MonsterIslandUIManager
    {
        MonsterIslandUIButtons monsterIslandUIButtons;
        MonsterIslandUIPlayerFramedButtonList monsterIslandUIClanFramedScroller;
        MonsterIslandUIPlayerDataBox playerSharedMonsterDataBox;

        LerpHandler_Float lerper;
        LerpHandler_Float lerperForExtraButtons;
        bool backToMap;
        bool manageClan;

        public MonsterIslandUIManager(Player localplayer)
        {
            monsterIslandUIButtons = new MonsterIslandUIButtons(localplayer);
            monsterIslandUIClanFramedScroller = new MonsterIslandUIPlayerFramedButtonList(localplayer);
            playerSharedMonsterDataBox = new MonsterIslandUIPlayerDataBox();
            // The data box is set up for player 2 and faded in as soon as the manager exists.
            playerSharedMonsterDataBox.SetUpDataBoxForPlayer(2);
            playerSharedMonsterDataBox.FadeInActiveDataBox();

            lerper = new LerpHandler_Float();
            // Both lerps start at -600 toward a default of 0. Draw uses the main lerp as an x
            // offset and the extra-button lerp as a y offset.
            lerper.SetLerp(direction: true, start: -600f, defaultValue: 0f, speed: 2f);

            lerperForExtraButtons = new LerpHandler_Float();
            lerperForExtraButtons.SetLerp(direction: true, start: -600f, defaultValue: 0f, speed: 2f);
        }

        public void BringOnButtons()
        {
            lerper.SetLerp(direction: true, start: 0f, defaultValue: 0f, speed: 2f);
        }

        public void UpdateMonsterIslandUIManager(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray,
                                                 ScreenFade screenfade, WorldMap worldmap, Game1 Game1Instance, 
                                                 PartyPortraits partyportraits, bool DragActive, Vector2 DragVectorThisFrame, 
                                                 Player localplayer)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            lerperForExtraButtons.UpdateLerpHandler(DeltaTime);

            playerSharedMonsterDataBox.UpdatePlayerDataBox(MultiTouchTapArray, DeltaTime);

            //========================updates & controls========================================
            //checks if monsters have been selected:
            bool aMonsterHasBeenSelected = false;
            // A first tap slot with a negative X counts as no tap.
            if (MultiTouchTapArray[0].X >= 0)
            {
                aMonsterHasBeenSelected = true;
            }

            monsterIslandUIButtons.UpdateMonsterIslandUIButtons(DeltaTime, MultiTouchTapArray, out backToMap, out manageClan);
            monsterIslandUIClanFramedScroller.UpdateFramedButtonList(MultiTouchTapArray, ReleaseTapArray, DeltaTime, DragActive, DragVectorThisFrame);

            //========================actions based on updates & controls=======================
            if (manageClan || backToMap)
            {
                // A tap that pressed a button is not also treated as a selection.
                aMonsterHasBeenSelected = false;
            }

            if(manageClan)
            {
                // The toggle tests for exactly 0f. At exactly 0f it restarts direction true from
                // -600. Any other value, including one mid-slide, sets direction false from 0.
                if(lerperForExtraButtons.Value == 0f)
                {
                    lerperForExtraButtons.SetLerp(direction: true, start: -600f, defaultValue: 0f, speed: 2f);
                }
                else
                {
                    lerperForExtraButtons.SetLerp(direction: false, start: 0f, defaultValue: 0f, speed: 2f);
                }
            }
            else if (backToMap)
            {
                // Both lerps are set to direction false from -600. The screen fades to dark, the
                // next game state becomes Menu and the map is told to zoom out, and then
                // GoBackFromMissionsToMap runs.
                lerper.SetLerp(direction: false, start: -600f, defaultValue: 0f, speed: 2f);
                lerperForExtraButtons.SetLerp(direction: false, start: -600f, defaultValue: 0f, speed: 2f);

                screenfade.BeginFade(ToDark: true);
                Game1.nextgamestate = GameState.Menu;
                MapIconButton.ForceZoomOut = true;
                worldmap.GoBackFromMissionsToMap(Game1Instance, localplayer, partyportraits);
            }
            else if (aMonsterHasBeenSelected && lerperForExtraButtons.Value == 0f)
            {
            }
        }

        public void DrawMonsterIslandUI(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet,
                                        SpriteFont gameFont, Vector2 offset, MenuState menustate, Player localplayer)
        {
            // The list and the wide buttons share the main lerp as their x offset, and the + and -
            // buttons use the extra-button lerp as their y offset.
            monsterIslandUIClanFramedScroller.DrawFramedButtonList(pointspritebatch, SpriteSheet, HUDSheet,
                      gameFont, new Vector2(lerper.Value, 0), localplayer, menustate);

            monsterIslandUIButtons.DrawMonsterIslandUIButtons(pointspritebatch, SpriteSheet, HUDSheet, 
                                                        gameFont, new Vector2(lerper.Value, 0), 
                                                              new Vector2(0, lerperForExtraButtons.Value));
            // The data box is offset by the negated main lerp value, so it moves opposite to the
            // list. Example: at -600 the list sits 600 to the left and the box 600 to the right.
            playerSharedMonsterDataBox.DrawPlayerDataBox(pointspritebatch, SpriteSheet, HUDSheet,
                                                        gameFont, new Vector2(0-lerper.Value, 0));
        }
    }
}
