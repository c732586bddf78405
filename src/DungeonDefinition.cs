/*
 * Describes how a dungeon looks, and holds small helpers around dungeons and characters.
 * DungeonDefiniton stores piece types with their colours. DungeonNames turns a dungeon number into
 * a button label and a locked flag. DungeonOverrideForFTUE chooses a shorter room count from
 * Player progress counters, the active level and the world-map area. DailyDungeonStringConverter
 * parses one '~'-separated string into static fields, and CharacterRectangles returns fixed or
 * randomly chosen rectangles.
 */
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Text;


namespace PrilaTro
{
  /// <summary>
  /// Container for a dungeon's visual setup. Each piece type (wall, feature, floor, far background,
  /// sky feature, grass state) has a matching Color, and there is also the FeatureDrawsBehindWall
  /// flag. All fields are public and mutable, so a definition can be changed after it is built.
  /// </summary>
  public class DungeonDefiniton
  {
    public DungeonTheme dungeontheme;
    public DungeonWallType dungeonwalltype;
    public DungeonFeatureType dungeonfeaturetype;
    public DungeonFloorType dungeonfloortype;
    public DungeonFarBackgroundType farbackgroundtype;
    public SkyFeatureType skyfeaturetype;
    public Color WallClr;
    public Color FeatureClr;
    public Color FloorClr;
    public Color FarBackGroundClr;
    public Color SkyFeatureClr;
    public Color SkyClr;
    public Color SkyClrBottom;
    public Color GrassClr;
    public GrassState grassstate;
    public bool FeatureDrawsBehindWall;

    /// <summary>
    /// Parameters come in type-then-colour pairs, which is not the field order, and _GrassColour is
    /// stored in GrassClr. Positional callers must keep this order exactly: most neighbouring
    /// parameters share the Color type, so a swap still compiles.
    /// </summary>
    public DungeonDefiniton(DungeonTheme _dungeontheme, DungeonWallType _dungeonwalltype, Color _WallClr, DungeonFeatureType _dungeonfeaturetype,
      Color _FeatureClr, DungeonFloorType _dungeonfloortype, Color _FloorClr, DungeonFarBackgroundType _farbackgroundtype, Color _FarBackGroundClr,
      SkyFeatureType _skyfeaturetype, Color _SkyFeatureClr, Color _SkyClr, Color _SkyClrBottom, GrassState _grassstate, Color _GrassColour,
      bool _FeatureDrawsBehindWall)
      {
        dungeontheme = _dungeontheme;
        dungeonwalltype = _dungeonwalltype;
        WallClr = _WallClr;
        dungeonfeaturetype = _dungeonfeaturetype;
        FeatureClr = _FeatureClr;
        dungeonfloortype = _dungeonfloortype;
        FloorClr = _FloorClr;
        farbackgroundtype = _farbackgroundtype;
        FarBackGroundClr = _FarBackGroundClr;
        skyfeaturetype = _skyfeaturetype;
        SkyFeatureClr = _SkyFeatureClr;
        SkyClr = _SkyClr;
        SkyClrBottom = _SkyClrBottom;
        grassstate = _grassstate;
        GrassClr = _GrassColour;
        FeatureDrawsBehindWall = _FeatureDrawsBehindWall;
      }


  }

