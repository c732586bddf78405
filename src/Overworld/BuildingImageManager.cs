/*
 * Shows a building as a UI image that slides horizontally and, when the building is waiting for a
 * reveal or for construction from building materials, cross-fades it into a fully built copy of
 * the same piece type. The constructor does several things in order: it stores the piece and
 * measures its height offset, builds the invisible copy, applies the player's construction level
 * to the copy, and then fixes the draw scale. Each frame, UpdateBuildingImageManager advances the
 * slide and the copy's colour fades. DrawBuildingImage then draws the original at one minus the
 * copy's alpha, with the copy on top. newRevealIsComplete turns true once the copy's alpha reaches
 * 1.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using PrilaTro.Overworld.MapPieceTypes.Building;
using PrilaTro.Overworld.MapPieceTypes;

namespace PrilaTro.Overworld
{
    class BuildingImageManager
    {
        MapPiece mappiece;
        LerpHandler_Float lerper;
        float HeightOffset;
        float Scale;
        MapPiece mappieceForReveal;
        /// <summary>
        /// Set true by UpdateBuildingImageManager once the reveal copy is fully opaque; only the
        /// constructor sets it back to false.
        /// </summary>
        public bool newRevealIsComplete;
        /// <summary>
        /// Unscaled nudge for the reveal copy only. DrawBuildingImage multiplies it by Scale, so -3
        /// at Scale 2 moves the copy 6 pixels left.
        /// </summary>
        Vector2 HackyOffset;
        public BuildingImageManager(MapPiece _mappiece)
        {
            HackyOffset = Vector2.Zero;
            newRevealIsComplete = false;
            lerper = new LerpHandler_Float();
            // lerper.Value is added to the image's x position in DrawBuildingImage; LerpOffScreen
            // re-arms it with the two values swapped.
            lerper.SetLerp(true, 0, -700f, 3f);

            // Must run before the level lookup and scale code below, which read the mappiece field
            // this call assigns.
            SetMapPiece(_mappiece,mappiece);
            if (_mappiece.buildingmanager != null)
            {
                if (_mappiece.buildingmanager.IsWaitingForReveal || _mappiece.buildingmanager.IsWaitingToBeBuiltUsingBuildingMaterials)
                {
                    // A separate piece of the same type, so the original keeps its current look
                    // while this copy shows the finished building.
                    mappieceForReveal = new MapPiece((int)_mappiece.piecetype, 0, 0);
                    BuildingManager.SetBuildingToFullyBuilt(mappieceForReveal);
                    // The copy and each of its elements start at alpha 0, so only the original is
                    // visible until the fades raise the copy's alpha.
                    mappieceForReveal.SetAlpha(false, 0, 0, 0);

                    if (mappieceForReveal.PieceElements != null)
                    {
                        for (int i = 0; i < mappieceForReveal.PieceElements.Length; i++)
                        {
                            mappieceForReveal.PieceElements[i].SetAlpha(false, 0, 0, 0);
                        }
                    }

                    if (mappieceForReveal.piecetype == global::PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DicePlansShop)
                    {
                        HackyOffset.X = -3;  //dice building to give space for the computer screen
                    }
                    else if (mappieceForReveal.piecetype == global::PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DiceBuildingShop)
                    {
                        HackyOffset.X = -3;  //dice building to give space for the computer screen
                    }
                    else if (mappieceForReveal.piecetype == global::PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DNAEnhanceShop)
                    {
                        HackyOffset.X = -3;  //dice building to give space for the computer screen
                    }
                }
            }

            // The piece type must be one that GetPieceTypeToInt maps, because its fallback of -1
            // is not a valid array index.
            int Level = Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(mappiece.piecetype)];
            int MinLevel = BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype);
            // Example: a piece with minimum level 1 and stored level 2 gets a copy set under
            // construction at level 3. At the minimum level, the fully built copy is kept.
            if(Level != MinLevel && mappieceForReveal != null)
            {
                BuildingManager.SetBuildingUnderConstruction(Level + 1, mappieceForReveal, mappiece.piecetype);
            }
            float HeightTotal = HeightOffset + mappiece.DrawRect.Height;
            // Scale is capped at 4, at 300 over the total height, and at 260 over the width (65 /
            // Width * 4). Example: a height offset of 20 and a rect 100 wide by 130 high give
            // min(4, 2, 2.6) = 2. A zero height or width divides to float infinity, so that cap
            // simply drops out.
            Scale = Math.Min(4,300f / HeightTotal);
            Scale = Math.Min(65f / mappiece.DrawRect.Width*4, Scale);
        }

        /// <summary>
        /// HeightOffset becomes the largest element DrawOrigin.Y, floored at 0, and stays 0 when
        /// elements are not used. For example, origins of 10, 40 and 25 give 40. The second
        /// parameter is not read.
        /// </summary>
        void SetMapPiece(MapPiece Parentmappiece,MapPiece Localmappiece)
        {

            mappiece = Parentmappiece;
            
            HeightOffset = 0;
            if (mappiece.UsingPieceElements == true)
            {
                for (int i = 0; i < mappiece.PieceElements.Length; i++)
                {
                    if (mappiece.PieceElements[i].DrawOrigin.Y > HeightOffset)
                    {
                        HeightOffset = mappiece.PieceElements[i].DrawOrigin.Y;
                    }
                }
            }
            
        }


        /// <summary>
        /// Works on the reveal copy the constructor built, so it expects a building that was
        /// waiting for a reveal or for material construction. UpdateColours advances the alpha and
        /// colour values set here on each frame.
        /// </summary>
        public void RepairBuilding()
        {
            mappieceForReveal.SetAlpha(false, 1f, 0, 1);
            mappieceForReveal.SetColours(false, .5f, 0, 0,0,1,1,1);
            if (mappieceForReveal.PieceElements != null)
            {
                for (int i = 0; i < mappieceForReveal.PieceElements.Length; i++)
                {
                    mappieceForReveal.PieceElements[i].SetAlpha(false, 1F, 0, 1);
                    mappieceForReveal.PieceElements[i].SetColours(false, .5f, 0, 0, 0, 1, 1, 1);                    
                }
            }
        }
    
        public void UpdateBuildingImageManager(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            if(mappieceForReveal != null)
            {
                mappieceForReveal.UpdateColours(DeltaTime);
                if (mappieceForReveal.PieceElements != null)
                {
                    for (int i = 0; i < mappieceForReveal.PieceElements.Length; i++)
                    {
                        mappieceForReveal.PieceElements[i].UpdateColours(DeltaTime);
                    }
                }

                // Exact comparison: completion depends on the fade landing precisely on 1.
                if(mappieceForReveal.fAlpha == 1)
                {
                    newRevealIsComplete = true;
                }
            }
        }
        public void LerpOffScreen()
        {
            lerper.SetLerp(false, -700f, 0, 3f);
        }
        public void DrawBuildingImage(SpriteBatch pointspritebatchtoplayer, Texture2D OverWorldSheet)
        {
            float InverseAlpha = 1;
            if (mappieceForReveal != null)
            {
                // Cross-fade: at copy alpha 0.25 the original draws at 0.75, so the two alphas
                // always sum to 1.
                InverseAlpha =  -mappieceForReveal.fAlpha + 1f;
            }

            // Both pieces share one anchor: 100 plus the slide value across, and 130 plus the
            // scaled height offset down. The copy therefore lines up over the original apart from
            // HackyOffset.
            mappiece.DrawMapPieceForUI(pointspritebatchtoplayer, OverWorldSheet, new Vector2(100 + lerper.Value, 130 + HeightOffset * Scale), Scale, InverseAlpha);
            if (mappieceForReveal != null)
            {
                mappieceForReveal.DrawMapPieceForUI(pointspritebatchtoplayer, OverWorldSheet,  HackyOffset * Scale + new Vector2(100 + lerper.Value, 130 + HeightOffset * Scale), Scale, mappieceForReveal.fAlpha);
            }
        }
    }
}
