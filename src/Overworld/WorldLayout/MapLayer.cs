/*
 * Holds one layer of the overworld map as a grid of MapPiece objects built from an array of piece
 * ids, and passes update, draw and building reset calls on to every piece. Every loop runs the
 * second index outer and the first index inner, so pieces are always visited in that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PrilaTro.Overworld.MapPieceTypes;
using PrilaTro.Overworld.MapPieceTypes.Building;

namespace PrilaTro.Overworld.WorldLayout
{
    class MapLayer
    {
        private MapPiece[,] MapPieces;
        public MapLayer(int[,] PieceData)
        {
            MapPieces = new MapPiece[PieceData.GetLength(0),PieceData.GetLength(1)];

            for(int m = 0;m<PieceData.GetLength(1);m++)
            {
                for(int i =0;i<PieceData.GetLength(0);i++)
                {
                    // Each piece gets its id from the array and its grid position (i, m).
                    MapPieces[i, m] = new MapPiece(PieceData[i,m], i, m);
                }
            }
        }

        public void UpdateMapLayer(Vector2[] ReleaseTapArray, float DeltaTime, Vector2 OffsetInWOrldSpace, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            for (int m = 0; m < MapPieces.GetLength(1); m++)
            {
                for (int i = 0; i < MapPieces.GetLength(0); i++)
                {
                    MapPieces[i, m].UpdateMapPiece(ReleaseTapArray, DeltaTime, OffsetInWOrldSpace, localplayer, GameFont, SelectedLocalPlayerID);
                }
            }
        }

        public void DrawMapLayer(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 OffsetInWorldSpace,SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            for (int m = 0; m < MapPieces.GetLength(1); m++)
            {
                for (int i = 0; i < MapPieces.GetLength(0); i++)
                {
                    // Cells are drawn in loop order, so within a layer a piece at a higher second
                    // index is drawn after those with lower ones.
                    MapPieces[i, m].DrawMapPiece(pointspritebatch, OverWorldSheet, i, m, OffsetInWorldSpace,pointspritebatchtoplayer,SpriteSheet);
                }
            }
        }

        public void ResetBuildings()
        {
            for (int m = 0; m < MapPieces.GetLength(1); m++)
            {
                for (int i = 0; i < MapPieces.GetLength(0); i++)
                {
                    if(MapPieces[i,m].buildingmanager!=null)
                    {
                        if (MapPieces[i, m].piececlass == MapPieceClass.Static_Building)
                        {
                            // Only static building pieces that have a building manager are reset;
                            // the state is set, the piece rectangles are rebuilt, then the state
                            // is set again, so the second call sees the new rectangles.
                            MapPieces[i, m].buildingmanager.SetUpBuildingState(MapPieces[i, m]);

                            MapPieces[i, m].SetUpPieceRectangles();
                            MapPieces[i, m].buildingmanager.SetUpBuildingState(MapPieces[i, m]);
                        }
                    }
                }
            }
        }
    }
}
