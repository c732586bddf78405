/*
 * Loads a layered tile map from a text resource and answers queries about its layers. The
 * constructor empties MapReader's static lists, has it parse the file, then pairs each parsed grid
 * with the layer name at the same position in a MapData record. Queries by type match any layer
 * whose name contains the string EnumFunc.getEnumString gives for that type, while lookup by name
 * needs an exact match. Grids are indexed [column, row], as MapReader builds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using UnityEngine;
using Microsoft.Xna.Framework;

using ComponentModel = System.ComponentModel;

namespace PrilaTro.Overworld.MapDataManager
{
    /// <summary>
    /// One parsed layer: its grid and the name from the label line that came before it in the file.
    /// </summary>
    class MapData
    {
        public int[,] mapDataArray;
        public string mapDataType;


        public MapData(int[,] mapArray, string mapType)
        {
            mapDataArray = mapArray;
            mapDataType = mapType;
        }
    }

     class MapDataManager
    {

        private List<MapData> MapDataList = new List<MapData>();

        public MapDataManager(string filePath)
        {
            // MapReader keeps its lists in static fields and adds to them without clearing, so
            // they are emptied here before each file is read.
            MapReader.listOf2DArrays.Clear();
            MapReader.layerTypes.Clear();
            MapReader.readFromLayerFile(filePath);
            createMapLayers(MapReader.listOf2DArrays);
        }

        /// <summary>
        /// Grid i is paired with name i, so the file needs a label line for every layer. Fewer
        /// names than grids makes the indexer throw.
        /// </summary>
        private void createMapLayers(List<int[,]> listOf2DArrays)
        {
            for (int i = 0; i < listOf2DArrays.Count(); i++)
            {
                MapData tempLayer = new MapData(listOf2DArrays[i], MapReader.layerTypes[i]);
                MapDataList.Add(tempLayer);
            }
        }

        internal int getTotalNumberOfLayers()
        {
            return MapDataList.Count();
        }

        /// <summary>
        /// Substring match, so any layer whose name contains the type string counts, not only an
        /// exact name.
        /// </summary>
        internal int getNumberOfLayersByType(mapDataType mapType)
        {
            int numOfPlateLayers = 0;
            foreach (MapData mapLayer in MapDataList)
            {
                if (mapLayer.mapDataType.Contains(EnumFunc.getEnumString(mapType)))
                {
                    numOfPlateLayers++;
                }
            }

            return numOfPlateLayers;
        }

        /// <summary>
        /// Same substring rule as getLayersByType, with the type fixed to Graphics.
        /// </summary>
        internal List<int[,]> getGraphicsLayers()
        {
            List<int[,]> allGraphicsLayers = new List<int[,]>();
            foreach (MapData mapLayer in MapDataList)
            {
                if (mapLayer.mapDataType.Contains(EnumFunc.getEnumString(mapDataType.Graphics)))
                {
                    allGraphicsLayers.Add(mapLayer.mapDataArray);
                }
            }
            return allGraphicsLayers;
        }

        internal List<int[,]> getCollisionLayers()
        {
            List<int[,]> allCollisionLayers = new List<int[,]>();
            foreach (MapData mapLayer in MapDataList)
            {
                if (mapLayer.mapDataType.Contains(EnumFunc.getEnumString(mapDataType.Collision)))
                {
                    allCollisionLayers.Add(mapLayer.mapDataArray);
                }
            }
            return allCollisionLayers;
        }

        internal List<int[,]> getLayersByType(mapDataType mapType)
        {
            List<int[,]> listLayersOfType = new List<int[,]>();

            foreach (MapData mapLayer in MapDataList)
            {
                if (mapLayer.mapDataType.Contains(EnumFunc.getEnumString(mapType)))
                {
                    listLayersOfType.Add(mapLayer.mapDataArray);
                }
            }

            return listLayersOfType;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException outside 0 to layer count minus 1.
        /// </summary>
        internal int[,] getLayer(int index)
        {
            return MapDataList[index].mapDataArray;
        }

        /// <summary>
        /// Exact, case-sensitive name match. The loop does not stop early, so with duplicate names
        /// the last one wins. Returns null after a console message when no layer matches.
        /// </summary>
        internal int[,] getLayer(string layerName)
        {
            int layerIndex = -1;
            for (int i = 0; i < MapDataList.Count(); i++)
            {
                if (MapDataList[i].mapDataType == layerName)
                {
                    layerIndex = i;
                }
            }

            if (layerIndex != -1)
            {
                return MapDataList[layerIndex].mapDataArray;
            }
            else
            {
                System.Console.WriteLine("YOU TYPED THE NAME WRONGLY");
                return null;
            }
        }


        /// <summary>
        /// Two members carry Description attributes with spaced names.
        /// </summary>
        public enum mapDataType
        {
            Graphics,

            [ComponentModel::Description("Base Graphics")]
            BaseGraphics,

            [ComponentModel::Description("Top Graphics")]
            TopGraphics,


            Collision,
        }


        /// <summary>
        /// Writes every layer to tempFile.txt in the working directory, overwriting it: the name,
        /// then a fixed 16 × 32 block. Because grids are [column, row], each written line holds one
        /// column's values across 32 rows. A smaller grid throws IndexOutOfRangeException.
        /// </summary>
        public void debugContents()
        {
            using (System.IO.StreamWriter file = new System.IO.StreamWriter("tempFile.txt"))
            {
                for (int i = 0; i < MapDataList.Count(); i++)
                {
                    file.Write(MapDataList[i].mapDataType + "\r\n");
                    
                    for (int j = 0; j < 16; j++)
                    {
                        for (int k = 0; k < 32; k++)
                        {
                            file.Write(MapDataList[i].mapDataArray[j, k]);
                            file.Write(", ");
                        }

                        file.Write("\r\n");
                    }
                        file.Write("\r\n");            
                }
            }
        }


    }
}
