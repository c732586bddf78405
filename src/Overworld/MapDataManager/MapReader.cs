/*
 * Parses a comma-separated layer file into integer grids held in static lists. readFromLayerFile
 * loads the text through Unity's Resources and feeds each line to parseRow. parseRow records label
 * lines as layer names and collects numeric lines as rows. A row marked with '+' closes the layer,
 * and addTempListToMainList turns the collected rows into a 2D grid. All state is static and
 * builds up across files; MapDataManager clears listOf2DArrays and layerTypes before reading.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using System.IO;


namespace PrilaTro.Overworld.MapDataManager
{
    public static class MapReader
    {
        #region Variables
        //TEMP variables, used to build up lines and arrays
        static string curRow;
        static string layerName;

        static int rows;
        static int cols;

        //Temporarily stores a single layer before adding to main list
        internal static List<int[]> singleLayerList = new List<int[]>();

        /// <summary>
        /// One grid per '+'-terminated layer, in file order. layerTypes gets one name per label
        /// line, and the two lists are matched by position.
        /// </summary>
        internal static List<int[,]> listOf2DArrays = new List<int[,]>();
        internal static List<string> layerTypes = new List<string>();
        #endregion


        /// <summary>
        /// Loads the layer file as a Unity text resource and parses it row by row.
        /// </summary>
        public static void readFromLayerFile(string filePath)
        {
            System.IO.FileInfo inputLayerFile = null;
            System.IO.StringReader stringReader = null;

            Debug.Log("Resource Load: " + filePath);
            // Resources.Load takes a path relative to a Resources folder, without file extension.
            // On a failed load the lists are left unchanged.
            TextAsset textAsset = (TextAsset)Resources.Load(filePath, typeof(TextAsset));

            if (null == textAsset )
            {
                DebugLabel.Log("unity Resources.Load() failed for " + filePath);
                return;
            }
            stringReader = new System.IO.StringReader(textAsset.text);

            if (null == stringReader)
            {
                DebugLabel.Log(filePath + " not found or not readable");
            }
            else
            {
                string curLine;
                while ((curLine = stringReader.ReadLine()) != null)
                {
                    parseRow(curLine);
                }
            }
        }


        /// <summary>
        /// Any line containing '-' is a label whose name is the line with '-' trimmed from both
        /// ends, so a data row can never hold a negative number. Other lines lose spaces and '+' at
        /// their ends, are split on commas and converted with Convert.ToInt16, which throws on an
        /// empty field or a value outside the 16-bit range. Empty lines are ignored.
        /// </summary>
        public static void parseRow(string curLine)
        {
            char delimeterChar = ',';
            string plateyLayerDelimeter = "+";
            string layerLabelDelimeter = "-";
            bool plateyLayerBool = false;

            layerName = string.Empty;
            string[] tempTileNumber;

            //Temporary list and array holders
            List<int> tileNumList = new List<int>();

            if (curLine != string.Empty)
            {
                if (curLine.Contains(layerLabelDelimeter))
                {
                    //gets the name of the layer type. For easier identification later
                    layerName = curLine.Trim('-');
                    layerTypes.Add(layerName);
                }
                else
                {
                    if (curLine.Contains(' '))
                    {
                        curLine = curLine.Trim(' ');
                    }

                    //a '+' marks the last row of a layer
                    if (curLine.Contains('+') )
                    {
                        curLine = curLine.Trim('+');
                        plateyLayerBool = true;
                    }


                    tempTileNumber = curLine.Split(delimeterChar);
                    foreach (string numb in tempTileNumber)
                    {
                        tileNumList.Add(Convert.ToInt16(numb));
                    }
                }

                if (tileNumList.Any())
                {
                    int[] rowFromFile = tileNumList.ToArray();
                    singleLayerList.Add(rowFromFile);
                }

                // The '+' row is stored first, then the whole layer is converted and the holder is
                // cleared for the next layer.
                if (plateyLayerBool)
                {
                    addTempListToMainList(singleLayerList);
                    singleLayerList.Clear();
                    //make new layer
                }
            }


        }

        /// <summary>
        /// Builds int[columns, rows] sized from the first row's length and the row count, so value
        /// y of row x lands at [y, x]. Three rows of four values give int[4, 3], and row 1, value 2
        /// is at [2, 1]. A row shorter than the first throws, and extra values in a longer row are
        /// dropped.
        /// </summary>
        public static void addTempListToMainList(List<int[]> singleLayerList)
        {
            cols = singleLayerList[0].Length;
            rows = singleLayerList.Count;

            int[,] convert2D = new int[cols, rows];

            for (int x = 0; x < rows; x++)
            {
                for (int y = 0; y < cols; y++)
                {
                    convert2D[y, x] = singleLayerList[x][y];

                }
            }

            listOf2DArrays.Add(convert2D);
        }
    }
}
