/*
 * Builds three static tables of dungeon appearance presets, one per area, and stores each in a
 * public static field that its own internal static setup method fills. Each setup method creates
 * its whole table and assigns it in one step. The field stays null until that method has run, so
 * indexing it earlier throws a NullReferenceException. All three tables share one layout: index 0
 * is a DungeonTheme.Random entry with every type set to None and every color white, and indices 1
 * to 10 are DungeonTheme.Custom presets. The setup methods share no state, so they can run in any
 * order.
 */
using System;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Ionic;
using Ionic.Zlib;
using System.Media;


namespace PrilaTro
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class  Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Holds eleven entries, indexed 0 to 10, once SetUp_ValleyOfTombsData has run, and null
		/// before that. It is public and not readonly, so any code can swap the array or change its
		/// elements. Calling the setup method again drops the current array and installs a new one.
		/// </summary>
		public static DungeonDefiniton[] DungeonDataArray_ValleyOfTombs;
		
		/// <summary>
		/// Every DungeonDefiniton here takes its arguments in the same order: the theme, then the
		/// wall, feature, floor, far-background and sky-feature types, each followed by its color,
		/// then two standalone colors, then a grass state with its color, and finally a boolean. In
		/// this table every entry passes SkyFeatureType.None with Color.White, GrassState.None with
		/// Color.White, and false. The presets therefore differ only in theme, in the wall,
		/// feature, floor and far-background choices and their colors, and in the standalone color
		/// pair.
		/// </summary>
		internal static void SetUp_ValleyOfTombsData ()
		{
			// An entry's place in the list is its index. Entry 0 is the Random entry, and the
			// comment above each later entry names its look. Adding or removing an entry shifts
			// every later index, so code that picks a preset by number would get a different look;
			// inserting one entry before the DEFAULT preset, for example, moves it from 10 to 11.
			// Values such as new Color(50,50,170) use the XNA red, green and blue constructor,
			// which yields an opaque color with each channel in the range 0 to 255.
			DungeonDataArray_ValleyOfTombs = new DungeonDefiniton[]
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
					//	Valley of Tombs (brick) (floor: Large Tiles) (SN - After Lair)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.WallAndBricks, Color.White,
						DungeonFeatureType.OriginalPillar, Color.White,
						DungeonFloorType.LargeTiles, Color.White,
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
					//	Valley of Tombs (brick) (Cave) (floor: Dirt)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.None, Color.White,
						DungeonFeatureType.None, Color.White,
						DungeonFloorType.Dirt, Color.White,
						DungeonFarBackgroundType.Cave, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
					//	// NEW !!! Valley of Tombs (brick) (50 50 170 --  Floor)  (Round Bushes)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, new Color(181,18,196),
						DungeonFeatureType.Gravestone, new Color(170,150,190),
						DungeonFloorType.Dirt, new Color(50,50,170),
						DungeonFarBackgroundType.Scarytrees, new Color(250, 200, 255),
						SkyFeatureType.None, Color.White,
						new Color(3,3,25), new Color(58,4,195),
						GrassState.None, Color.White,
						false
					),
					//	Valley of Tombs (brick) (120 38 5 - Floor) (White)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.MouldyStones, new Color(200,100,25),
						DungeonFeatureType.FlamingTorches, Color.White,
						DungeonFloorType.Dirt, new Color(120,38,5),
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
					//	NEW2 Valley of Tombs (61 225 240 -- Brick, Floor, Church Arches, Stars) 
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.None, new Color(89,89,192),
						DungeonFeatureType.ChurchArch, new Color(61,225,240),
						DungeonFloorType.LargeTiles, new Color(61,225,240),
						DungeonFarBackgroundType.StarsAndMoon, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(4,10,20), new Color(4,32,71),
						GrassState.None, Color.White,
						false
					),
					//	Valley of Tombs   (20 90 220) - Wall    Metal Grating, Archways!       
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.DetailedBricks_WithSomeDullWall, new Color(20,90,220),
						DungeonFeatureType.MetalGrating, new Color(20,255,255),
						DungeonFloorType.ArchwayBases, new Color(20,128,255),
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
					//	Valley of Tombs (Darker Grey)   			
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Skulls, new Color(120,120,10),
						DungeonFeatureType.StandingTorches, Color.White,
						DungeonFloorType.SoilAndBoulders, new Color(200,200,180),
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
					//	NEW5  Valley of Tombs (Mossy, Trees, Stars etc)                   		
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(50,110,130),
						DungeonFeatureType.SmallTree, new Color(80,80,180),
						DungeonFloorType.Dirt, new Color(80,80,130),
						DungeonFarBackgroundType.StarsAndMoon, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(4,10,20), new Color(4,32,71),
						GrassState.None, Color.White,
						false
					),
					//	Valley of Tombs (Grass, Scary Trees and Fog)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, new Color(200,50,200),
						DungeonFeatureType.None, Color.White,
						DungeonFloorType.Dirt, new Color(10,200,255),
						DungeonFarBackgroundType.ScaryTreesAndFog, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(10,65,50), new Color(65,100,50),
						GrassState.None, Color.White,
						false
					),
					//	DEFAULT Valley of Tombs   			
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.VeryMouldyWalls, new Color(70,150,149),
						DungeonFeatureType.Ruins, new Color(144,117,195),
						DungeonFloorType.BlueMarble, new Color(170,170,10),
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
			};
		}

		
		/// <summary>
		/// Filled by SetUp_ForestOfTrees with eleven entries at indices 0 to 10. It is null until
		/// that call, and each later call replaces the whole array.
		/// </summary>
		public static DungeonDefiniton[] DungeonDataArray_ForestOfTrees;
		
		/// <summary>
		/// Unlike the valley table, this table sets a sky feature in two presets. Index 2 uses
		/// Clouds1. Index 9 uses FloatingIslands as its sky feature with no far background, while
		/// index 7 does the reverse, with FloatingIslands as its far background and no sky feature.
		/// Those two entries share their wall, feature and floor settings and differ only in that
		/// placement and in the first standalone color, (115,187,249) against (175,148,235).
		/// </summary>
		internal static void SetUp_ForestOfTrees ()
		{
			// Uses the same layout and argument order as the valley table: index 0 is the Random
			// entry, indices 1 to 10 are Custom presets, and every entry passes GrassState.None,
			// Color.White and false. Indices 3, 4 and 5 share the "Dungeon" label but look
			// different. Index 3 pairs GloomyTree with a GloomyForest background, index 4 pairs
			// Jungle with DenseForest, and index 5 places Plants over a WaterBelow floor with no
			// far background. Index 8 uses HiraganaPixelPartyTrees as its far background, with
			// Color.Black for both wall and floor.
			DungeonDataArray_ForestOfTrees = new DungeonDefiniton[]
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
					//	Forest of Trees (Trees ,Wall, Floor, Background)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Forest, Color.White,
						DungeonFeatureType.TallGrass, new Color(120,120,120),
						DungeonFloorType.JungleFloor, new Color(150,150,150),
						DungeonFarBackgroundType.DenseForest, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(5,5,5), new Color(5,16,8),
						GrassState.None, Color.White,
						false
					),
					//	Forest of Trees (Windows, Sky) (Background - Purple Mossy Ruins)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(100,145,59),
						DungeonFeatureType.Ruins, new Color(180,180,180),
						DungeonFloorType.LargeTiles, new Color(152,160,72),
						DungeonFarBackgroundType.Ruins, Color.White,
						SkyFeatureType.Clouds1, Color.White,
						new Color(115,187,249), new Color(204,245,245),
						GrassState.None, Color.White,
						false
					),
					//	Forest of Trees (Dungeon)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(88,102,129),
						DungeonFeatureType.GloomyTree, Color.White,
						DungeonFloorType.Dirt, new Color(88,102,129),
						DungeonFarBackgroundType.GloomyForest, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(97,111,98), new Color(32,43,61),
						GrassState.None, Color.White,
						false
					),
					//	Forest of Trees (Dungeon)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(184,230,0),
						DungeonFeatureType.Jungle, new Color(180,180,180),
						DungeonFloorType.Dirt, Color.White,
						DungeonFarBackgroundType.DenseForest, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(5,5,5), new Color(5,16,8),
						GrassState.None, Color.White,
						false
					),
					//	Forest of Trees (Dungeon)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.DullWall, new Color(220,195,130),
						DungeonFeatureType.Plants, new Color(150,150,150),
						DungeonFloorType.WaterBelow, Color.White,
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, new Color(40,35,21),
						GrassState.None, Color.White,
						false
					),
					//	Cavey Mushrooms   (Wall, Floor, Background)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(126,68,26),
						DungeonFeatureType.None, Color.White,
						DungeonFloorType.Sand, new Color(196,120,60),
						DungeonFarBackgroundType.GiantMushrooms, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(126,68,26), new Color(255, 255, 85),
						GrassState.None, Color.White,
						false
					),
					//	Forest of Trees - FLOATING ISLANDS     	(Wall, Floor, Background)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(184,230,0),
						DungeonFeatureType.BigTree, Color.White,
						DungeonFloorType.Dirt, Color.White,
						DungeonFarBackgroundType.FloatingIslands, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(115,187,249), new Color(245,255,255),
						GrassState.None, Color.White,
						false
					),
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, Color.Black,
						DungeonFeatureType.None, Color.White,
						DungeonFloorType.Dirt, Color.Black,
						DungeonFarBackgroundType.HiraganaPixelPartyTrees, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(248,240,164), new Color(244,189,69),
						GrassState.None, Color.White,
						false
					),
					//  Floating Islands	
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(184,230, 0),
						DungeonFeatureType.BigTree, Color.White,
						DungeonFloorType.Dirt, Color.White,
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.FloatingIslands, Color.White,
						new Color(175,148,235), new Color(245,255,255),
						GrassState.None, Color.White,
						false
					),
					//	Purple Trees
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Moss, new Color(41,88, 64),
						DungeonFeatureType.None, Color.White,
						DungeonFloorType.Dirt, new Color(50,185,255),
						DungeonFarBackgroundType.AncientRuins, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(222,241,250), new Color(75,186,164),
						GrassState.None, Color.White,
						false
					),
			};
		}

		
		/// <summary>
		/// Filled by SetUp_CavesofHotFire with eleven entries at indices 0 to 10. It is null until
		/// that call, and each later call replaces the whole array.
		/// </summary>
		public static DungeonDefiniton[] DungeonDataArray_CavesofHotFire;
		
		/// <summary>
		/// Many presets in this table use strong red channels, such as new Color(255,0,0) for
		/// walls, features and floors. Three presets, at indices 3, 6 and 7, set
		/// SkyFeatureType.Clouds1, and the rest use None. Index 5 leaves every color white and gets
		/// its lava look from the Lava feature and floor types with a LavaMountains far background.
		/// Index 10 pairs Skeletons with a Lava floor and a Hell far background, both lightly
		/// greyed.
		/// </summary>
		internal static void SetUp_CavesofHotFire ()
		{
			// Keeps the shared layout: index 0 is the Random entry and indices 1 to 10 are Custom
			// presets, each passing GrassState.None, Color.White and false. Some labels repeat.
			// Indices 4 and 9 share a Grass wall, a Dirt floor colored (150,20,20) and a Sun far
			// background, but index 9 colors the Sun (255,0,0) and uses the darker standalone pair
			// (175,0,0) and (175,100,50) instead of (255,0,0) and (254,199,99). Indices 1 and 6
			// both use LargeTiles floors, but index 1 has DetailedBricks_WithSomeDullWall walls
			// and no sky feature, while index 6 has BrickWithWindow walls under Clouds1.
			DungeonDataArray_CavesofHotFire = new DungeonDefiniton[]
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
					//	Caves Of Hot Fire (Brick)    (Floor: Large Tiles)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.DetailedBricks_WithSomeDullWall, new Color(214,30,30),
						DungeonFeatureType.PillarWithArch, new Color(255,0,0),
						DungeonFloorType.LargeTiles, new Color(255,0,0),
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
					//	Caves Of Hot Fire (Grassy)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, new Color(255,0,0),
						DungeonFeatureType.CrashSite, new Color(120,120,120),
						DungeonFloorType.Sand, new Color(120,120,120),
						DungeonFarBackgroundType.CrashSite, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(5,5,5), new Color(50,23,10),
						GrassState.None, Color.White,
						false
					),
					//	Caves Of Hot Fire (Grassy)  (Background - Cute)  (tree)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, new Color(255,0,0),
						DungeonFeatureType.SmallTreeRed, new Color(180,180,180),
						DungeonFloorType.Dirt, new Color(255, 80,80),
						DungeonFarBackgroundType.Thurston, Color.White,
						SkyFeatureType.Clouds1, Color.White,
						new Color(219,113,72), new Color(254,199,99),
						GrassState.None, Color.White,
						false
					),
					//	Caves Of Hot Fire (Grassy)  (Background - Cute)  
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, new Color(255,0,0),
						DungeonFeatureType.None, Color.White,
						DungeonFloorType.Dirt, new Color(150,20,20),
						DungeonFarBackgroundType.Sun, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(255, 0, 0), new Color(254, 199, 99),
						GrassState.None, Color.White,
						false
					),
					//	Cave_Lava01 Red     (Floor - Lava) (Background - Lava)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.None, Color.White,
						DungeonFeatureType.Lava, Color.White,
						DungeonFloorType.Lava, Color.White,
						DungeonFarBackgroundType.LavaMountains, Color.White,
						SkyFeatureType.None, Color.White,
						new Color(41,15,5), new Color(83,31,9),
						GrassState.None, Color.White,
						false
					),
					//	Caves Of Hot Fire (Brick)    (Floor: Large Tiles)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.BrickWithWindow, new Color(255,0,0),
						DungeonFeatureType.PillarWithArch, new Color(255,0,0),
						DungeonFloorType.LargeTiles, new Color(255,0,0),
						DungeonFarBackgroundType.None, Color.White,
						SkyFeatureType.Clouds1, Color.White,
						new Color(5,5,5), new Color(83,31,9),
						GrassState.None, Color.White,
						false
					),
					//	Red Shale  (Floor Far Bacukground)  (Sky)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.None, Color.White,
						DungeonFeatureType.SandySharpRocks, Color.White,
						DungeonFloorType.Sand, Color.White,
						DungeonFarBackgroundType.None, Color.Black,
						SkyFeatureType.Clouds1, Color.White,
						new Color(196,91,21), new Color(255,242,200),
						GrassState.None, Color.White,
						false
					),
					//	Caves Of Hot Fire (Red Pixel Potion Style)
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, new Color(255,0,0),
						DungeonFeatureType.Jungle, new Color(200,0,0),
						DungeonFloorType.JungleFloor, new Color(200,0,0),
						DungeonFarBackgroundType.DenseForest, new Color(255,0,0),
						SkyFeatureType.None, Color.White,
						Color.Black, Color.White,
						GrassState.None, Color.White,
						false
					),
					//	Caves Of Hot Fire (Grassy)  (Background - Cute)  
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.Grass, new Color(255,0,0),
						DungeonFeatureType.None, Color.White,
						DungeonFloorType.Dirt, new Color(150,20,20),
						DungeonFarBackgroundType.Sun, new Color(255,0,0),
						SkyFeatureType.None, Color.White,
						new Color(175, 0, 0), new Color(175, 100, 50),
						GrassState.None, Color.White,
						false
					),
				new DungeonDefiniton
					(
						DungeonTheme.Custom,
						DungeonWallType.None, Color.White,
						DungeonFeatureType.Skeletons, new Color(190,190,190),
						DungeonFloorType.Lava, new Color(200,200,200),
						DungeonFarBackgroundType.Hell, Color.Black,
						SkyFeatureType.None, Color.White,
						new Color(5,5,5), new Color(180,0,0),
						GrassState.None, Color.White,
						false
					),
			};
		}
	}
}
