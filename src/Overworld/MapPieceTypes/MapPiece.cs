using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld.MapPieceTypes.Building;

namespace PrilaTro.Overworld.MapPieceTypes
{
    /// <summary>
    /// One tile of a town map layer. The number from the layer file is the piece type; 0 is an
    /// empty tile that draws nothing. A building tile draws its body from OverWorldSheet with the
    /// top-left corner at vLocation, and its roof (PieceElements[0]) standing on the body's top
    /// edge. Its BuildingManager swaps the rectangles for locked and scaffold states.
    /// </summary>
    class MapPiece : GameObject
    {
        /// <summary>World units between neighbouring tiles.</summary>
        internal const int TileSize = 16;

        public MapPieceType piecetype;
        public MapPieceClass piececlass;
        public BuildingManager buildingmanager;
        public GameObject[] PieceElements;
        public bool UsingPieceElements;
        public bool IsAnimated;
        /// <summary>Centre of the body relative to vLocation, in sheet pixels.</summary>
        public Vector2 OffsetToCenter;

        public MapPiece(int PieceData, int Column, int Row)
        {
            piecetype = (MapPieceType)PieceData;
            vLocation = new Vector2(Column * TileSize, Row * TileSize);
            piececlass = MapPieceClass.Static_Ground;

            SetUpPieceRectangles();
            MapToAnimation.SetAnimatedObject(this);

            if (BuildingRevealManager.GetPieceTypeToInt(piecetype) >= 0)
            {
                piececlass = MapPieceClass.Static_Building;
                buildingmanager = new BuildingManager(this);
            }
        }

        /// <summary>
        /// Sets the fully built look. Buildings sit in cells of 128 by 112 on OverWorldSheet from
        /// Y 400, eight to a row in GetPieceTypeToInt order: a 16 tall roof over a 64 by 64 body,
        /// the size of the locked and scaffold looks BuildingManager cuts.
        /// </summary>
        public void SetUpPieceRectangles()
        {
            int Index = BuildingRevealManager.GetPieceTypeToInt(piecetype);
            if (Index < 0)
            {
                DrawRect = new Rectangle(0, 0, 0, 0);
                UsingPieceElements = false;
                PieceElements = null;
                return;
            }

            int X = (Index % 8) * 128;
            int Y = 400 + (Index / 8) * 112;
            DrawRect = new Rectangle(X, Y + 16, 64, 64);
            DrawOrigin = Vector2.Zero;
            OffsetToCenter = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);

            UsingPieceElements = true;
            PieceElements = new GameObject[1];
            PieceElements[0] = new GameObject();
            PieceElements[0].DrawRect = new Rectangle(X, Y, 64, 16);
            PieceElements[0].DrawOrigin = new Vector2(0, PieceElements[0].DrawRect.Height);
        }

        public void UpdateMapPiece(Vector2[] ReleaseTapArray, float DeltaTime, Vector2 OffsetInWorldSpace, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            UpdateColours(DeltaTime);
            if (buildingmanager != null)
            {
                buildingmanager.UpdateBuilding(ReleaseTapArray, DeltaTime, this, OffsetInWorldSpace, localplayer, GameFont, SelectedLocalPlayerID);
            }
        }

        /// <summary>
        /// Column and Row are the tile's place in its layer; the piece keeps its own location.
        /// </summary>
        public void DrawMapPiece(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, int Column, int Row, Vector2 OffsetInWorldSpace, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            if (piececlass != MapPieceClass.Static_Building)
            {
                return;
            }

            Vector2 Location = vLocation + OffsetInWorldSpace;
            WorldOffsetDraw(pointspritebatch, OverWorldSheet, Location, scale, 0f, true);
            if (UsingPieceElements)
            {
                for (int i = 0; i < PieceElements.Length; i++)
                {
                    PieceElements[i].WorldOffsetDraw(pointspritebatch, OverWorldSheet, Location, scale, 0f, true);
                }
            }

            buildingmanager.DrawBuildingComponents(pointspritebatch, SpriteSheet, Location, OverWorldSheet, this, pointspritebatchtoplayer);
        }

        /// <summary>
        /// Draws the building at a screen location (its body's top-left corner) and scale, with
        /// the given alpha, as the building hint and reveal screens show it.
        /// </summary>
        public void DrawMapPieceForUI(SpriteBatch pointspritebatchtoplayer, Texture2D OverWorldSheet, Vector2 Location, float Scale, float Alpha)
        {
            if (piececlass != MapPieceClass.Static_Building)
            {
                return;
            }

            Draw(pointspritebatchtoplayer, OverWorldSheet, Location, Scale, 0f, true, DrawRect, Alpha, GetColour());
            if (UsingPieceElements)
            {
                for (int i = 0; i < PieceElements.Length; i++)
                {
                    PieceElements[i].Draw(pointspritebatchtoplayer, OverWorldSheet, Location, Scale, 0f, true, PieceElements[i].DrawRect, Alpha, PieceElements[i].GetColour());
                }
            }
        }
    }
}
