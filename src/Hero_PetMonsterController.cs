using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// One of a hero's monster slots. MonsterID is the monster's index in
    /// MonsterData.monstersdataobjects, or -1 for an empty slot; petmonster always exists, so
    /// loading can write into an empty slot's battle data.
    /// </summary>
    public class Hero_PetMonsterController
    {
        /// <summary>
        /// The placeholder drawn in an empty monster slot.
        /// </summary>
        internal static GameObject QuestionMark = CreateQuestionMark();

        public int MonsterID;
        public int MaxHealth;
        public Monster petmonster;
        public bool SelectedForSwap;
        public bool BondingSlotSelectedForSwap;
        public GameObject AlphaForHealthBar;

        public Hero_PetMonsterController()
        {
            MonsterID = -1;
            MaxHealth = 0;
            SelectedForSwap = false;
            BondingSlotSelectedForSwap = false;
            AlphaForHealthBar = new GameObject();
            petmonster = new Monster(Game1.Rnd, 0, -1, true);
            petmonster.IsOpponnet = false;
        }

        private static GameObject CreateQuestionMark()
        {
            GameObject questionmark = new GameObject();
            questionmark.DrawRect = new Rectangle(181, 102, 27, 27);
            questionmark.DrawtoRectangle = true;
            questionmark.SetDrawOriginToCentre();
            return questionmark;
        }

        /// <summary>
        /// Puts a newly caught or bought monster into this slot at level 1: its template dice
        /// fill the first slots and the rest start locked.
        /// </summary>
        public void SetUpNewBondedPetMonster(int NewMonsterID)
        {
            MonsterID = NewMonsterID;
            petmonster = new Monster(Game1.Rnd, 0, NewMonsterID, true);
            petmonster.IsOpponnet = false;
            petmonster.battledata.MaxHealth = MonsterData.monstersdataobjects[NewMonsterID].StartingHealth;
            petmonster.battledata.ActiveDiceList = new DiceType[BattleData.ActiveDiceSlots];
            for (int i = 0; i < petmonster.battledata.ActiveDiceList.Length; i++)
            {
                petmonster.battledata.ActiveDiceList[i] = DiceType.Locked;
            }
            for (int i = 0; i < MonsterData.monstersdataobjects[NewMonsterID].ActiveDiceList.Length && i < petmonster.battledata.ActiveDiceList.Length; i++)
            {
                petmonster.battledata.ActiveDiceList[i] = MonsterData.monstersdataobjects[NewMonsterID].ActiveDiceList[i];
            }
            SetMonstersUpAfterDataLoad();
        }

        /// <summary>
        /// Rebuilds the pet from its template once MonsterID and its saved battle data (level,
        /// dice, colours, capture dice) are in place; the saved values are kept. Its maximum
        /// health is the one in its battle data, else the one stored in this slot, else the
        /// template's for its level.
        /// </summary>
        public void SetMonstersUpAfterDataLoad()
        {
            BattleData saved = petmonster.battledata;
            DiceType[] savedDice = saved.ActiveDiceList;
            int savedCaptureDice = saved.CaptureDice;
            int savedMaxHealth = saved.MaxHealth > 0 ? saved.MaxHealth : MaxHealth;

            petmonster.SetMonsterData(MonsterID, Game1.Rnd);
            petmonster.TemplateCharacterArrayIndexID = MonsterID;
            petmonster.ID = MonsterID;
            petmonster.isNullMonster = false;
            petmonster.IsOpponnet = false;
            petmonster.CanBeCaught = false;

            saved.ActiveDiceList = savedDice;
            saved.NumberOfDice = savedDice.Length;
            saved.CaptureDice = savedCaptureDice;
            if (savedMaxHealth <= 0)
            {
                savedMaxHealth = BattleData.GetMonsterHPFromMonsterIDAndLevel(MonsterID, saved.CurrentXPLevel);
            }
            MaxHealth = savedMaxHealth;
            saved.SetStartingHealth(savedMaxHealth);
            saved.characterhealthbar = new CharacterHealthBar(savedMaxHealth);
            saved.SetBooleansUpForDiceList();

            petmonster.SetUpBasicMonsterInfo();
            petmonster.SetUpPetMonster();
        }

        /// <summary>
        /// Starts the pet off screen with its hero, so it walks back on to its place.
        /// </summary>
        public void SpawnPetMonster()
        {
            petmonster.vLocation.X = -500f;
            petmonster.AllowCharacterMovement = true;
            petmonster.SetAlpha(false, 0f, 1f, 1f);
        }

        /// <summary>
        /// A party monster in battle is updated as the enemies are: its colours (a kill fade),
        /// health bar, poison status and place.
        /// </summary>
        public void UpdatePetMonsterDuriangGame(float DeltaTime)
        {
            if (MonsterID > -1)
            {
                petmonster.GenericSmartObjectUpdate(DeltaTime);
            }
        }

        public void UpdatePetMonsterForMenu(float DeltaTime)
        {
            AlphaForHealthBar.UpdateColours(DeltaTime);
            if (MonsterID > -1)
            {
                petmonster.UpdateColours(DeltaTime);
            }
        }

        public void SetAlphaFormenuHealthBar(bool TurnOn)
        {
            if (TurnOn)
            {
                AlphaForHealthBar.SetAlpha(false, 0.2f, 0f, 1f);
            }
            else
            {
                AlphaForHealthBar.SetAlpha(true, 0.1f, 0f, 0f);
            }
        }

        /// <summary>
        /// Draws the pet's health bar where the hero's stands on the customisation screen; the
        /// caller's offset is one screen width to the left of the hero's.
        /// </summary>
        public void DrawPetMonsterHealthBarOnMenu(Vector2 Offset, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, bool AddHealthScreen, Texture2D HUDSheet)
        {
            if (MonsterID < 0)
            {
                return;
            }
            Vector2 HealthBarPos = new Vector2(Game1.ReferenceScreenRes.X * 0.47f, 193f) + Offset;
            petmonster.battledata.characterhealthbar.DrawHealthBar(ref HealthBarPos, pointspritebatch, SpriteSheet, GameFont, false, true, 1f, AddHealthScreen, 120f, 150f,
                AlphaForHealthBar.fAlpha, petmonster.battledata.ElementType, HUDSheet, petmonster.battledata.capturemessage.bActive);
        }

        /// <summary>
        /// LoadServer reads the same fields back: the slot, then for a filled slot the pet's items
        /// and battle data and its rank.
        /// </summary>
        public void SaveStreamForServer(BinaryWriter writer)
        {
            writer.Write(MonsterID);
            writer.Write(MaxHealth);
            if (MonsterID > -1)
            {
                petmonster.SaveStreamForServer(writer);
                writer.Write(petmonster.Rank_WorstZero_S5);
            }
        }

        public void LoadServer(BinaryReader reader)
        {
            MonsterID = reader.ReadInt32();
            MaxHealth = reader.ReadInt32();
            if (MonsterID > -1)
            {
                petmonster.LoadServer(reader);
                petmonster.Rank_WorstZero_S5 = reader.ReadInt32();
            }
        }
    }
}
