/*
 * Picks a random, mutually compatible dungeon look and stores it in static fields: a feature, wall
 * and floor type, a colour for each, and sky settings. The feature is drawn first and rerolled
 * until it suits the indoor or outdoor setting, then the wall and floor are each rerolled until
 * they fit that feature. The fit checks sort features into special, outdoor, indoor and either-way
 * groups, and test walls and floors against matching lists through IsOutdoors and IsIndoors
 * overloads chosen by argument type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro
{
    class randomdungeon_combinationmaker
    {
        /// <summary>
        /// These are the results written by SetRandomDungeonElements; being static, one set is
        /// shared by every reader.
        /// </summary>
        public static CLrName FloorClr;
        public static CLrName WallClr;
        public static CLrName FeatureClr;
        public static DungeonFloorType FloorType;
        public static DungeonWallType WallType;
        public static DungeonFeatureType FeatureType;
        public static bool SkyACtive = false;
        public static SkyFeatureType skytype;
        public static CLrName SkyColour;
        public static CLrName SkyColourBase;
        public static DungeonFarBackgroundType FarBackGroundType;
        public static void SetRandomDungeonElements()
        {
            // The sky type and far background are reset on each call; only the Risky Tower branch
            // below sets the sky type again.
            skytype = SkyFeatureType.None;
            FarBackGroundType = DungeonFarBackgroundType.None;
            // Random.Next has an exclusive upper bound, so Next(1, 40 + 1) yields 1 to 40
            // inclusive, and likewise 1 to 13 for floors and 1 to 19 for walls.
            FeatureType = ((DungeonFeatureType)Game1.Rnd.Next(1, 40 + 1));
            FloorType = ((DungeonFloorType)Game1.Rnd.Next(1, 13+1));
            WallType = ((DungeonWallType)Game1.Rnd.Next(1, 19+1));


            if (!Dungeon.SetOutdoors)
            {

                // Indoors, a feature is kept only if it is not on the IsValidFeature exclusion
                // list; the wall and then the floor are fitted to that fixed feature.
                while (!IsValidFeature(FeatureType))
                {
                    FeatureType = ((DungeonFeatureType)Game1.Rnd.Next(1, 40 + 1));
                }
                // For an either-way feature, each check flips its own coin, so one attempt may
                // test the outdoor wall list and the next attempt the indoor list.
                while (!IsFeatureOnCorrectWall(FeatureType, WallType))
                {
                    WallType = ((DungeonWallType)Game1.Rnd.Next(1, 19 + 1));
                }
                while (!IsFeatureOnCorrectFloor(FeatureType, FloorType))
                {
                    FloorType = ((DungeonFloorType)Game1.Rnd.Next(1, 13 + 1));
                }

               
            }
            else
            {
                // Outdoors, the feature must be on the outdoor feature list, so special, indoor
                // and either-way features are all rerolled here.
                while (!IsOutdoors(FeatureType))
                {
                    FeatureType = ((DungeonFeatureType)Game1.Rnd.Next(1, 40 + 1));
                }
                while (!IsFeatureOnCorrectWall(FeatureType, WallType))
                {
                    WallType = ((DungeonWallType)Game1.Rnd.Next(1, 19 + 1));
                }
                while (!IsFeatureOnCorrectFloor(FeatureType, FloorType))
                {
                    FloorType = ((DungeonFloorType)Game1.Rnd.Next(1, 13 + 1));
                }
            }
            // A roll from 0 to 9 sets how colours are shared. A 0 (one in ten) gives three
            // independent colours. A 1 or 2 gives the wall and feature a shared colour and the
            // floor its own. A 3 to 5 gives one colour to all three, and a 6 to 9 makes all three
            // white. For example, a roll of 4 picks one colour from 1 to 140 and copies it to the
            // wall and feature.
            int ColourModificationRoll = Game1.Rnd.Next(0, 10);

            if (ColourModificationRoll == 0)
            {
                WallClr = (CLrName)Game1.Rnd.Next(1, 141);
                FeatureClr = (CLrName)Game1.Rnd.Next(1, 141);
                FloorClr = (CLrName)Game1.Rnd.Next(1, 141);
            
            }
            else if (ColourModificationRoll <= 2)
            {
                FloorClr = (CLrName)Game1.Rnd.Next(1, 141);
                WallClr = (CLrName)Game1.Rnd.Next(1, 141);
                FeatureClr = WallClr;
            }
            else
            {
                if (ColourModificationRoll <= 5)
                {
                    FloorClr = (CLrName)Game1.Rnd.Next(1, 141);
                    WallClr = FloorClr;
                    FeatureClr = WallClr;
                }
                else
                {
                    FloorClr = CLrName.White;
                    WallClr = CLrName.White;
                    FeatureClr = CLrName.White;
                }
            }
            int SkyColourRoll = Game1.Rnd.Next(0,100);
            // In Risky Tower mode, the sky is switched on with the tower's sky feature and a white
            // colour, replacing the None set above.
            if (Game1.RiskyTowerActive)
            {
                SkyACtive = true;
                skytype = PrilaTro.RiskyTower.RiskyTowerDungeonTypeSetUp.skyfeature;

                SkyColour = CLrName.White;
            }
            if (SkyColourRoll == 1000)
            {
                SkyACtive = true;
                SkyColour = (CLrName)Game1.Rnd.Next(0, 141);
                SkyColourBase = (CLrName)Game1.Rnd.Next(0, 141);

            }


        }

        /// <summary>
        /// Checks the wall by feature group. Special features need a solid wall, outdoor and indoor
        /// features need a wall from the matching list, either-way features test a randomly chosen
        /// list, and any other feature fails. Solid walls are on both the outdoor and indoor lists,
        /// so they fit every group that can fit at all.
        /// </summary>
        public static bool  IsFeatureOnCorrectWall(DungeonFeatureType featureType, DungeonWallType wallType)
        {
            bool Valid = false;

            if (IsSpecial(featureType))
            {
                Valid=IsSolidWall(wallType);
            }
            else if (IsOutdoors(featureType))
            {
                Valid = IsOutdoors(wallType);
            }
            else if (IsIndoors(featureType))
            {
                Valid = IsIndoors(wallType);
            }
            else if (IsIndoorsOrOutdoors(featureType))
            {
                // Example: with a Shrine feature and a Grass wall, a 0 tests the outdoor list and
                // passes, while a 1 tests the indoor list and fails, so the caller's loop rerolls.
                int check =Game1.Rnd.Next(0,2);

                if ( check == 0)
                {
                    Valid = IsOutdoors(wallType);
                }
                else
                {
                    Valid = IsIndoors(wallType);
                }
            }
            else
            {
                Valid = false;
            }
            return Valid;
        }

        /// <summary>
        /// Uses the same grouping as the wall check, except that special features take an outdoor
        /// floor rather than a separate solid list.
        /// </summary>
        public static bool IsFeatureOnCorrectFloor(DungeonFeatureType featureType, DungeonFloorType floorType)
        {
            bool Valid = false;

            if (IsSpecial(featureType))
            {
                Valid = IsOutdoors(floorType);
            }
            else if (IsOutdoors(featureType))
            {
                Valid = IsOutdoors(floorType);
            }
            else if (IsIndoors(featureType))
            {
                Valid = IsIndoors(floorType);
            }
            else if (IsIndoorsOrOutdoors(featureType))
            {
                int check = Game1.Rnd.Next(0, 2);

                if (check == 0)
                {
                    Valid = IsOutdoors(floorType);
                }
                else
                {
                    Valid = IsIndoors(floorType);
                }
            }
            else
            {
                Valid = false;
            }
            return Valid;
        }

        /// <summary>
        /// Returns false for features that SetRandomDungeonElements rejects; it consults this list
        /// only in its non-outdoor branch.
        /// </summary>
        public static bool IsValidFeature(DungeonFeatureType featureType)
        {
            bool Valid = true;

            if (featureType == DungeonFeatureType.BurningHouses
            || featureType == DungeonFeatureType.Plants
            || featureType == DungeonFeatureType.Lava
            || featureType == DungeonFeatureType.BubblesAndFishes
            || featureType == DungeonFeatureType.Smoke
            || featureType == DungeonFeatureType.TallGrass
            || featureType == DungeonFeatureType.Skeletons
            || featureType == DungeonFeatureType.CastleWallAndTrees
            || featureType == DungeonFeatureType.CastleArchAndVines
            || featureType == DungeonFeatureType.CastleWallAndWindows
            || featureType == DungeonFeatureType.CastleBalcony)
            {
                Valid = false;


            }
            return Valid;
        }

        /// <summary>
        /// Features in this group get the solid-wall and outdoor-floor rules in the fit checks.
        /// </summary>
        public static bool IsSpecial(DungeonFeatureType featureType)
        {
            bool special = false;
            if (featureType == DungeonFeatureType.MetalGrating
            || featureType == DungeonFeatureType.SewageOutflow
            || featureType == DungeonFeatureType.FlamingTorches
            || featureType== DungeonFeatureType.SewageOutflowAndMetalgrating)
            {
                special = true;
            }

            return special;
        }

        /// <summary>
        /// The outdoor feature group; the outdoor branch of SetRandomDungeonElements accepts only
        /// features listed here.
        /// </summary>
        public static bool IsOutdoors(DungeonFeatureType featureType)
        {
            bool Outdoors = false;

            if (featureType == DungeonFeatureType.SandySharpRocks
            || featureType == DungeonFeatureType.Gravestone
            || featureType == DungeonFeatureType.StoneTablets
            || featureType == DungeonFeatureType.StreetLight
            || featureType == DungeonFeatureType.SmallTree
            || featureType == DungeonFeatureType.BigTree
            || featureType == DungeonFeatureType.BigTree_Shrines_And_StoneTablets
            || featureType == DungeonFeatureType.Ruins
            || featureType == DungeonFeatureType.GloomyTree
               || featureType == DungeonFeatureType.Jungle
                || featureType == DungeonFeatureType.CrashSite
                 || featureType == DungeonFeatureType.SmallTreeRed
                  || featureType == DungeonFeatureType.CoconutTrees
            || featureType == DungeonFeatureType.Mangrove
            || featureType == DungeonFeatureType.SnowFlakes)
            {
                Outdoors = true;
            }
            return Outdoors;

        }

        /// <summary>
        /// The indoor-only feature group, matched against the indoor wall and floor lists.
        /// </summary>
        public static bool IsIndoors(DungeonFeatureType featureType)
        {
            bool Indoors = false;

            if (featureType==DungeonFeatureType.BookShelf
            || featureType == DungeonFeatureType.BookShelfAndClayPillars)
            {
                Indoors = true;
            }
            return Indoors;
        }

        /// <summary>
        /// Features that may sit indoors or outdoors; the fit checks pick which list to test with a
        /// coin flip.
        /// </summary>
        public static bool IsIndoorsOrOutdoors(DungeonFeatureType featureType)
        {
            bool Indoors = false;
            if (featureType == DungeonFeatureType.OriginalPillar
            || featureType == DungeonFeatureType.ClayPillar
            || featureType == DungeonFeatureType.PillarWithArch
               || featureType == DungeonFeatureType.Shrine
            || featureType == DungeonFeatureType.BigFaceStatue
            || featureType == DungeonFeatureType.ChurchArch
            || featureType == DungeonFeatureType.StandingTorches
            || featureType == DungeonFeatureType.GoldenStatues)
            {
                Indoors = true;
            }
            return Indoors;
        }

        /// <summary>
        /// Solid walls; each of these also appears on both the outdoor and indoor wall lists below.
        /// </summary>
        public static bool IsSolidWall(DungeonWallType wallType)
        {
            bool solid = false;
            if (wallType == DungeonWallType.WallAndBricks
            || wallType == DungeonWallType.Bricks
            || wallType == DungeonWallType.DullWall
            || wallType == DungeonWallType.MouldyTiles
               || wallType == DungeonWallType.OrangeBricks
            || wallType == DungeonWallType.DetailedBricks_WithSomeDullWall
            || wallType == DungeonWallType.VeryMouldyWalls
            || wallType == DungeonWallType.Marble
            || wallType == DungeonWallType.MarbleSquareGrey
               || wallType == DungeonWallType.LightBricks
            || wallType == DungeonWallType.MouldyBrick
            || wallType == DungeonWallType.MouldyStones)
            {
                solid = true;
            }
            return solid;
        }
        /// <summary>
        /// Outdoor walls are the solid set plus Grass and Moss.
        /// </summary>
        public static bool IsOutdoors(DungeonWallType wallType)
        {
            bool outdoors = false;

            if(wallType == DungeonWallType.WallAndBricks
                 || wallType == DungeonWallType.Bricks
                 || wallType == DungeonWallType.DullWall
                 || wallType == DungeonWallType.MouldyTiles
                     || wallType == DungeonWallType.OrangeBricks
                 || wallType == DungeonWallType.DetailedBricks_WithSomeDullWall
                 || wallType == DungeonWallType.VeryMouldyWalls
                 || wallType == DungeonWallType.Marble
                 || wallType == DungeonWallType.MarbleSquareGrey
                     || wallType == DungeonWallType.LightBricks
                 || wallType == DungeonWallType.MouldyBrick
                 || wallType == DungeonWallType.MouldyStones
                 || wallType == DungeonWallType.Grass
                 || wallType == DungeonWallType.Moss)
            {
                outdoors = true;
            }

            return outdoors;
        }
        /// <summary>
        /// Indoor walls are the solid set plus BookShelfBackground.
        /// </summary>
        public static bool IsIndoors(DungeonWallType wallType)
        {
            bool indoors = false;

            if (wallType == DungeonWallType.WallAndBricks
                 || wallType == DungeonWallType.Bricks
                 || wallType == DungeonWallType.DullWall
                 || wallType == DungeonWallType.MouldyTiles
                     || wallType == DungeonWallType.OrangeBricks
                 || wallType == DungeonWallType.DetailedBricks_WithSomeDullWall
                 || wallType == DungeonWallType.VeryMouldyWalls
                 || wallType == DungeonWallType.Marble
                 || wallType == DungeonWallType.MarbleSquareGrey
                    || wallType == DungeonWallType.LightBricks
                 || wallType == DungeonWallType.MouldyBrick
                 || wallType == DungeonWallType.MouldyStones
                 || wallType == DungeonWallType.BookShelfBackground

                 )
            {
                indoors = true;
            }

            return indoors;
        }

        /// <summary>
        /// LargeTiles, ArchwayBases and WaterBelow are on both floor lists, so they fit indoor and
        /// outdoor features alike.
        /// </summary>
        public static bool IsOutdoors(DungeonFloorType floorType)
        {
            bool outdoors = false;
            if (floorType == DungeonFloorType.SoilAndBoulders
                  || floorType==DungeonFloorType.Sand
                    || floorType==DungeonFloorType.Dirt
                    || floorType==DungeonFloorType.Riverside
                  || floorType==DungeonFloorType.LargeTiles
                    || floorType==DungeonFloorType.ArchwayBases
                    || floorType== DungeonFloorType.WaterBelow)
            {
                outdoors = true;
            }
            return outdoors;
        }

        public static bool IsIndoors(DungeonFloorType floorType)
        {
            bool indoors = false;
            if (floorType == DungeonFloorType.BlueMarble
                  || floorType == DungeonFloorType.WoodenSlats
                  || floorType == DungeonFloorType.UndergroundPipes
                  || floorType == DungeonFloorType.LargeTiles
                    || floorType == DungeonFloorType.ArchwayBases
                    || floorType == DungeonFloorType.WaterBelow)
            {
                indoors = true;
            }
            return indoors;
        }
    }
}
