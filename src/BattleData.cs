using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Battle state of one hero or monster: health, experience level, dice, poison, held items
    /// and the per-round flags the game loop reads. Levels start at 1; a level's maximum health
    /// is the template's starting health plus HPBonusForLevelUp for every level above 1.
    /// </summary>
    [Serializable]
    public class BattleData
    {
        public const int ActiveDiceSlots = 4;
        public const int BackUpDiceSlots = 15;

        public int Health;
        public int MaxHealth;
        public float HPBonusForLevelUp;
        public int CurrentXPLevel;
        public int CurrentXPProgressInToThisLevel;
        public int NewXPEarnedThisRound;
        public int NewHPEarnedThisRound;
        public int NewLevelHealthBonus_forAllLevelsJustObtained;
        public bool JustLevelledUp;

        public DiceType[] ActiveDiceList;
        public DiceType[] AvalableBackUpDiceTypesList;
        public DiceStatusObject[] sDiceStatus;
        public int NumberOfDice;
        public int NumberOfDiceLockedToCharacter;
        public int NumberOfUnlockedDice;
        public bool HasPosionDice;
        public bool HasHealthDice;
        public int TotalDiceSpawnedThisTurn;
        public bool RolledAOneWithFirstDice;
        public int OnesRolledForThisRoundWithoutOverride;
        public int NonOnesRolled;

        public int CaptureDice;
        public int TurnRate;
        public int OverrideRandomTurn;
        public int CurrentTurnPosition;
        public int TargetAttackPoints;
        public int SpecialMonsterLevel;
        public float MonsterGrowthScale;
        public Element_Or_AttackType ElementType;
        public Vector3 SecondaryColour;
        public Vector2 WeakPoint;
        public Vector2 AttackOrigin;

        public int CurrentPoisonValue;
        public bool IsTakingTurnNow;
        public bool HasTakenTurn;
        public bool HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player;
        public bool Dead;
        public bool Dying;
        public bool ReviveRejected_NowPermanentlyDead;

        public ItemsHeldByCharacter itemsheld;
        public CharacterHealthBar characterhealthbar;
        public CharacterPoisonStatus poisonstatus;
        public CaptureMessage capturemessage;
        public XPBar xpbar;

        public BattleData()
        {
            CurrentXPLevel = 1;
            TurnRate = 1;
            OverrideRandomTurn = -1;
            MonsterGrowthScale = 1f;
            ElementType = Element_Or_AttackType.Neutral;
            // A negative component means no secondary colour.
            SecondaryColour = new Vector3(-1f, -1f, -1f);

            ActiveDiceList = new DiceType[ActiveDiceSlots];
            AvalableBackUpDiceTypesList = new DiceType[BackUpDiceSlots];
            sDiceStatus = new DiceStatusObject[BackUpDiceSlots];
            for (int i = 0; i < sDiceStatus.Length; i++)
            {
                sDiceStatus[i] = new DiceStatusObject();
                sDiceStatus[i].dicestatus = DiceStatus.Locked;
                sDiceStatus[i].SlotAssignedTo = -1;
            }
            NumberOfDice = ActiveDiceList.Length;

            itemsheld = new ItemsHeldByCharacter();
            characterhealthbar = new CharacterHealthBar(0);
            poisonstatus = new CharacterPoisonStatus();
            capturemessage = new CaptureMessage();
            xpbar = new XPBar();
        }

        #region Health and levels

        public void SetStartingHealth(int StartingHealth)
        {
            MaxHealth = StartingHealth;
            Health = StartingHealth;
        }

        /// <summary>
        /// Heals up to MaxHealth; the bar animates the gain.
        /// </summary>
        public void IncreaseHealth(int ExtraHealth)
        {
            Health = Math.Min(Health + ExtraHealth, MaxHealth);
            characterhealthbar.AddHealth(Health);
            capturemessage.GotHealthBonus(Health);
        }

        /// <summary>
        /// Health bonus a character with the given per-level bonus has gained on reaching Level.
        /// Level 1 has none.
        /// </summary>
        internal static int GetHealthBonusForLevel(float HPBonusPerLevel, int Level)
        {
            return (int)(HPBonusPerLevel * Math.Max(0, Level - 1));
        }

        /// <summary>
        /// Called by the XP bar after it has raised CurrentXPLevel by one: the health bonus for
        /// that level is added to MaxHealth and Health and recorded for the results screen.
        /// </summary>
        public void LevelUp()
        {
            int Bonus = GetHealthBonusForLevel(HPBonusForLevelUp, CurrentXPLevel) - GetHealthBonusForLevel(HPBonusForLevelUp, CurrentXPLevel - 1);
            MaxHealth += Bonus;
            Health += Bonus;
            NewHPEarnedThisRound += Bonus;
            NewLevelHealthBonus_forAllLevelsJustObtained += Bonus;
            JustLevelledUp = true;
        }

        public void ResetLevelUpStatsAtGameStart()
        {
            JustLevelledUp = false;
            NewHPEarnedThisRound = 0;
            NewLevelHealthBonus_forAllLevelsJustObtained = 0;
            TotalDiceSpawnedThisTurn = 0;
            RolledAOneWithFirstDice = false;
            OnesRolledForThisRoundWithoutOverride = 0;
            NonOnesRolled = 0;
            IsTakingTurnNow = false;
            HasTakenTurn = false;
            HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;
        }

        /// <summary>
        /// Maximum health of a monster template at a level.
        /// </summary>
        internal static int GetMonsterHPFromMonsterIDAndLevel(int MonsterID, int Level)
        {
            MonsterDataObject template = MonsterData.monstersdataobjects[MonsterID];
            return template.StartingHealth + GetHealthBonusForLevel(template.HPBonusForLevelUp, Level);
        }

        /// <summary>
        /// The maximum health this character should have at CurrentXPLevel, worked out from its
        /// template: the hero of the given type, or the monster MonsterID.
        /// </summary>
        public int VerifyHP_T_XP(HeroType herotype, bool IsHero, int MonsterID = -1)
        {
            if (IsHero)
            {
                HeroDataObject template = HeroData.herodataarray[(int)herotype];
                return template.startinghealth + GetHealthBonusForLevel(template.HPBonusForLevelUp, CurrentXPLevel);
            }
            return GetMonsterHPFromMonsterIDAndLevel(MonsterID, CurrentXPLevel);
        }

        /// <summary>
        /// Poison builds up; it is taken off health at the start of each of the target's turns.
        /// </summary>
        public void AddPoisonDamage(int PoisonValue)
        {
            if (CurrentPoisonValue <= 0)
            {
                poisonstatus.SetUpCharacterPoisonStatus(PoisonValue);
            }
            CurrentPoisonValue += PoisonValue;
            poisonstatus.TakeDamage();
        }

        #endregion

        #region Dice

        public void SetDiceList(DiceType[] DiceList)
        {
            ActiveDiceList = new DiceType[DiceList.Length];
            for (int i = 0; i < DiceList.Length; i++)
            {
                ActiveDiceList[i] = DiceList[i];
            }
            NumberOfDice = ActiveDiceList.Length;
            SetBooleansUpForDiceList();
        }

        public void SetBooleansUpForDiceList()
        {
            HasPosionDice = false;
            HasHealthDice = false;
            for (int i = 0; i < ActiveDiceList.Length; i++)
            {
                if (Dice.IsThisAPoisonDice(ActiveDiceList[i]))
                {
                    HasPosionDice = true;
                }
                if (Dice.IsThisAHealthDice(ActiveDiceList[i]))
                {
                    HasHealthDice = true;
                }
            }
        }

        /// <summary>
        /// Lowest and highest face value of this character's dice: every die runs from 1 to 6.
        /// </summary>
        public void GetDiceValues(out int Low, out int High, Random Rnd, bool ForAttack, bool ForGame, int CurrentAttackValue_JustDice, Game1 Game1Instance)
        {
            Low = 1;
            High = 6;
        }

        /// <summary>
        /// Rebuilds the slots after the ones locked to the character from sDiceStatus: each built
        /// backup die fills the slot it is assigned to, and an unclaimed open slot is empty. Slots
        /// not yet unlocked stay Locked.
        /// </summary>
        public void SetActiveDiceList_FourTypes_FromDiceStatus()
        {
            for (int slot = NumberOfDiceLockedToCharacter; slot < ActiveDiceList.Length; slot++)
            {
                if (ActiveDiceList[slot] != DiceType.Locked)
                {
                    ActiveDiceList[slot] = DiceType.EmptySlot;
                }
            }
            for (int i = 0; i < sDiceStatus.Length && i < AvalableBackUpDiceTypesList.Length; i++)
            {
                int slot = sDiceStatus[i].SlotAssignedTo;
                if (slot >= NumberOfDiceLockedToCharacter && slot < ActiveDiceList.Length && IsBuilt(sDiceStatus[i].dicestatus))
                {
                    ActiveDiceList[slot] = AvalableBackUpDiceTypesList[i];
                }
            }
            SetBooleansUpForDiceList();
        }

        /// <summary>
        /// Frees any slot claim that is out of range, held by a die that is not built, or already
        /// claimed by an earlier die, then rebuilds the active list.
        /// </summary>
        public void VerifyDice()
        {
            bool[] SlotTaken = new bool[ActiveDiceList.Length];
            for (int i = 0; i < sDiceStatus.Length; i++)
            {
                int slot = sDiceStatus[i].SlotAssignedTo;
                if (slot == -1)
                {
                    continue;
                }
                if (slot < NumberOfDiceLockedToCharacter || slot >= ActiveDiceList.Length || !IsBuilt(sDiceStatus[i].dicestatus) || SlotTaken[slot])
                {
                    sDiceStatus[i].SlotAssignedTo = -1;
                }
                else
                {
                    SlotTaken[slot] = true;
                }
            }
            SetActiveDiceList_FourTypes_FromDiceStatus();
        }

        private static bool IsBuilt(DiceStatus status)
        {
            return status == DiceStatus.Unlocked_PlansPurchased || status == DiceStatus.Unlocked_And_Built;
        }

        #endregion

        #region Server stream

        /// <summary>
        /// LoadServer reads the fields back in this order.
        /// </summary>
        public void SaveStreamForServer(BinaryWriter writer)
        {
            writer.Write(CurrentXPLevel);
            writer.Write(CurrentXPProgressInToThisLevel);
            writer.Write(MaxHealth);
            writer.Write(HPBonusForLevelUp);
            writer.Write(CaptureDice);
            writer.Write(NumberOfDiceLockedToCharacter);
            writer.Write(NumberOfUnlockedDice);
            writer.Write(MonsterGrowthScale);
            writer.Write((int)ElementType);
            BasicFunctions.Write(writer, SecondaryColour);
            WriteDiceList(writer, ActiveDiceList);
            WriteDiceList(writer, AvalableBackUpDiceTypesList);
            writer.Write(sDiceStatus.Length);
            for (int i = 0; i < sDiceStatus.Length; i++)
            {
                writer.Write((int)sDiceStatus[i].dicestatus);
                writer.Write(sDiceStatus[i].SlotAssignedTo);
                writer.Write(sDiceStatus[i].DiceLevel);
                writer.Write(sDiceStatus[i].DiceXP_ThisLevel);
            }
        }

        public void LoadServer(BinaryReader reader)
        {
            CurrentXPLevel = reader.ReadInt32();
            CurrentXPProgressInToThisLevel = reader.ReadInt32();
            MaxHealth = reader.ReadInt32();
            HPBonusForLevelUp = reader.ReadSingle();
            CaptureDice = reader.ReadInt32();
            NumberOfDiceLockedToCharacter = reader.ReadInt32();
            NumberOfUnlockedDice = reader.ReadInt32();
            MonsterGrowthScale = reader.ReadSingle();
            ElementType = (Element_Or_AttackType)reader.ReadInt32();
            BasicFunctions.Read(reader, ref SecondaryColour);
            ActiveDiceList = ReadDiceList(reader);
            AvalableBackUpDiceTypesList = ReadDiceList(reader);
            int count = ReadCount(reader);
            sDiceStatus = new DiceStatusObject[count];
            for (int i = 0; i < count; i++)
            {
                sDiceStatus[i] = new DiceStatusObject();
                sDiceStatus[i].dicestatus = (DiceStatus)reader.ReadInt32();
                sDiceStatus[i].SlotAssignedTo = reader.ReadInt32();
                sDiceStatus[i].DiceLevel = reader.ReadInt32();
                sDiceStatus[i].DiceXP_ThisLevel = reader.ReadInt32();
            }
            NumberOfDice = ActiveDiceList.Length;
            Health = MaxHealth;
            characterhealthbar = new CharacterHealthBar(MaxHealth);
            SetBooleansUpForDiceList();
        }

        private static void WriteDiceList(BinaryWriter writer, DiceType[] list)
        {
            writer.Write(list.Length);
            for (int i = 0; i < list.Length; i++)
            {
                writer.Write((int)list[i]);
            }
        }

        private static DiceType[] ReadDiceList(BinaryReader reader)
        {
            DiceType[] list = new DiceType[ReadCount(reader)];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = (DiceType)reader.ReadInt32();
            }
            return list;
        }

        private static int ReadCount(BinaryReader reader)
        {
            int count = reader.ReadInt32();
            if (count < 0)
            {
                throw new InvalidDataException("Invalid list count.");
            }
            return count;
        }

        #endregion
    }
}
