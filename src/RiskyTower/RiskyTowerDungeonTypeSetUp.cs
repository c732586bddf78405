/*
 * Sets the appearance of the current risky tower room from fixed bands of Game1.CurrentRoom. It
 * writes floor, wall and feature types and their colours into the shared
 * randomdungeon_combinationmaker fields, and the sky feature and sky gradient into this class's
 * statics. Nothing is random: each band always gives the same choices. Most bands span five rooms,
 * rooms 45 to 48 form a four-room band, and room 49 stands alone. From room 50 upward no branch
 * matches, so only the gradient reset runs and every other field keeps the previous call's values.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro.RiskyTower
{
	internal class RiskyTowerDungeonTypeSetUp
	{
		
		/// <summary>
		/// Sky overlay chosen for the room; Clouds1 in every band except the room-49 band, which
		/// uses None.
		/// </summary>
		internal static SkyFeatureType skyfeature;
		
		/// <summary>
		/// Top colour of the sky gradient as a Vector3 colour. It is black in every band but is
		/// reset first on each call.
		/// </summary>
		internal static Vector3 SkyColorTop = Vector3.Zero;
		/// <summary>
		/// Bottom colour of the sky gradient; room 49 is the only band that sets it to a nonzero
		/// value.
		/// </summary>
		internal static Vector3 SkyColourBottom = Vector3.Zero;
		internal static void SetRandomTypesForTower()
		{
			// Resetting before the branch tests means a room of 50 or more, which matches no
			// branch, still ends with both gradients at zero.
			RiskyTowerDungeonTypeSetUp.SkyColorTop = Vector3.Zero;
			RiskyTowerDungeonTypeSetUp.SkyColourBottom = Vector3.Zero;
			// Rooms below 5, including any negative value, take this band. For example,
			// CurrentRoom 3 stops here.
			if (Game1.CurrentRoom < 5)
			{
				// Rooms 0 to 4: every colour is white, with wooden slat floors, dull walls and
				// clay pillars.
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.WoodenSlats;
				randomdungeon_combinationmaker.WallType = DungeonWallType.DullWall;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.ClayPillar;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				// The gradient is set to black again here, the same value as the reset above;
				// every band from here to room 48 does the same.
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 10)
			{
				// Rooms 5 to 9 keep all colours white and change to archway bases, brick walls and
				// the original pillars. CurrentRoom 7 fails the test for under 5 and passes the
				// test for under 10, so it lands here.
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.Bricks;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.OriginalPillar;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 15)
			{
				// Rooms 10 to 14 give the floor a sandy brown tint, which no white band has, and
				// use mouldy brick walls with church arches.
				randomdungeon_combinationmaker.FloorClr = CLrName.SandyBrown;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.MouldyBrick;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.ChurchArch;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 20)
			{
				// Rooms 15 to 19 use white colours with large floor tiles, light brick walls and
				// flaming torches.
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.LargeTiles;
				randomdungeon_combinationmaker.WallType = DungeonWallType.LightBricks;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.FlamingTorches;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 25)
			{
				// Rooms 20 to 24 keep large tiles but set the wall type to None and let the castle
				// wall and windows feature form the backdrop.
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.LargeTiles;
				randomdungeon_combinationmaker.WallType = DungeonWallType.None;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleWallAndWindows;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 30)
			{
				// Rooms 25 to 29 are the first band to tint the sky (khaki over a light goldenrod
				// base) and the walls (dark olive green), with castle walls and trees.
				randomdungeon_combinationmaker.FloorClr = CLrName.SandyBrown;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.Khaki;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.LightGoldenrodYellow;
				randomdungeon_combinationmaker.WallClr = CLrName.DarkOliveGreen;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.None;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleWallAndTrees;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 35)
			{
				// Rooms 30 to 34 use a medium purple sky over a light yellow base, with no wall
				// type and castle arches with vines.
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.MediumPurple;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.LightYellow;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.None;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleArchAndVines;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 40)
			{
				// Rooms 35 to 39 return to all-white colours, with combined wall-and-brick walls
				// and standing torches.
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.WallAndBricks;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.StandingTorches;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 45)
			{
				// Rooms 40 to 44 use white colours, no wall type, and a castle balcony feature.
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.None;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleBalcony;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 49)
			{
				// Rooms 45 to 48 use brown tones on floor, feature and wall, with skull walls and
				// skeletons.
				randomdungeon_combinationmaker.FloorClr = CLrName.SaddleBrown;
				randomdungeon_combinationmaker.FeatureClr = CLrName.SandyBrown;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.SaddleBrown;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.Skulls;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.Skeletons;
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0f, 0f, 0f);
			}
			else if (Game1.CurrentRoom < 50)
			{
				randomdungeon_combinationmaker.FloorClr = CLrName.White;
				randomdungeon_combinationmaker.FeatureClr = CLrName.White;
				randomdungeon_combinationmaker.SkyColour = CLrName.White;
				randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
				randomdungeon_combinationmaker.WallClr = CLrName.White;
				randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
				randomdungeon_combinationmaker.WallType = DungeonWallType.None;
				randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.StandingTorches;
				// Room 49 removes the sky feature. It is also the only room given a nonzero bottom
				// gradient; the top stays black.
				RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.None;
				RiskyTowerDungeonTypeSetUp.SkyColorTop = new Vector3(0f, 0f, 0f);
				RiskyTowerDungeonTypeSetUp.SkyColourBottom = new Vector3(0.05f, 0f, 0.1f);
			}
		}
	}
}
