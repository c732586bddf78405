using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The backdrop of a battle room, built from a DungeonDefiniton look: a sky gradient, a far
    /// background band, the wall, features standing on the floor line and the floor strip. Wall,
    /// features and floor are tiled across the room at world X from -2048 to 2048 with the floor
    /// line at world Y 0; the scrolling version (menus) draws the same layers in screen space,
    /// each layer moving at its own speed.
    /// Parts are cut from the DungeonTiles sheet in numbered cells, one type a cell in enum
    /// order: walls 128 x 128 from Y 0, eight a row; floors 128 x 24 from Y 384; features
    /// 64 x 128 from Y 448, sixteen a row; far backgrounds 256 x 64 from Y 832, four a row;
    /// sky features 128 x 32 from Y 1152.
    /// </summary>
    class Dungeon
    {
        /// <summary>World zoom used while the room plays; a boss sets its own.</summary>
        internal static float DefaultDungeonZoom = 1f;
        /// <summary>World units a second the front layers of a scrolling dungeon move.</summary>
        internal static float FrontSpeed;
        /// <summary>Multiplies the colour of everything drawn in the room.</summary>
        internal static Vector3 OverrideColour = Vector3.One;
        /// <summary>Random looks pick outdoor parts when set.</summary>
        internal static bool SetOutdoors;
        /// <summary>Keeps the room and its monsters as they are for the next round.</summary>
        internal static bool SkipResetOfDungeon;

        const float RoomHalfWidth = 2048;

        DungeonDefiniton look;
        Random Rnd;
        bool Scrolling;
        int MonsterCount;
        float WallHeight;
        float ScrollSpeedMultiplier;
        float[] LayerSpeeds;
        float[] LayerOffsets;
        Vector2 Centre;

        GameObject Sky;
        DungeonPiece FarBackground;
        DungeonPiece SkyFeature;
        DungeonPiece Wall;
        DungeonPiece Floor;
        List<DungeonPiece> Features;

        public Dungeon(Random _Rnd, Player localplayer, Monster[] monsters, bool TreasureRoomActiveNow, bool _Scrolling, int SelectedPlayerID)
        {
            Rnd = _Rnd;
            Scrolling = _Scrolling;
            ScrollSpeedMultiplier = 1;
            LayerSpeeds = new float[4];
            LayerOffsets = new float[4];
            Features = new List<DungeonPiece>();
            Sky = new GameObject();
            Sky.DrawRect = Game1.DungeonTilesWhitePixelRect;

            SetMonsterCount_and_Height(localplayer, monsters, Rnd, TreasureRoomActiveNow, SelectedPlayerID);
            SetDungeonTheme();
            SetUpDungoenPeicesBottomLayer(Rnd);
            SetUpFarBackGroundLayer();
        }

        internal static Rectangle GetWallRect(DungeonWallType type)
        {
            int i = (int)type - 1;
            return new Rectangle(i % 8 * 128, i / 8 * 128, 128, 128);
        }

        internal static Rectangle GetFloorRect(DungeonFloorType type)
        {
            int i = (int)type - 1;
            return new Rectangle(i % 8 * 128, 384 + i / 8 * 24, 128, 24);
        }

        internal static Rectangle GetFeatureRect(DungeonFeatureType type)
        {
            int i = (int)type - 1;
            return new Rectangle(i % 16 * 64, 448 + i / 16 * 128, 64, 128);
        }

        internal static Rectangle GetFloorRect_BlueMarble()
        {
            return GetFloorRect(DungeonFloorType.BlueMarble);
        }

        internal static Rectangle GetFeatureRectanglePillar()
        {
            return GetFeatureRect(DungeonFeatureType.OriginalPillar);
        }

        /// <summary>
        /// The tree's origin is its bottom centre, where the trunk meets the ground.
        /// </summary>
        internal static Rectangle GetFeatureRectangleBigTree(out Vector2 DrawOrigin)
        {
            Rectangle rect = GetFeatureRect(DungeonFeatureType.BigTree);
            DrawOrigin = new Vector2(rect.Width * 0.5f, rect.Height);
            return rect;
        }

        static Color ToColour(CLrName name)
        {
            System.Reflection.PropertyInfo property = typeof(Color).GetProperty(name.ToString());
            return property == null ? Color.White : (Color)property.GetValue(null);
        }

        static Color ToColour(Vector3 clr)
        {
            return new Color(clr.X, clr.Y, clr.Z);
        }

        /// <summary>
        /// The wall is made tall enough for its tallest monster, and never lower than two wall
        /// tiles.
        /// </summary>
        public void SetMonsterCount_and_Height(Player localplayer, SmartObject[] monsters, Random _Rnd, bool TreasureRoomActiveNow, int SelectedLocalPlayerID)
        {
            MonsterCount = monsters == null ? 0 : monsters.Length;
            WallHeight = 256 * Game1.PixelScale;
            for (int i = 0; i < MonsterCount; i++)
            {
                if (monsters[i] != null)
                {
                    WallHeight = Math.Max(WallHeight, monsters[i].DrawRect.Height * monsters[i].scale + 64);
                }
            }
        }

        /// <summary>
        /// Picks the look: the risky tower's floor band in the tower, the daily dungeon's code on
        /// the daily dungeon, the area's table entry for the level (ActiveLevel counts levels in
        /// hundreds per area), and a random fitting look for entry 0 (the Random theme) or
        /// anything else.
        /// </summary>
        public void SetDungeonTheme()
        {
            DungeonDefiniton[] AreaLooks = null;
            int LevelInArea = Game1.ActiveLevel % 100;
            switch (WorldMap.ActiveAreainWorldMap)
            {
                case WorldMapZone.NearbyVillage: AreaLooks = Game1.DungeonDataArray_NearbyVillage; break;
                case WorldMapZone.ValleyofTombs: AreaLooks = Game1.DungeonDataArray_ValleyOfTombs; break;
                case WorldMapZone.ForestofTrees: AreaLooks = Game1.DungeonDataArray_ForestOfTrees; break;
                case WorldMapZone.CavesofHotFire: AreaLooks = Game1.DungeonDataArray_CavesofHotFire; break;
                case WorldMapZone.Lake: AreaLooks = Game1.DungeonDataArray_Lake; break;
            }
            SetOutdoors = WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees || WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake;

            if (Game1.RiskyTowerActive)
            {
                RiskyTower.RiskyTowerDungeonTypeSetUp.SetRandomTypesForTower();
                look = LookFromCombinationMaker(RiskyTower.RiskyTowerDungeonTypeSetUp.skyfeature,
                    ToColour(RiskyTower.RiskyTowerDungeonTypeSetUp.SkyColorTop), ToColour(RiskyTower.RiskyTowerDungeonTypeSetUp.SkyColourBottom));
            }
            else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.DailyDungeon)
            {
                look = new DungeonDefiniton(DungeonTheme.Custom, DailyDungeonStringConverter.dungeonWallType, Color.White,
                    DailyDungeonStringConverter.dungeonFeatureType, Color.White, DailyDungeonStringConverter.dungeonFloorType, Color.White,
                    DailyDungeonStringConverter.farBackgroungType, Color.White, DailyDungeonStringConverter.skyFeatureType, Color.White,
                    ToColour((CLrName)DailyDungeonStringConverter.SkyColour), ToColour((CLrName)DailyDungeonStringConverter.SkyColourBase),
                    DailyDungeonStringConverter.grasState, Color.White, false);
                Color Tint = ToColour((CLrName)DailyDungeonStringConverter.DungeonColour);
                look.WallClr = Tint;
                look.FeatureClr = Tint;
                look.FloorClr = Tint;
            }
            else if (AreaLooks != null && LevelInArea > 0 && LevelInArea < AreaLooks.Length && AreaLooks[LevelInArea].dungeontheme != DungeonTheme.Random)
            {
                look = AreaLooks[LevelInArea];
            }
            else
            {
                randomdungeon_combinationmaker.SetRandomDungeonElements();
                look = LookFromCombinationMaker(randomdungeon_combinationmaker.skytype,
                    ToColour(randomdungeon_combinationmaker.SkyColour), ToColour(randomdungeon_combinationmaker.SkyColourBase));
            }
        }

        DungeonDefiniton LookFromCombinationMaker(SkyFeatureType skyfeature, Color SkyTop, Color SkyBottom)
        {
            return new DungeonDefiniton(DungeonTheme.Random,
                randomdungeon_combinationmaker.WallType, ToColour(randomdungeon_combinationmaker.WallClr),
                randomdungeon_combinationmaker.FeatureType, ToColour(randomdungeon_combinationmaker.FeatureClr),
                randomdungeon_combinationmaker.FloorType, ToColour(randomdungeon_combinationmaker.FloorClr),
                randomdungeon_combinationmaker.FarBackGroundType, Color.White, skyfeature, Color.White, SkyTop, SkyBottom,
                GrassState.None, Color.White, false);
        }

        static DungeonPiece NewPiece(Rectangle rect, Color clr, Vector2 Origin)
        {
            DungeonPiece piece = new DungeonPiece();
            piece.DrawRect = rect;
            piece.DrawOrigin = Origin;
            piece.scale = Game1.PixelScale;
            piece.SetAllColours(clr.R / 255f, clr.G / 255f, clr.B / 255f);
            piece.NullPiece = rect.Width == 0;
            return piece;
        }

        /// <summary>
        /// Builds the wall, the floor and the features: three to six features, spaced at random
        /// along the floor line.
        /// </summary>
        public void SetUpDungoenPeicesBottomLayer(Random _Rnd)
        {
            Wall = NewPiece(look.dungeonwalltype == DungeonWallType.None ? new Rectangle(0, 0, 0, 0) : GetWallRect(look.dungeonwalltype), look.WallClr, new Vector2(0, 128));
            Floor = NewPiece(look.dungeonfloortype == DungeonFloorType.None ? new Rectangle(0, 0, 0, 0) : GetFloorRect(look.dungeonfloortype), look.FloorClr, Vector2.Zero);

            Features.Clear();
            if (look.dungeonfeaturetype != DungeonFeatureType.None)
            {
                int Count = _Rnd.Next(3, 7);
                for (int i = 0; i < Count; i++)
                {
                    DungeonPiece feature = NewPiece(GetFeatureRect(look.dungeonfeaturetype), look.FeatureClr, new Vector2(32, 128));
                    feature.vLocation = new Vector2(-RoomHalfWidth * 0.5f + (i + (float)_Rnd.NextDouble()) * RoomHalfWidth / Count, 0);
                    Features.Add(feature);
                }
            }
        }

        /// <summary>
        /// Builds the sky and the far background band that stands on the top of the wall.
        /// </summary>
        public void SetUpFarBackGroundLayer()
        {
            FarBackground = NewPiece(look.farbackgroundtype == DungeonFarBackgroundType.None ? new Rectangle(0, 0, 0, 0) :
                new Rectangle(((int)look.farbackgroundtype - 1) % 4 * 256, 832 + ((int)look.farbackgroundtype - 1) / 4 * 64, 256, 64),
                look.FarBackGroundClr, new Vector2(0, 64));
            SkyFeature = NewPiece(look.skyfeaturetype == SkyFeatureType.None ? new Rectangle(0, 0, 0, 0) :
                new Rectangle(((int)look.skyfeaturetype - 1) * 128, 1152, 128, 32), look.SkyFeatureClr, new Vector2(0, 32));
        }

        public void MoveDungeon(Vector2 _Centre)
        {
            Centre = _Centre;
        }

        /// <summary>
        /// Nearer layers move faster: far background a quarter, wall half, features and floor the
        /// full front speed.
        /// </summary>
        public void SetUpScrollingDungeonSpeeds()
        {
            FrontSpeed = 100f * ScrollSpeedMultiplier;
            LayerSpeeds[0] = FrontSpeed * 0.25f;
            LayerSpeeds[1] = FrontSpeed * 0.5f;
            LayerSpeeds[2] = FrontSpeed;
            LayerSpeeds[3] = FrontSpeed;
        }

        public void SetScrollSpeedMultiplier(float SpeedMultiplier)
        {
            ScrollSpeedMultiplier = SpeedMultiplier;
            SetUpScrollingDungeonSpeeds();
        }

        public void UpdateScrollingDungeon(float DeltaTime)
        {
            for (int i = 0; i < LayerOffsets.Length; i++)
            {
                LayerOffsets[i] = (LayerOffsets[i] + LayerSpeeds[i] * DeltaTime) % RoomHalfWidth;
            }
            for (int i = 0; i < Features.Count; i++)
            {
                Features[i].UpdateDungeonPiece(DeltaTime);
            }
        }

        /// <summary>
        /// Draws one part repeated along X from -2048 to 2048 around its place, shifted left by
        /// Offset (wrapped at one part width), in world space or, for the scrolling dungeon, in
        /// screen space round the centre at the world zoom.
        /// </summary>
        void DrawStrip(SpriteBatch spritebatch, Texture2D Sheet, DungeonPiece piece, float Y, float Offset)
        {
            if (piece == null || piece.NullPiece)
            {
                return;
            }
            float Width = piece.DrawRect.Width * piece.scale;
            for (float X = -RoomHalfWidth - Offset % Width; X < RoomHalfWidth; X += Width)
            {
                DrawPiece(spritebatch, Sheet, piece, new Vector2(X, Y));
            }
        }

        void DrawPiece(SpriteBatch spritebatch, Texture2D Sheet, DungeonPiece piece, Vector2 Location)
        {
            if (Scrolling)
            {
                float Zoom = Game1.WorldOriginandScale.Z;
                piece.Draw(spritebatch, Sheet, Centre + Location * Zoom, piece.scale * Zoom, 0, true);
            }
            else
            {
                piece.WorldOffsetDraw(spritebatch, Sheet, Location, piece.scale, 0, true);
            }
        }

        void DrawLayers(SpriteBatch spritebatch, Texture2D Sheet)
        {
            Sky.Draw(spritebatch, Sheet, Vector2.Zero, new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y * 0.5f), 0, true, Sky.DrawRect, 1, look.SkyClr);
            Sky.Draw(spritebatch, Sheet, new Vector2(0, Game1.ReferenceScreenRes.Y * 0.5f), new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y * 0.5f), 0, true, Sky.DrawRect, 1, look.SkyClrBottom);

            float WallTop = -WallHeight;
            DrawStrip(spritebatch, Sheet, SkyFeature, WallTop - 64 * Game1.PixelScale, LayerOffsets[0] * 0.5f);
            DrawStrip(spritebatch, Sheet, FarBackground, WallTop, LayerOffsets[0]);

            if (look.FeatureDrawsBehindWall)
            {
                DrawFeatures(spritebatch, Sheet);
            }
            if (Wall != null && !Wall.NullPiece)
            {
                for (float Y = 0; Y > WallTop; Y -= Wall.DrawRect.Height * Wall.scale)
                {
                    DrawStrip(spritebatch, Sheet, Wall, Y, LayerOffsets[1]);
                }
            }
            if (!look.FeatureDrawsBehindWall)
            {
                DrawFeatures(spritebatch, Sheet);
            }
            DrawStrip(spritebatch, Sheet, Floor, 0, LayerOffsets[3]);
        }

        void DrawFeatures(SpriteBatch spritebatch, Texture2D Sheet)
        {
            for (int i = 0; i < Features.Count; i++)
            {
                float X = Features[i].vLocation.X - LayerOffsets[2];
                if (X < -RoomHalfWidth)
                {
                    X += RoomHalfWidth * 2;
                }
                DrawPiece(spritebatch, Sheet, Features[i], new Vector2(X, 0));
            }
        }

        public void DrawDungeon(SpriteBatch pointspritebatch, Texture2D DungeonTiles)
        {
            DrawLayers(pointspritebatch, DungeonTiles);
        }

        public void DrawScrollingDungeon(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            DrawLayers(pointspritebatch, SpriteSheet);
        }
    }
}