  static class DungeonNames
  {
    /// <summary>
    /// Returns whether the dungeon counts as locked and gives its label in ButtonName. The label is
    /// built in layers, and each later rule overwrites the earlier ones: the numbered name for 1 to
    /// 20, then the locked text, then the complete text, then the prototype text for anything above
    /// 10. Examples: 5 gives the fifth name and false; 12 first gets the twelfth name, then becomes
    /// the prototype label and returns true; a negative number keeps the placeholder and returns
    /// false.
    /// </summary>
    public static bool GetUnlockedDungeonAndNameString(int DungeonNumber, out string ButtonName)
    {
      bool Locked = false;
      bool ThisLevelWasCompleted = false;

      // This placeholder survives only when no case and no later rule applies, for example with
      // negative numbers.
      ButtonName = "null Dungeon Name";

      // Nothing later sets Locked back to false, so dungeon 0 is always reported as locked.
      if (DungeonNumber == 0)
      {
        Locked = true;
      }

      // Only dungeon 0 can take the complete label, and only while Player.LevelsPlayed is at most
      // 1. It still returns true for locked, because this rule changes only the label and runs
      // after the locked one.
      if(Player.LevelsPlayed <= 1 && DungeonNumber == 0)
      {
        ThisLevelWasCompleted = true;
      }

      // Numbers outside 1 to 20 match no case and keep the placeholder unless a rule below
      // replaces it.
      switch (DungeonNumber)
      {
        case 1:
          ButtonName = AllGameText.DungeaonName001;
          break;
        case 2:
          ButtonName = AllGameText.DungeaonName002;
          break;
        case 3:
          ButtonName = AllGameText.DungeaonName003;
          break;
        case 4:
          ButtonName = AllGameText.DungeaonName004;
          break;
        case 5:
          ButtonName = AllGameText.DungeaonName005;
          break;
        case 6:
          ButtonName = AllGameText.DungeaonName006;
          break;
        case 7:
          ButtonName = AllGameText.DungeaonName007;
          break;
        case 8:
          ButtonName = AllGameText.DungeaonName008;
          break;
        case 9:
          ButtonName = AllGameText.DungeaonName009;
          break;
        case 10:
          ButtonName = AllGameText.DungeaonName010;
          break;
        case 11:
          ButtonName = AllGameText.DungeaonName011;
          break;
        case 12:
          ButtonName = AllGameText.DungeaonName012;
          break;
        case 13:
          ButtonName = AllGameText.DungeaonName013;
          break;
        case 14:
          ButtonName = AllGameText.DungeaonName014;
          break;
        case 15:
          ButtonName = AllGameText.DungeaonName015;
          break;
        case 16:
          ButtonName = AllGameText.DungeaonName016;
          break;
        case 17:
          ButtonName = AllGameText.DungeaonName017;
          break;
        case 18:
          ButtonName = AllGameText.DungeaonName018;
          break;
        case 19:
          ButtonName = AllGameText.DungeaonName019;
          break;
        case 20:
          ButtonName = AllGameText.DungeaonName020;
          break;
      }

      // Only dungeon 0 sets Locked before this point, so this replaces the label only for 0.
      if (Locked == true)
      {
        ButtonName = AllGameText.DungeonNames_Locked;
      }

      if (ThisLevelWasCompleted == true)
      {
        ButtonName = AllGameText.DungeonNames_Complete;
      }

      // This runs last, so it overrides every label above. Cases 11 to 20 set a name that is never
      // shown, and any number above 20 also ends here with Locked true.
      if (DungeonNumber > 10)
      {
        Locked = true;
        ButtonName = AllGameText.DungeonNames_LockedPrototype;
      }

      return Locked;
    }
  }


  /// <summary>
  /// Holder for the room-count check. The constructor does nothing and the method is static, so no
  /// instance is needed.
  /// </summary>
  class DungeonOverrideForFTUE
  {
    public DungeonOverrideForFTUE()
    {

    }


