/*
 * Builds a lookup from each level to the monsters that can appear in it, and defines the record
 * that holds one monster's stats, drawing, dice and sticker data. SetUpLevels reads the
 * LevelsFoundIn array of every entry in monstersdataobjects to fill MonsterIndexesByLevel, so
 * monstersdataobjects must be filled before it runs. The MonsterDataObject constructor copies its
 * arguments into public fields and gives defaults to the optional ones the caller leaves out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using System.Runtime.InteropServices;

namespace PrilaTro
{
    static partial class MonsterData
    {
        /// <summary>
        /// Makes two passes over the same loops. The first counts the matches for each level so
        /// that each inner array gets its exact size, and the second writes the monster indexes.
        /// Example: monster 0 with LevelsFoundIn {1,2} and monster 1 with {2} gives
        /// MonsterIndexesByLevel[1] = {0} and MonsterIndexesByLevel[2] = {0,1}, ordered by monster
        /// index.
        /// </summary>
        private static void SetUpLevels()
        {
            // Holds the number of matching entries for each level. A level number outside
            // 0..NumberOfQuests-1 is never compared with any i, so it is dropped without an error.
            int[] numberoflevelrounds = new int[Game1.NumberOfQuests];
            for (int i = 0; i < Game1.NumberOfQuests; i++)
            {
                for(int k=0;k<monstersdataobjects.Length;k++)
                {
                    for(int j=0;j<monstersdataobjects[k].LevelsFoundIn.Length;j++)
                    {
                        // A monster whose LevelsFoundIn lists the same level twice is counted
                        // twice here, so it appears twice in that level's array.
                        if (monstersdataobjects[k].LevelsFoundIn[j] == i)
                            { numberoflevelrounds[i]++; }
                    }
                }
            }
            MonsterIndexesByLevel = new int[Game1.NumberOfQuests][];
            for (int i = 0; i < Game1.NumberOfQuests; i++)
            {
                // A level that no monster lists gets a zero-length array, not null.
                MonsterIndexesByLevel[i] = new int[numberoflevelrounds[i]];
                int counter = 0;
                for (int k = 0; k < monstersdataobjects.Length; k++)
                {
                    for (int j = 0; j < monstersdataobjects[k].LevelsFoundIn.Length; j++)
                    {
                        if (monstersdataobjects[k].LevelsFoundIn[j] == i)
                        { 
                            // counter cannot pass the array length, because these loops and this
                            // test are the same as in the counting pass.
                            MonsterIndexesByLevel[i][counter] = k;
                            counter++;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Plain data for one monster type. Its position in monstersdataobjects is the monster index
    /// that the other lookups use.
    /// </summary>
    class MonsterDataObject
    {
        public string Name;
        public Rectangle DrawRectangle;
        public int StartingHealth;
        public DiceType[] ActiveDiceList;
        public int MonsterFlightHeight;
        public int MinDiceRolls;
        public int MaxDiceRolls;
        public int TargetAttackPoints;

        public int Rarity;
        public int TurnRate;
        public int BaseAttackMultiplier;
        public int[] LevelsFoundIn;
        public bool Flying;
        public float HPBonusForLevelUp;
        public int LockedDice;
        public DiceType[] UnlockableDiceList;
        public Element_Or_AttackType element;
        public int XPLevelRequiredToAppear;
        public Vector2 AttackOrigin;
        public Vector2 WeakpointPrimary;
        public Vector3 SecondaryColour;

        public bool IsBoss;
        public int MaximumBackUpDiceSlots;
        public int MaximumActiveDiceSlots;
        public int Resistance_CaptureDiceCount;
        public attack.SequenceType sequencetype;
        public int StickerRarity;
        public int StickerSetteir;
        public int StickerSet;
        /// <summary>
        /// The attributed optional parameters default element to Neutral, the three colour channels
        /// to -1, IsBoss to false and the attack sequence to LinearFireBallAttackSequence. The
        /// three sticker values default to -1.
        /// </summary>
        public MonsterDataObject(string name, Rectangle drawrectangle, int startinghealth, 
            DiceType[] activediceList, int flightheight, int mindicerolls,
            int maxdicerolls, int targetpoints, int rarity, int turnrate, int basemultiplier,
            int[] levelsfoundin, bool flying, float _HPBonusForLevelUp, int lockeddice, 
          
            DiceType[] UnlockableDiceArray, Vector2 _AttackOrigin, Vector2 _WeakpointPrimary,
            int _XPLevelRequiredToAppear, int _MaxBackUpDiceSlots, int _MaxActiveDiceSlots, int _Resistance_DefenceDiceCount, 
            [Optional]
            [DefaultParameterValue(Element_Or_AttackType.Neutral)]
            Element_Or_AttackType elementtype,
        [Optional]
            [DefaultParameterValue(-1f)]
            float SecondaryCLRRed,
        [Optional]
            [DefaultParameterValue(-1f)]
            float SecondaryCLR_Green,
        [Optional]
            [DefaultParameterValue(-1f)]
            float SecondaryCLR_Blue,
        [Optional]
            [DefaultParameterValue(false)]
            bool _IsBoss,
        [Optional]
            [DefaultParameterValue(attack.SequenceType.LinearFireBallAttackSequence)]
            attack.SequenceType AttackSeqType,
            int _StickerRarity=-1,
            int _StickerSetteir=-1,
            int _StickerSet=-1)

        {
            IsBoss = _IsBoss;
            // When no colour is passed, SecondaryColour becomes (-1,-1,-1).
            SecondaryColour = new Vector3(SecondaryCLRRed, SecondaryCLR_Green, SecondaryCLR_Blue);

            
            Name=name;
            DrawRectangle=drawrectangle;
            StartingHealth=startinghealth;
            ActiveDiceList=activediceList;
            MonsterFlightHeight = flightheight;
            MinDiceRolls = mindicerolls;
            MaxDiceRolls = maxdicerolls;
            TargetAttackPoints = targetpoints;
            Rarity = rarity;
            TurnRate = turnrate;
            BaseAttackMultiplier = basemultiplier;
            LevelsFoundIn = levelsfoundin;
            Flying = flying;
            HPBonusForLevelUp = _HPBonusForLevelUp;
            LockedDice = lockeddice;
            
                // Copies exactly the first 15 entries into a new array. UnlockableDiceArray must
                // hold at least 15 entries or the loop throws IndexOutOfRangeException, and
                // entries past 15 are ignored. Because this is a new array, later writes to the
                // caller's array do not reach this object.
                UnlockableDiceList = new DiceType[15];
                for (int j = 0; j < 15; j++)
                {
                    UnlockableDiceList[j] = UnlockableDiceArray[j];
                }
          
            AttackOrigin = _AttackOrigin;
            WeakpointPrimary = _WeakpointPrimary;
            XPLevelRequiredToAppear = _XPLevelRequiredToAppear;
            MaximumBackUpDiceSlots = _MaxBackUpDiceSlots;
            MaximumActiveDiceSlots = _MaxActiveDiceSlots;
            Resistance_CaptureDiceCount = _Resistance_DefenceDiceCount;
            element = elementtype;
            sequencetype = AttackSeqType;
            
            StickerRarity = _StickerRarity;
            StickerSetteir = _StickerSetteir;
            StickerSet = _StickerSet;
        }
    }
}
