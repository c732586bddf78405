/*
 * Sets up one Dungeon as an animated scrolling backdrop and forwards speed, update and draw calls
 * to it. SetupScrollingDungeonController must run first, since it creates the dungeon the other
 * methods use. It also stores the scale and screen centre in static fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    class ScrollingDungeonController
    {

        internal static float DungeonFloorHeight = 96 * 4;


        public static Vector2 ScrollingDungeonCenter;
        public static float ScrollingDungeonScale;

        Dungeon scrollingDungeon;

        public ScrollingDungeonController() {
           
        }

        public void SetupScrollingDungeonController(Player localPlayer, float _DungeonScale , int SelectedPlayerID) {
            ScrollingDungeonScale = _DungeonScale;
            ScrollingDungeonCenter = Game1.ReferenceScreenRes * 0.5f;

            // Current and target world scale are both set, so they start equal.
            Game1.WorldOriginandScale.Z = 0.5f;
            Game1.TargetWorldOriginandScale.Z = 0.5f;

            // The build steps run in order: monster count and height, theme, bottom-layer pieces,
            // moving the dungeon to the screen centre, then the scroll speeds.
            scrollingDungeon = new Dungeon(Game1.Rnd, localPlayer, null, false, true, SelectedPlayerID);

            scrollingDungeon.SetMonsterCount_and_Height(localPlayer, null, Game1.Rnd, false, SelectedPlayerID);

            scrollingDungeon.SetDungeonTheme();

            scrollingDungeon.SetUpDungoenPeicesBottomLayer(Game1.Rnd);
            scrollingDungeon.MoveDungeon(ScrollingDungeonCenter);

            scrollingDungeon.SetUpScrollingDungeonSpeeds();


        }

        public void SetDungeonSpeed(float SpeedMultiplier) {
            scrollingDungeon.SetScrollSpeedMultiplier(SpeedMultiplier);
        }

        public void UpdateScrollingDungeonController(float DeltaTime) {
            scrollingDungeon.UpdateScrollingDungeon(DeltaTime);
        }
        

        public void DrawScrollingDungeonController(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            scrollingDungeon.DrawScrollingDungeon(pointspritebatch, SpriteSheet);
        }

    }

}