    /// <summary>
    /// Returns true and a shorter room count when the player is on the next fresh level of the
    /// first areas. Otherwise NewRoomCount stays -1. Index 0 of the per-area arrays is checked
    /// against DelfProper levels 1 to 7, and index 1 against ValleyofTombs levels 101 to 103.
    /// </summary>
    static internal bool CheckDungeonRoomCount(out int NewRoomCount)
    {
      bool Override = false;

      NewRoomCount = -1;

     // The first four checks are separate ifs, but their completed counts differ, so at most one
     // can match a given area-0 state. Each pairs completed count n with unlocked count n+1 and
     // active level n+1 in DelfProper; for example completed 1, unlocked 2, level 2 gives 3 rooms.
     if(Player.CompletedLevelsPerArea[0] == 0 && Player.UnlockedLevelsPerArea[0] == 1)
      {
        if( Game1.ActiveLevel == 1 && WorldMap.ActiveAreainWorldMap == WorldMapZone.DelfProper)
        {
          Override = true;
          NewRoomCount = 2;
        }
      }

      if (Player.CompletedLevelsPerArea[0] == 1 && Player.UnlockedLevelsPerArea[0] == 2)
      {
        if (Game1.ActiveLevel == 2 && WorldMap.ActiveAreainWorldMap == WorldMapZone.DelfProper)
        {
          Override = true;
          NewRoomCount = 3;
        }
      }

      if (Player.CompletedLevelsPerArea[0] == 2 && Player.UnlockedLevelsPerArea[0] == 3)
      {
        if (Game1.ActiveLevel == 3 && WorldMap.ActiveAreainWorldMap == WorldMapZone.DelfProper)
        {
          Override = true;
          NewRoomCount = 2;
        }
      }

      if (Player.CompletedLevelsPerArea[0] == 3 && Player.UnlockedLevelsPerArea[0] == 4)
      {
        if (Game1.ActiveLevel == 4 && WorldMap.ActiveAreainWorldMap == WorldMapZone.DelfProper)
        {
          Override = true;
          NewRoomCount = 2;
        }
      }

      // From here the checks form one else-if chain, so only the first branch whose progress pair
      // matches is tried. The ValleyofTombs branches are reached only when area 0's counts are not
      // 4/5, 5/6 or 6/7. With area 0 at 5 completed and 6 unlocked, a player on level 101 gets no
      // override even if area 1 is at 0 completed and 1 unlocked.
      if (Player.CompletedLevelsPerArea[0] == 4 && Player.UnlockedLevelsPerArea[0] == 5)
      {
        if (Game1.ActiveLevel == 5 && WorldMap.ActiveAreainWorldMap == WorldMapZone.DelfProper)
        {
          Override = true;
          NewRoomCount = 3;
        }
      }
      else if ( Player.CompletedLevelsPerArea[0] == 5 && Player.UnlockedLevelsPerArea[0] == 6)
      {
        if (Game1.ActiveLevel == 6 && WorldMap.ActiveAreainWorldMap == WorldMapZone.DelfProper)
        {
          Override = true;
          NewRoomCount = 2;
        }
      }
      else if (Player.CompletedLevelsPerArea[0] == 6 && Player.UnlockedLevelsPerArea[0] == 7)
      {
        if (Game1.ActiveLevel == 7 && WorldMap.ActiveAreainWorldMap == WorldMapZone.DelfProper)
        {
          Override = true;
          NewRoomCount = 1;
        }
      }
      else if (Player.CompletedLevelsPerArea[1] == 0 && Player.UnlockedLevelsPerArea[1] == 1)
      {
        // Area 1 levels are numbered from 101, so the expected level is 100 above the area's
        // unlocked count: unlocked 1 pairs with level 101.
        if (Game1.ActiveLevel == 101 && WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
        {
          Override = true;
          NewRoomCount = 3;
        }
      }
      else if (Player.CompletedLevelsPerArea[1] == 1 && Player.UnlockedLevelsPerArea[1] == 2)
      {
        if (Game1.ActiveLevel == 102 && WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
        {
          Override = true;
          NewRoomCount = 3;
        }
      }
      else if (Player.CompletedLevelsPerArea[1] == 2 && Player.UnlockedLevelsPerArea[1] == 3)
      {
        // The third ValleyofTombs step compares with level 103.
        if (Game1.ActiveLevel == 103 && WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
        {
          Override = true;
          NewRoomCount = 3;
        }
      }




      return Override;
    }


  }


  /// <summary>
  /// Scenery piece built on AnimatedGameObject that starts out static. Setting Animated makes
  /// UpdateDungeonPiece advance its animation.
  /// </summary>
  class DungeonPiece : AnimatedGameObject
  {
    public bool NullPiece;
    public bool Animated;

    public DungeonPiece()
    {
      Animated = false;
    }

    /// <summary>
    /// Passes the frame time to the inherited UpdateAnimation only when Animated is true, so static
    /// pieces do no animation work.
    /// </summary>
    public void UpdateDungeonPiece(float DeltaTime)
    {
      if(Animated)
      {
        UpdateAnimation(DeltaTime);
      }
    }

  }
   
  /// <summary>
  /// Parses one dungeon description into static fields. Because the results are shared static
  /// state, a second call overwrites the first, and callers must read the fields before parsing
  /// another string. Any field whose section is missing or unterminated keeps the value from the
  /// previous call, except DungeonName, which is cleared at the start.
  /// </summary>
  static class DailyDungeonStringConverter
  {
    static internal string DungeonName;
    /// <summary>
    /// Each entry is (monster index, rarity), stored as X and Y. The length equals the number of
    /// '.' characters in the monster section.
    /// </summary>
    static internal Microsoft.Xna.Framework.Vector2[] MonstersAndRarityForThisLevel;
    static internal float MonsterHealthMultiplier;
    static internal string BossName;

    /// <summary>
    /// Four values read in order from the comma list after the boss name. The array is recreated as
    /// soon as the boss name is parsed.
    /// </summary>
    static internal int[] BossIndex_scale_Health_Colour;

    static internal int SpecializationForDungeon;
    static internal int RoomCount;
    /// <summary>
    /// One slot per comma in the items section.
    /// </summary>
    static internal int[] ItemsFromDungeon;
    /// <summary>
    /// Stages 8 to 13 cast parsed integers to these enum types. C# accepts any integer in such a
    /// cast, so an out-of-range number is stored without error.
    /// </summary>
    static internal DungeonWallType dungeonWallType;
    static internal DungeonFloorType dungeonFloorType;
    static internal GrassState grasState;
    static internal SkyFeatureType skyFeatureType;
    static internal DungeonFarBackgroundType farBackgroungType;
    static internal DungeonFeatureType dungeonFeatureType;
    static internal int DungeonColour;
    static internal int SkyColour;
    static internal int SkyColourBase;

    public static int MinMonsters;
    public static int MaxMonsters;

    /// <summary>
    /// Walks the string once, with Stage naming the current section. Most sections collect
    /// characters in Holder until a '~' and then convert them. Expected layout:
    /// name~monsters~health~boss~a,b,c,d,~specialization~rooms~items~wall~floor~grass~sky
    /// feature~far background~feature~dungeon colour~sky colour~min~max~sky base~. Numbers must be
    /// plain integer text: Convert.ToInt32 throws FormatException on an empty field or on text like
    /// 1.5, and fields parsed before that point stay updated.
    /// </summary>
    static internal void SplitStringIntoDungeon(string DungeonString)
    {
      // Cleared first, so a string without any '~' leaves an empty name instead of the previous
      // one.
      DungeonName = string.Empty;

      // Offset marks where a section starts, for the sections that are read a second time after
      // counting. NumbersInMonsterAndRarity is reused as a counter by stages 1, 4 and 7.
      int Stage = 0;
      int Offset = 0;
      int NumbersInMonsterAndRarity = 0;
      System.Text.StringBuilder Holder = new System.Text.StringBuilder(string.Empty);

      for(int i = 0; i < DungeonString.Length; i++)
      {
        if(Stage == 0)
        {
          if(DungeonString[i] == '~')
          {
            // Points Offset at the first character of the monster section, so that section can be
            // read again once its size is known.
            Offset = i + 1;
            Stage += 1;
            DungeonName = Holder.ToString();
            
          }
          else
          {
            Holder.Append(DungeonString[i]);
          }
        }
        else if(Stage == 1)
        {
          // The first pass over the monster section only counts '.' characters, one per entry. For
          // example, 3.10,7.5, has two dots and gives two entries.
          if(DungeonString[i] == '.')
          {
            NumbersInMonsterAndRarity += 1;
          }
          else if(DungeonString[i] == '~')
          {
            // The second pass reads the section again from Offset, now that the array size is
            // known. The outer loop's i already sits on the closing '~', so the outer walk resumes
            // after it whatever value Offset ends at.
            MonstersAndRarityForThisLevel = new Microsoft.Xna.Framework.Vector2[NumbersInMonsterAndRarity];
            
            for(int j = 0; j <NumbersInMonsterAndRarity; j++)
            {
              #region monster index search
              int SpecialIndexAmount = 0;
              int MonsterIndex = 0;
              int MonsterRarity = 0;
              
              Holder = new System.Text.StringBuilder(string.Empty);

              bool ContainsNumbers;

              ContainsNumbers = false;
              // Collects the index up to the '.', and the next loop collects the rarity up to the
              // ','. Neither scan stops at '~', so an entry missing its closing ',' pulls later
              // sections into Holder and fails to convert.
              while(ContainsNumbers == false)
              {
                if(DungeonString[Offset] != '.')
                {
                  Holder.Append(DungeonString[Offset]);
                }
                else
                {
                  ContainsNumbers = true;
                  MonsterIndex = System.Convert.ToInt32(Holder.ToString());
                  Holder = new System.Text.StringBuilder(string.Empty);
               }
               Offset += 1;
              }

              ContainsNumbers = false;
              while(ContainsNumbers == false)
              {
                if(DungeonString[Offset] != ',')
                {
                  Holder.Append(DungeonString[Offset]);
                }
                else
                {
                  ContainsNumbers = true;
                  MonsterRarity = System.Convert.ToInt32(Holder.ToString());
                  Holder = new System.Text.StringBuilder(string.Empty);
               }
               Offset += 1;
              }

              // Trace for 3.10,7.5,: entry 0 is (3, 10) and entry 1 is (7, 5).
              MonstersAndRarityForThisLevel[j] = new Microsoft.Xna.Framework.Vector2(MonsterIndex, MonsterRarity);

              #endregion
            }
            Stage += 1;
            Holder = new System.Text.StringBuilder(string.Empty);
          }
        }
        else if(Stage == 2)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            // The integer is stored in a float field, so only whole multipliers get through; text
            // like 1.5 throws instead of parsing.
            MonsterHealthMultiplier = System.Convert.ToInt32(Holder.ToString());
            Stage += 1;
            Holder = new System.Text.StringBuilder(string.Empty);
          }
        }
        else if(Stage == 3)
        {
         if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            BossName = Holder.ToString();
            Stage += 1;
            NumbersInMonsterAndRarity = 0;
            Holder = new System.Text.StringBuilder(string.Empty);
            // Resets the counter and allocates the four slots before stage 4 begins filling them.
            BossIndex_scale_Health_Colour = new int[4];
          }
        }
        else if(Stage == 4)
        {
          // Each ',' stores the collected digits in the next slot. This stage never checks for
          // '~', so all four values must be followed by a comma, as in 3,1,250,2,.
          if(NumbersInMonsterAndRarity < 4)
          {
            if(DungeonString[i] != ',')
            {
            Holder.Append(DungeonString[i]);
            }
           else
            {
              BossIndex_scale_Health_Colour[NumbersInMonsterAndRarity] = System.Convert.ToInt32(Holder.ToString());
              Holder = new System.Text.StringBuilder(string.Empty);
              NumbersInMonsterAndRarity++;
            }
          }
          else
          {
            // Runs for the character after the fourth comma and throws it away, so that position
            // must hold the section's '~'. A digit there would be dropped from the specialization
            // value that follows.
            Stage++;
          }
        }
        else if(Stage == 5)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            SpecializationForDungeon = System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
           Stage += 1;
          }
        }
        else if(Stage == 6)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            RoomCount = System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
            // Marks the start of the items section for the second read in stage 7, and clears the
            // counter so it can count that section's commas.
            Offset = i + 1;
            NumbersInMonsterAndRarity = 0;
          }
        }
        else if(Stage == 7)
        {
          if(DungeonString[i] != '~')
          {
            // The first pass over the items section counts commas only; the digits are read
            // afterwards from Offset.
            if(DungeonString[i]== ',')
            {
              NumbersInMonsterAndRarity += 1;
            }
          }
          else
          {
            ItemsFromDungeon = new int[NumbersInMonsterAndRarity];
            Holder = new System.Text.StringBuilder(string.Empty);
            NumbersInMonsterAndRarity = 0;


            // Reads the items between Offset and the closing '~' again. For 11,12,~ this gives
            // [11, 12]. For 11,12~ the array has one slot, and the trailing 12 is collected but
            // never stored. An empty section gives an empty array.
            for(int j = Offset; j < i; j++)
            {
              if(DungeonString[j] != ',')
              {
                Holder.Append(DungeonString[j]);
              }
              else
              {
                ItemsFromDungeon[NumbersInMonsterAndRarity] = System.Convert.ToInt32(Holder.ToString());
                Holder = new System.Text.StringBuilder(string.Empty);
                NumbersInMonsterAndRarity += 1;
              }
            }
            Stage += 1;
            Holder = new System.Text.StringBuilder(string.Empty);
          }
        }
        else if(Stage == 8)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            // Stages 8 to 13 follow one pattern: collect up to '~', convert, cast to that
            // section's enum, then advance.
            dungeonWallType = (DungeonWallType)System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 9)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
         else
          {
            dungeonFloorType = (DungeonFloorType)System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 10)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            grasState = (GrassState)System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 11)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
         else
          {
            skyFeatureType = (SkyFeatureType)System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 12)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            farBackgroungType = (DungeonFarBackgroundType)System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 13)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
         else
          {
            dungeonFeatureType = (DungeonFeatureType)System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 14)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            // Stages 14 to 18 store plain integers in the same collect-to-'~' way. The sections
            // run in this order: dungeon colour, sky colour, MinMonsters, MaxMonsters,
            // SkyColourBase.
            DungeonColour = System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 15)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            SkyColour = System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 16)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            MinMonsters = System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if(Stage == 17)
        {
          if(DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            MaxMonsters = System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
        else if (Stage == 18)
        {
          if (DungeonString[i] != '~')
          {
            Holder.Append(DungeonString[i]);
          }
          else
          {
            // This is the last section. Its '~' moves Stage to 19, which no branch handles, so any
            // text after it is ignored.
            SkyColourBase = System.Convert.ToInt32(Holder.ToString());
            Holder = new System.Text.StringBuilder(string.Empty);
            Stage += 1;
          }
        }
      }
    }
  }

  /// <summary>
  /// Fixed XNA Rectangle values (x, y, width, height) for characters, plus methods that return one
  /// of several rectangles chosen with Game1.Rnd. Several fields share identical values, but each
  /// is its own struct, so editing one initializer changes only that field.
  /// </summary>
  class CharacterRectangles
   {
      static internal Microsoft.Xna.Framework.Rectangle EskimoRect = new Microsoft.Xna.Framework.Rectangle(774, 880, 23, 16);
      static internal Microsoft.Xna.Framework.Rectangle DiceOlogistShopGuy = new Microsoft.Xna.Framework.Rectangle(699, 998, 13, 11);
      static internal Microsoft.Xna.Framework.Rectangle MonsterHunter = new Microsoft.Xna.Framework.Rectangle(680, 993, 18, 16);
      static internal Microsoft.Xna.Framework.Rectangle ConventionGirl = new Microsoft.Xna.Framework.Rectangle(654, 951, 14, 12);
      static internal Microsoft.Xna.Framework.Rectangle Architect = new Microsoft.Xna.Framework.Rectangle(775, 868, 13, 11);
      static internal Microsoft.Xna.Framework.Rectangle MinerGuy = new Microsoft.Xna.Framework.Rectangle(682, 954, 22, 18);
      static internal Microsoft.Xna.Framework.Rectangle KongAnts = new Microsoft.Xna.Framework.Rectangle(692, 973, 17, 19);
      static internal Microsoft.Xna.Framework.Rectangle OfficerJoe = new Microsoft.Xna.Framework.Rectangle(680, 1010, 12, 12);
      static internal Microsoft.Xna.Framework.Rectangle Teacher = new Microsoft.Xna.Framework.Rectangle(690, 920, 11, 13);
      static internal Microsoft.Xna.Framework.Rectangle SpiritWorld = new Microsoft.Xna.Framework.Rectangle(810, 914, 19, 19);
      static internal Microsoft.Xna.Framework.Rectangle QuestFreedomFighter = new Microsoft.Xna.Framework.Rectangle(644, 934, 17, 16);
      static internal Microsoft.Xna.Framework.Rectangle QuestFreedomFighterFrame1 = new Microsoft.Xna.Framework.Rectangle(669, 901, 17, 16);
      static internal Microsoft.Xna.Framework.Rectangle CinemaUsher = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle Linc = new Microsoft.Xna.Framework.Rectangle(638, 951, 15, 15);
      static internal Microsoft.Xna.Framework.Rectangle Mario = new Microsoft.Xna.Framework.Rectangle(624, 951, 13, 15);
      static internal Microsoft.Xna.Framework.Rectangle Jour = new Microsoft.Xna.Framework.Rectangle(625, 936, 18, 14);
      static internal Microsoft.Xna.Framework.Rectangle Tyrant = new Microsoft.Xna.Framework.Rectangle(646, 898, 22, 20);
      static internal Microsoft.Xna.Framework.Rectangle CosPlayDoorman = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle CryoPerson = new Microsoft.Xna.Framework.Rectangle(774, 880, 23, 16);
      static internal Microsoft.Xna.Framework.Rectangle HallOfRecordsPerson = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle JobCenterPerson = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle DyeGuy = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle MonsterpediaPerson = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle PunkRockClubGuy = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle SaleCampOperator = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle GrowthChamberGuy = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle StickerMuseeumPerson = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle YardSalePerson = new Microsoft.Xna.Framework.Rectangle(763, 868, 11, 11);
      static internal Microsoft.Xna.Framework.Rectangle TheInsuranceDog = new Microsoft.Xna.Framework.Rectangle(835, 881, 15, 16);
      static internal Microsoft.Xna.Framework.Rectangle ShopKeeperWife = new Microsoft.Xna.Framework.Rectangle(813, 898, 14, 15);
      static internal Microsoft.Xna.Framework.Rectangle ShopKeeper = new Microsoft.Xna.Framework.Rectangle(707, 895, 20, 21);
      static internal Microsoft.Xna.Framework.Rectangle ActivistJ = new Microsoft.Xna.Framework.Rectangle(711, 1010, 15, 14);
      static internal Microsoft.Xna.Framework.Rectangle masseuse = new Microsoft.Xna.Framework.Rectangle(678, 921, 11, 12);
      static internal Microsoft.Xna.Framework.Rectangle ItemsKid = new Microsoft.Xna.Framework.Rectangle(706, 960, 17, 12);
      static internal Microsoft.Xna.Framework.Rectangle KingdomOfCourage = new Microsoft.Xna.Framework.Rectangle(760, 880, 13, 15);
      static internal Microsoft.Xna.Framework.Rectangle DiceBuilder = new Microsoft.Xna.Framework.Rectangle(635, 921, 14, 12);
      static internal Microsoft.Xna.Framework.Rectangle CaptureDiceGuy = new Microsoft.Xna.Framework.Rectangle(662, 934, 17, 16);
      static internal Microsoft.Xna.Framework.Rectangle Biologist = new Microsoft.Xna.Framework.Rectangle(669, 951, 12, 12);
      static internal Microsoft.Xna.Framework.Rectangle GoogleSign = new Microsoft.Xna.Framework.Rectangle(752, 807, 46, 36);

      /// <summary>
      /// Returns the 25x16 rectangle unless Next(0, 2) yields a value below 1; in that case the
      /// 20x21 rectangle is returned.
      /// </summary>
      static internal Microsoft.Xna.Framework.Rectangle CostumeShopPerson()
        {
          Microsoft.Xna.Framework.Rectangle WhichCharacter = new Microsoft.Xna.Framework.Rectangle(706, 866, 25, 16);

          int ran = Game1.Rnd.Next(0, 2);

          if (ran < 1)
          {
            WhichCharacter = new Microsoft.Xna.Framework.Rectangle(716, 844, 20, 21);
          }
          return WhichCharacter;
        }

      /// <summary>
      /// The value of cycler picks one of three variants: 0 keeps the 33x23 rectangle at y 874,
      /// while 1 and 2 give 33x19 rectangles at y 854 and 834. All three share the same x, and the
      /// two alternatives sit 20 units apart vertically.
      /// </summary>
      static internal Microsoft.Xna.Framework.Rectangle GetMonsterBargainsRectangle()
        {
          Microsoft.Xna.Framework.Rectangle MonsterBargainsRect = new Microsoft.Xna.Framework.Rectangle(801, 874, 33, 23);

          int cycler = Game1.Rnd.Next(0, 3);

          if (cycler == 1)
          {
            MonsterBargainsRect = new Microsoft.Xna.Framework.Rectangle(801, 854, 33, 19);
          }
          if (cycler == 2)
          {
            MonsterBargainsRect = new Microsoft.Xna.Framework.Rectangle(801, 834, 33, 19);
          }

          return MonsterBargainsRect;
        }

      /// <summary>
      /// A value of 1 replaces the default 22x17 rectangle with the 17x21 one; any other value
      /// keeps the default.
      /// </summary>
      static internal Microsoft.Xna.Framework.Rectangle GetWeeklyHunterRect()
        {

          Microsoft.Xna.Framework.Rectangle HunterRect = new Microsoft.Xna.Framework.Rectangle(693, 848, 22, 17);

          int ran = Game1.Rnd.Next(0, 2);

          if (ran == 1)
          {
            HunterRect = new Microsoft.Xna.Framework.Rectangle(675, 846, 17, 21);
          }

          return HunterRect;
        }
      /// <summary>
      /// Values below 6 pick from a row of 11x12 rectangles at y 883, spaced 12 units apart: 0
      /// gives x 688, 3 gives 724 and 5 gives 748. A value of 6 keeps the 13x12 default at (687,
      /// 896).
      /// </summary>
      static internal Microsoft.Xna.Framework.Rectangle GetActivistMRect()
        {
          Microsoft.Xna.Framework.Rectangle ActivistMRect = new Microsoft.Xna.Framework.Rectangle(687, 896, 13, 12);

          int ran = Game1.Rnd.Next(0, 7);

          if (ran < 6)
          {
            ActivistMRect = new Microsoft.Xna.Framework.Rectangle(688 + (12 * ran), 883, 11, 12);
          }

          return ActivistMRect;

        }
      /// <summary>
      /// A value below 1 gives the 13x12 rectangle at (664, 921); otherwise the 13x14 default is
      /// returned.
      /// </summary>
      static internal Microsoft.Xna.Framework.Rectangle GetDiceSmasherGuysRect()
        {
          Microsoft.Xna.Framework.Rectangle Smasher = new Microsoft.Xna.Framework.Rectangle(650, 919, 13, 14);

          int ran = Game1.Rnd.Next(0, 2);

          if (ran < 1)
          {
           Smasher = new Microsoft.Xna.Framework.Rectangle(664, 921, 13, 12);
          }

          return Smasher;

        }
      /// <summary>
      /// A value below 1 selects the wider 17x13 rectangle at x 745; both it and the default lie on
      /// y 869.
      /// </summary>
      static internal Microsoft.Xna.Framework.Rectangle GetMasterChefRect()
        {
          Microsoft.Xna.Framework.Rectangle Chef = new Microsoft.Xna.Framework.Rectangle(732, 869, 12, 13);

          int ran = Game1.Rnd.Next(0, 2);

          if (ran < 1)
          {
            Chef = new Microsoft.Xna.Framework.Rectangle(745, 869, 17, 13);
          }

          return Chef;
        }

      /// <summary>
      /// A value below 1 selects the 14x14 rectangle at (679, 868); otherwise the 11x14 default at
      /// (694, 868) is returned.
      /// </summary>
      static internal Microsoft.Xna.Framework.Rectangle GetLarryGoogleRect()
        {
          Microsoft.Xna.Framework.Rectangle GoogleLarry = new Microsoft.Xna.Framework.Rectangle(694, 868, 11, 14);

          int ran = Game1.Rnd.Next(0, 2);

          if (ran < 1)
          {
            GoogleLarry = new Microsoft.Xna.Framework.Rectangle(679, 868, 14, 14);
          }

          return GoogleLarry;
        }
    }
}
