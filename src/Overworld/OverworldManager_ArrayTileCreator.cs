/*
 * Builds the base and top MapLayer lists for an overworld location from tile arrays held by a map
 * data object. The map data is loaded once and cached in static fields. Each HomeTown call still
 * builds fresh MapLayer objects and replaces the caller's lists through the ref parameters. The
 * layer counts are also kept in static fields that other code can read.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld.WorldLayout;
using PrilaTro.Overworld.MapDataManager;

namespace PrilaTro.Overworld
{
    class OverworldManager_ArrayTileCreator
    {
        #region HomeTown
        /// <summary>
        /// Set on every HomeTown setup to the base-graphics layer count the map reports. It also
        /// bounds the loop that builds BaseLayers.
        /// </summary>
        internal static int NumberOfBaseGraphicsLayers;
        internal static int NumberOfTopGraphicsLayers;
        static bool HasLoadedHomeTownMap = false;
        /// <summary>
        /// Cached map data, created on the first HomeTown setup and reused by every later call.
        /// </summary>
        static MapDataManager.MapDataManager newMap = null;
        #endregion
        public OverworldManager_ArrayTileCreator()
        {
                        
        }

        


        public static void SetUpTiles(OverWorldLocation overworldlocation, ref List<MapLayer> BaseLayers, ref List<MapLayer> TopLayers)
        {
            string MapName = "HomeTownBase";
            // Before the first map load both lists are replaced with empty ones, so a None
            // location on the first call still returns non-null lists. After the load, None leaves
            // the lists as they were passed in.
            if(HasLoadedHomeTownMap == false)
            {
                BaseLayers = new List<MapLayer>();
                TopLayers = new List<MapLayer>();
            }
            

            switch (overworldlocation)
            {
                case OverWorldLocation.None:
                    break;
                

                #region HomeTown
                case OverWorldLocation.HomeTown:


                    if(HasLoadedHomeTownMap == false)
                    {
                        newMap = new MapDataManager.MapDataManager(MapName);
                        HasLoadedHomeTownMap = true;
                    }
                    


                    NumberOfBaseGraphicsLayers = newMap.getNumberOfLayersByType(MapDataManager.MapDataManager.mapDataType.BaseGraphics);
                    List<int[,]> LayerArrayList = newMap.getLayersByType(MapDataManager.MapDataManager.mapDataType.BaseGraphics);
                    BaseLayers = new List<MapLayer>();
                    // The count and the array list come from separate calls, and the loop expects
                    // the list to hold at least that many arrays. For example, three base layers
                    // give three MapLayers in list order.
                    for(int i=0;i<NumberOfBaseGraphicsLayers;i++)
                    {
                        MapLayer newLayer = new MapLayer(LayerArrayList[i]);
                        BaseLayers.Add(newLayer);
                    }


                    NumberOfTopGraphicsLayers = newMap.getNumberOfLayersByType(MapDataManager.MapDataManager.mapDataType.TopGraphics);
                    LayerArrayList = newMap.getLayersByType(MapDataManager.MapDataManager.mapDataType.TopGraphics);
                    TopLayers = new List<MapLayer>();
                    for (int i = 0; i < NumberOfTopGraphicsLayers; i++)
                    {
                        MapLayer newLayer = new MapLayer(LayerArrayList[i]);
                        TopLayers.Add(newLayer);
                    }
                    break;
                #endregion
            }
        }
    }
}
