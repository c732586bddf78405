/*
 * Holds the lake area's dungeon looks in a static array that SetUp_Lake fills. Each entry gives a
 * theme, then wall, feature, floor, far-background and sky-feature kinds, each followed by its
 * tint, then two further colours, a grass state with its tint and a closing flag. The shore and
 * beach entries are Custom themes: the shore shows water below a grass wall with grass drawn in
 * front, and the beach shows a sand floor with no wall.
 */
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Lake themes, one per index, as the other areas' tables: index 0 is the Random entry.
        /// Null until SetUp_Lake runs.
        /// </summary>
        public static DungeonDefiniton[] DungeonDataArray_Lake;

        /// <summary>
        /// Builds a new array on every call and replaces the old reference.
        /// </summary>
        internal static void SetUp_Lake()
        {
            // An entry's position in this initializer is its theme index, so adding an entry
            // anywhere but the end shifts every later index. The Random entry sets every kind to
            // None and every tint to white, so it has no look of its own. All three entries pass
            // false for the closing flag.
            DungeonDataArray_Lake = new DungeonDefiniton[]
            {
                //	0
                new DungeonDefiniton
                    (
                        DungeonTheme.Random,
                        DungeonWallType.None, Color.White,
                        DungeonFeatureType.None, Color.White,
                        DungeonFloorType.None, Color.White,
                        DungeonFarBackgroundType.None, Color.White,
                        SkyFeatureType.None, Color.White,
                        Color.White, Color.White,
                        GrassState.None, Color.White,
                        false
                    ),
                    //	Lake shore (grass over the water)
                new DungeonDefiniton
                    (
                        DungeonTheme.Custom,
                        DungeonWallType.Grass, Color.White,
                        DungeonFeatureType.None, Color.White,
                        DungeonFloorType.WaterBelow, new Color(120, 200, 255),
                        DungeonFarBackgroundType.Hills, Color.White,
                        SkyFeatureType.Clouds1, Color.White,
                        new Color(115, 187, 249), new Color(204, 245, 245),
                        GrassState.Draw_NormalGrassInfront, Color.White,
                        false
                    ),
                    //	Lake beach (sand)
                new DungeonDefiniton
                    (
                        DungeonTheme.Custom,
                        DungeonWallType.None, Color.White,
                        DungeonFeatureType.None, Color.White,
                        DungeonFloorType.Sand, Color.White,
                        DungeonFarBackgroundType.None, Color.White,
                        SkyFeatureType.Clouds1, Color.White,
                        new Color(90, 160, 240), new Color(230, 240, 255),
                        GrassState.None, Color.White,
                        false
                    )
            };
        }
    }
}
