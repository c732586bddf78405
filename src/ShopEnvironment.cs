/*
 * Builds and draws a row of floor tiles for the dice smasher screen and slides the row with its
 * own float lerp. SetUpForDiceSmasher must run first. It stores the static FloorHeight, which
 * DiceMachineClass reads to place the machine, and it creates the tiles and lerp that update and
 * draw use.
 */
using System.Collections.Generic;

using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro
{
    class ShopEnvironment
    {
        DungeonFloorType floortype;
        List<GameObject> FloorOjects;
        LerpHandler_Float floatlerphandler;
        /// <summary>
        /// Static, so it holds the last height set by any instance.
        /// </summary>
        internal static float FloorHeight;
        Vector3 FloorCl;
        public void SetUpForDiceSmasher(float _floorHeight)
        {
            FloorHeight = _floorHeight;
            floortype = DungeonFloorType.BlueMarble;
            FloorCl = new Microsoft.Xna.Framework.Vector3(0.3f, 0.3f, 0.3f);
            SetUpEnvironment();
        }

        public void LerpOffSCreen()
        {
            floatlerphandler.SetLerp(false, 300, 0, 2f);
        }

        void SetUpEnvironment()
        {
            FloorOjects = new List<GameObject>();
            float CurrentWidth = 0;

            floatlerphandler = new LerpHandler_Float();
            floatlerphandler.SetLerp(true, 0, 300, 2f);

            // Tiles are added until their total scaled width reaches the reference screen width.
            // For example, a 32-pixel tile at scale 4 adds 128 each time, so a screen 1024 wide
            // takes 8 tiles.
            while (CurrentWidth < Game1.ReferenceScreenRes.X)
            {
                GameObject tempobject = new GameObject();

                if (floortype == DungeonFloorType.BlueMarble)
                {
                    tempobject.DrawRect = Dungeon.GetFloorRect_BlueMarble();
                }
                tempobject.scale = Game1.PixelScale;
                tempobject.vLocation = new Vector2(CurrentWidth, 0);

                tempobject.SetAllColours(FloorCl.X, FloorCl.Y, FloorCl.Z);

                FloorOjects.Add(tempobject);

                CurrentWidth += (tempobject.DrawRect.Width * tempobject.scale);
            }
        }

        public void UpdateEnvironment(float DeltaTime)
        {
            floatlerphandler.UpdateLerpHandler(DeltaTime);
        }

        public void DrawEnvironment(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 Offset)
        {
            foreach (GameObject go in FloorOjects)
            {
                // Each tile is drawn at its own x position, shifted by the offset, the lerp value
                // and FloorHeight.
                go.Draw(pointspritebatch, DungeonTiles, go.vLocation + Offset + new Vector2(0, floatlerphandler.Value) + new Vector2(0, FloorHeight ), go.scale, 0f, true);
            }
        }
    }
}
