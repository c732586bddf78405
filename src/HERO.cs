/*
 * Models a player hero as a SmartObject that owns an array of pet monster controllers, a party
 * made of indices into that array, its dice layout, per-game and lifetime stats, and the data it
 * streams to a server. The constructor must run in order: the template index is stored,
 * GetHeroType picks a type, battledata is built, AssignDefaultDice allocates the monster and party
 * arrays, and SetUpDataFromArray pulls the template from HeroData.herodataarray. Update, draw,
 * poison, XP and reset loops all walk PetMonstersAssignToParty_IndexFromPetMonsters and skip
 * entries of -1. SaveServer and LoadServer share one field order, and the skin number travels
 * packed into the integer part of SecondaryColour.X.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using PrilaTro.Costumes;

namespace PrilaTro
{
    /// <summary>
    /// A hero's runtime state on top of SmartObject: position and drawing come from the base, while
    /// this class adds monster ownership, party membership, dice setup and XP sharing; a
    /// PetMonsters slot counts as empty while its MonsterID is -1.
    /// </summary>
    [Serializable]
    public class Hero : SmartObject
    {
        

        public bool HasBattledInRiskyTowerThisGame = false;
        public int RiskyTowerProgress = 0;
        internal const int MaximumPremiumSlots = 8;
        public int AdventureProgress = 0;
        public int AdventureRewards = 0;
        public int AdventureRewardCurrency = 0;

        /// <summary>
        /// Alternate skin number, 0 meaning the template look; GetHeroRectangle turns it into a
        /// sprite rectangle, and SaveServer adds it to SecondaryColour.X so it travels without a
        /// field of its own.
        /// </summary>
        public byte skin_Appearance = 0;

        /// <summary>
        /// Upper bound that ResetRations copies into CurrentBattleRations.
        /// </summary>
        public byte BattleRationsMax = GameBalanceStats.MaxRationsPerHero;
        public byte CurrentBattleRations;
        public int PremiumMonsterSlotsPurchased = 0;
        /// <summary>
        /// Set by ResetForGame when at least one party slot holds a monster; while true, the turn
        /// arrow is drawn over whichever of the hero or its party monsters is taking its turn
        /// during dice rolling.
        /// </summary>
        private bool DrawSelectedCharacterTutorialArrowHighlight = false; // 'Do we want to show the pointer

        

        public Vector3 TertiaryColour; // 'We want to keep the Tertiary colour seperate for now so we can make sure the monsters and Heroes have seperate colours, due to them both being used at the same time but for two different players

        public float StaminaValue = 0;
        public float MaximimStamina = 0f;
        public float BasedSTamina = 0f;
        public int StaminaMultiplerForTextDIsplayAndChanceMod = 0;
        public int CaptureDiceCount = 2;

        /// <summary>
        /// Per-game counters, zeroed in ResetForGame; the lifetime totals below are kept
        /// separately.
        /// </summary>
        public int Stat_Temp_DiceRolledThisRound = 0;
        public int Stat_Temp_EnemiesKilledThisRound = 0;
        public int Stat_Temp_EnemiesCaptured_ThisRound = 0;
        public int Stat_Temp_RollingRoundsCompleted_ThisRound = 0;
        public int Stat_Temp_TotalATtackPointsRolled_ThisRound = 0;

        public int Stat_DiceRolled = 0;
        /// <summary>
        /// Derived, not counted: CalculateStats sets it to the truncated mean of
        /// Stat_TotalATtackPointsRolled over Stat_RollingRoundsCompleted.
        /// </summary>
        public int Stat_AveragePower = 0;
        public int Stat_EnemiesKilled = 0;
        public int Stat_EnemiesCaptured = 0;
        public int Stat_MultiplayerBattles = 0;
        public int Stat_RollingRoundsCompleted = 0;
        public int Stat_TotalATtackPointsRolled = 0;

        public float TargetXLocationForThisStage = 0; // What is the x location that the player will be normally targetting on this stage of the game? (Start / Middle / end?)
        /// <summary>
        /// Four slot prices and fifteen dice prices; the values AssignDefaultDice writes last are
        /// the ones that stay.
        /// </summary>
        public int[] DiceSlotsCost;
        public int[] DiceCosts;
        private int RectHeight = 0;
        private int RectWidth = 0;

        /// <summary>
        /// If true, this character has their status bar shown and they are able to be selected by the player in either the hero / monster scroller
        /// </summary>
        public bool Selected = false;
        /// <summary>
        /// If on, also activates drawing the status bar for monsters
        /// </summary>
        public static bool DrawHudBarForHero;
        /// <summary>
        /// Rebuilt from the hero's XP level by SetUpUnlocksAfterLoad and written to the server
        /// stream by SaveServer.
        /// </summary>
        public int MonsterSlotsUnlocked; // This is the number of level 0 monsters the player can control and gain XP - Starts at 1, Others at 0
        public int MaximimumMonsterSlots; // This is how many monster slots a hero is allowed to have following the progression limits

        /// <summary>
        /// Together with PremiumMonsterSlotsPurchased this sets how many leading PetMonsters
        /// entries the capture code scans; the sum has to stay within PetMonsters.Length or those
        /// loops index past the end.
        /// </summary>
        public int NumberOfBackUpMonsterSlotsUnlocked = 8; // This is a players extra MONSTER INVENTORY that is unlocked by default
        public int MaximumNumberOfBackUpMonsterSlots = 16;// 'And the most we are aloud to have

        /// <summary>
        /// Length is fixed when AssignDefaultDice allocates it, matching PetMonsters at that
        /// moment; LoadServer resets any entry outside -1 to PetMonsters.Length - 1 to -1, so every
        /// non-negative entry can index PetMonsters directly.
        /// </summary>
        public int[] PetMonstersAssignToParty_IndexFromPetMonsters; // For each monster slot (which has been unlocked), we find out what position its in on the array [Petmonsters], and if no monster is added, we set index to -1
        /// <summary>
        /// Every entry is given a controller in AssignDefaultDice and in LoadServer, so callers
        /// index it without null checks; LoadServer replaces the whole array with one whose length
        /// comes from the stream.
        /// </summary>
        public Hero_PetMonsterController[] PetMonsters; // This array holds all the player monster slots, 0 is active, the rest are their back up monsters

        /// <summary>
        /// Cached count of party entries that are not -1, rebuilt by SetUpPetActiveMonsterCount.
        /// </summary>
        public int NumberOfPetMonstersActive;

        /// <summary>
        /// Set first by GetHeroType from the template index, then overwritten by SetUpDataFromArray
        /// from HeroData, and copied into ID at the end of the constructor.
        /// </summary>
        public HeroType herotype;

        public int NumberOfPremiumMonsterSlotsUnlocked = 0;

        /// <summary>
        /// Alpha of the highlight copy drawn by DrawHeroToSpecificHeight; UpdateMenuHero lowers it
        /// toward 0.
        /// </summary>
        public float MenuSelectionAlpha = 0f;
        public bool IsUnlocked;
        public bool IsInParty = false;


        /// <summary>
        /// Result of GetUnaasigneMonsterCount, current only right after that call.
        /// </summary>
        public int UnnasignMonserCount = 0;
        /// <summary>
        /// Fade state for the health bar drawn by DrawOnCustomizationScreen;
        /// SetAlphaFormenuHealthBar starts the fade and UpdateMenuHero advances it.
        /// </summary>
        public GameObject AlphaForHealthBar = new GameObject();

        #region Stream

        /// <summary>
        /// Counts owned monsters that no party slot points at, by checking each occupied
        /// PetMonsters index against every party entry. For example, MonsterIDs 5, 7, -1, 9 with
        /// party entries 0, -1, -1 leave indices 1 and 3 unassigned, giving 2.
        /// </summary>
        public void GetUnaasigneMonsterCount()
        {
            // Reset first so repeated calls give the current count instead of accumulating.
            UnnasignMonserCount = 0;
            for (int i = 0; i < this.PetMonsters.Length; i++)
            {
                if (this.PetMonsters[i].MonsterID > -1)
                {
                    bool SetToLoad = false;
                    for (int temp = 0; temp < PetMonstersAssignToParty_IndexFromPetMonsters.Length; temp++)
                    {
                        if (PetMonstersAssignToParty_IndexFromPetMonsters[temp] == i)
                        {
                            SetToLoad = true;
                        }
                    }
                    // Counted only after the whole party array has been searched, so a monster
                    // referenced by any slot is excluded.
                    if (!SetToLoad)
                    {
                        UnnasignMonserCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a hero for a template index; the steps below depend on each other, so keep their
        /// order.
        /// </summary>
        public Hero(int index)
        {
            // Boolean declaration
            CaptureDiceCount = 2;
            this.WalkSpeed = 600f;
            this.skin_Appearance = 0;
            this.CanBeCaught = this.HasBeenCaught = false;
            this.MonsterSelected = false;
            this.HiddenSelectedForAttack = false;
            this.AllowCharacterMovement = true;
            DrawSelectedCharacterTutorialArrowHighlight = false;
            // These slot counts are set before AssignDefaultDice, which sizes PetMonsters and the
            // party array from MaximumNumberOfBackUpMonsterSlots; SetUpDataFromArray later
            // replaces both counts from the template, but the arrays keep the length chosen here.
            MaximumNumberOfBackUpMonsterSlots = 16;
            NumberOfBackUpMonsterSlotsUnlocked = 8;
            Hero.DrawHudBarForHero = true;

            // GetHeroType, AssignDefaultDice and SetUpDataFromArray all read this index, so it is
            // stored before any of them run.
            this.TemplateCharacterArrayIndexID = index;

            this.NumberOfPetMonstersActive = 0;
            //'Instantiate the core arrays so we dont run out of index when we assign
            GetHeroType(this.TemplateCharacterArrayIndexID);
                                   
            


            //'Default things as we know them

            this.scale = Game1.PixelScale;
            this.DrawtoRectangle = true;
            // Placeholder rectangle; SetUpDataFromArray replaces it with the template rectangle,
            // or with an empty one for an index past the template table.
            this.DrawRect = new Rectangle(189, 0, 18, 17);

            this.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.25f, 0.0f);
           
            // battledata and its held items must exist before AssignDefaultDice and
            // SetUpDataFromArray, which both write into it.
            this.battledata = new BattleData();
            this.battledata.itemsheld = new ItemsHeldByCharacter();            
            // Replaced by the template's startinghealth in SetUpDataFromArray, or by 0 when the
            // index has no template entry.
            this.battledata.SetStartingHealth(100);
            this.battledata.NumberOfDice = 2;
            this.battledata.characterhealthbar = new CharacterHealthBar(this.battledata.Health);


            this.HeadHeight = 16;
            this.animationstate = AnimationState.Standing;

            // Red overlay starting fully transparent; DrawSmartObject only draws it while its
            // alpha is above 0.
            this.DamageOverLay = new GameObject();
            this.DamageOverLay.SetAllColours(1.0f, 0.0f, 0.0f);
            this.DamageOverLay.SetAlpha(false, 0.0f, 0.0f, 0.0f);
            // Runs before SetUpDataFromArray, so the dice and monster arrays are allocated with
            // the slot counts set above.
            this.AssignDefaultDice();
            this.SetUpDataFromArray();
            this.UpdateBattleData();
            // ID follows herotype, which SetUpDataFromArray has just taken from the template.
            this.ID = (int)herotype;
        }
        /// <summary>
        /// Marks the hero as the other side: drawing mirrors it horizontally, and party monster
        /// updates, drawing and poison ticks are skipped for it.
        /// </summary>
        public void SetAsOpponent()
        {
            this.IsOpponnet = true;
        }

        /// <summary>
        /// Adds end-of-dungeon XP to the hero and each party monster in NewXPEarnedThisRound. The
        /// hero gets per-room XP times the room count plus a finishing bonus, then its whole total
        /// is scaled by the stamina penalty and the Risky Tower bonus. Monsters start from the same
        /// base and take further multipliers described below.
        /// </summary>
        public void AddXPToPartyForFinishingADungeon(Player localplayer)
        {          
            float LevelMultiplierXP = 1f;
            // The stamina penalty applies only outside PVP and only once the single-player stamina
            // count has reached 0; otherwise the multiplier stays 1.
            if (!Game1.PVP_Active && Player.StaminaLifeCount_SinglePlayer <= 0)
            {
                LevelMultiplierXP = GameBalanceStats.HeroNotRefreshedStaminaXPModifier;
            }

            // Added on top of any XP already earned this round, not assigned.
            this.battledata.NewXPEarnedThisRound += GameBalanceStats.XPPerRoomAddedAtEnd * Game1.MaximumRoomsOnThisLevel;

            if (Game1.PVP_Active)
            {                
                // In PVP the finishing bonus is scaled by PVP_XPMultiplier and truncated to int
                // before being added.
                this.battledata.NewXPEarnedThisRound += (int)((float)GameBalanceStats.XPForFinishingALevel * GameBalanceStats.PVP_XPMultiplier);
            }
            else
            {
                this.battledata.NewXPEarnedThisRound += GameBalanceStats.XPForFinishingALevel;
            }
           
            ///////v1.0.2
            float RiskyTowerMultiplerForXP = 1f;
            // The scaling that follows multiplies the hero's whole running total, including XP
            // earned before this call, by both multipliers and truncates to int; with 10 XP per
            // room, 5 rooms, a finishing bonus of 100, a round total of 0 and a stamina multiplier
            // of 0.5, the result is (50 + 100) × 0.5 = 75.
            if(Game1.RiskyTowerActive)
            {
                RiskyTowerMultiplerForXP *= GameBalanceStats.RiskyTowerAdditionalXPMultiplierBonus;
            }
            
            ///////v1.0.2
            this.battledata.NewXPEarnedThisRound = (int)( (float)LevelMultiplierXP * battledata.NewXPEarnedThisRound * RiskyTowerMultiplerForXP );
           
            
            // A new list each call, so only monsters recorded in this pass are kept for the shield
            // handling.
            Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes = new List<int>();
            for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                float MonsterLevelDifferenceXP = 1f;
                // Recomputed per slot so the Risky Tower bonus is applied once to each monster,
                // not compounded across the loop.
                float XPMultiplierBonusfromDifficulty = GameBalanceStats.MonsterLevelXPMultiplierBonus;

                ///////v1.0.2
                if (Game1.RiskyTowerActive)
                {
                    XPMultiplierBonusfromDifficulty *= GameBalanceStats.RiskyTowerAdditionalXPMultiplierBonus;
                }
                ///////v1.0.2

                if(PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {                   
                    // A level-gap bonus applies only when the hero is at least two levels above
                    // the monster: hero level 6 and monster level 3 give (6 - 3) ×
                    // LowLevelMonsterXPBonus, held at no less than 1.
                    if (this.battledata.CurrentXPLevel > this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel + 1)
                    {
                        MonsterLevelDifferenceXP = battledata.CurrentXPLevel - PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
                        MonsterLevelDifferenceXP *= GameBalanceStats.LowLevelMonsterXPBonus;
                        MonsterLevelDifferenceXP = (float)Math.Max(MonsterLevelDifferenceXP, 1f);
                    }
                    // A monster earns XP while alive, or while dead if the XP shield shop item is
                    // active; otherwise its round XP is cleared.
                    if (this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0 || Player.ShopItems_XPShieldActive)
                    {
                        // Records the party slot number plus one for a dead monster that is
                        // earning XP only through the shield.
                        if(this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health <= 0)
                        {
                            Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes.Add(i + 1);
                        }

                        PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += (int)(GameBalanceStats.XPPerRoomAddedAtEnd * Game1.MaximumRoomsOnThisLevel);                        
                        if (Game1.PVP_Active)
                        {                            
                            PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += (int)((float)GameBalanceStats.XPForFinishingALevel * GameBalanceStats.PVP_XPMultiplier);
                        }
                        else
                        {
                            PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += GameBalanceStats.XPForFinishingALevel;
                        }
                        // After this step the monster's total becomes total × (1 +
                        // MonsterLevelXPMultiplierBonus × level-gap bonus), truncated; a gap bonus
                        // of 1 leaves only the base share.
                        float XPToAdd = PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound * GameBalanceStats.MonsterLevelXPMultiplierBonus;
                        if (MonsterLevelDifferenceXP > 1f)
                        {
                            XPToAdd *= MonsterLevelDifferenceXP;
                        }
                        PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += (int)XPToAdd;
                    }
                    else
                    {
                        PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = 0;
                    }

                    // Applied to every assigned monster, including cleared ones; with a round
                    // total of 0, 10 XP per room over 5 rooms, a finishing bonus of 100,
                    // MonsterLevelXPMultiplierBonus of 0.5, no level gap and other multipliers at
                    // 1, the total goes 150, then 150 + 75 = 225, then 225 × 0.5 = 112.
                    PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = (int)(PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound * XPMultiplierBonusfromDifficulty * LevelMultiplierXP);
                }
                
            }
            // After every other step, the hero's XP, not the monsters', is replaced outright by a
            // fixed amount when the first area's completed-level count is exactly 1.
            if(Player.CompletedLevelsPerArea[0] == 1)
            {
                this.battledata.NewXPEarnedThisRound = GameBalanceStats.ForcedXPForFinishingFirstLevel;
            }
        }

        /// <summary>
        /// Returns true when at least one backup slot would still be free after reserving one slot
        /// for each positive entry of MonstersCaughtSoFarThisRoundTemp, so true means there is
        /// room. Example: 3 empty slots and catches 4, 0, 2 reserve 2 slots, 3 - 2 = 1, so true;
        /// with no empty slots it returns false without reading the array.
        /// </summary>
        public bool CheckIfBackUpMonsterSlotsAreFull(int[] MonstersCaughtSoFarThisRoundTemp)
        {
            bool noback30 = false;

            int NumberOfEmptyBackUpSlots = 0;
            // Scans PetMonsters from index 0 up to the unlocked plus purchased count, so slot 0 is
            // counted too.
            for(int i = 0; i < this.NumberOfBackUpMonsterSlotsUnlocked + this.PremiumMonsterSlotsPurchased; i++)
            {
                if(this.PetMonsters[i].MonsterID == -1)
                {
                    NumberOfEmptyBackUpSlots++;
                }
            }

            int UnavailableSlots = 0;
            if (NumberOfEmptyBackUpSlots > 0)
            {
                for (int i = 0; i < MonstersCaughtSoFarThisRoundTemp.Length; i++)
                {
                    if (MonstersCaughtSoFarThisRoundTemp[i] > 0)
                    {
                        UnavailableSlots++;
                    }
                }
            }
            if (NumberOfEmptyBackUpSlots - UnavailableSlots > 0)
            {
                noback30 = true;
            }
            return noback30;
        }


        //'When the player captures a monster, we need to find the next available BackUP monster slot and assign the monster to this
        public bool TryToAddNewMonsterToBackUpMonsters(int MonsterID, List<Vector3> MonstersCapturedSecondaryColours_Temp, List<int> IDForMonstersCaptured_SecondaryColour)
        {


            // Puts the captured monster into the first empty slot among the unlocked plus
            // purchased ones and returns false only when none is empty; the flag stops later empty
            // slots from also being filled.
            bool MonsterAddedToBackUpSlot = false;

            for (int i = 0; i < this.NumberOfBackUpMonsterSlotsUnlocked + PremiumMonsterSlotsPurchased; i++)
            {
                if (MonsterAddedToBackUpSlot == false && this.PetMonsters[i].MonsterID == -1)
                {
                    this.PetMonsters[i].SetUpNewBondedPetMonster(MonsterID);
                    // Each captured-colour entry with this MonsterID is marked -1 so it cannot be
                    // applied to another capture; when more than one entry matches, the colour
                    // from the last match is the one kept.
                    for (int j = 0; j < IDForMonstersCaptured_SecondaryColour.Count; j++)
                    {
                        if (IDForMonstersCaptured_SecondaryColour[j] == MonsterID && j != -1)
                        {
                            IDForMonstersCaptured_SecondaryColour[j] = -1;
                            this.PetMonsters[i].petmonster.battledata.SecondaryColour = MonstersCapturedSecondaryColours_Temp[j];
                        }
                    }
                    MonsterAddedToBackUpSlot = true;
                }
            }
            return MonsterAddedToBackUpSlot;
        }


        /// <summary>
        /// Recounts party entries that point at a monster; callers read NumberOfPetMonstersActive
        /// afterwards.
        /// </summary>
        public void SetUpPetActiveMonsterCount()
        {
            this.NumberOfPetMonstersActive = 0;
            for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (this.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
                {
                    this.NumberOfPetMonstersActive++;
                }
            }
        }

        /// <summary>
        /// Returns the template sprite rectangle, swapped for an alternate skin's rectangle when
        /// the template index and skin number pair has one; any other pair, such as skin 2 on
        /// template index 2, keeps the template rectangle.
        /// </summary>
        static internal Rectangle GetHeroRectangle(int TemplateCharacterArrayIndexID, int Skin)
        {
            Rectangle RectToSendBack = HeroData.herodataarray[TemplateCharacterArrayIndexID].DrawRectangle;

            if (Skin > 0 )
            {
                if (TemplateCharacterArrayIndexID == 0)
                {
                    switch (Skin)
                    {
                        case 1:
                            RectToSendBack = new Rectangle(180, 915, 23, 16);
                            break;
                        case 2:
                            RectToSendBack = new Rectangle(464, 928, 22, 20);
                            break;
                    }
                }
                if (TemplateCharacterArrayIndexID == 1)
                {
                    switch(Skin)
                    {
                        case 1:
                            RectToSendBack = new Rectangle(300, 917, 18, 14);
                            break;
                        case 2:
                            RectToSendBack = new Rectangle(393, 865, 15, 16);
                            break;
                    }
                }
                if (TemplateCharacterArrayIndexID == 2)
                {
                    switch (Skin)
                    {
                        case 1:
                            RectToSendBack = new Rectangle(90, 913, 17, 19);
                            break;
                    }
                }
                if (TemplateCharacterArrayIndexID == 3)
                {
                    switch (Skin)
                    {
                        case 1:
                            RectToSendBack = new Rectangle(0, 923, 17, 16);
                            break;
                    }
                }
            }
            return RectToSendBack;
        }

        /// <summary>
        /// Refreshes DrawRect for each unlocked hero whose array position is below
        /// Game1.TotalNumberOfHeroes; locked or higher entries keep their current rectangle.
        /// </summary>
        static internal void SetDrawRectanglesFrom(Player localplayer)
        {
            for(int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].IsUnlocked && i < Game1.TotalNumberOfHeroes)
                {
                    localplayer.heroes[i].DrawRect = GetHeroRectangle(localplayer.heroes[i].TemplateCharacterArrayIndexID, localplayer.heroes[i].skin_Appearance);
                }
            }
        }
       
        /// <summary>
        /// Copies the template row for this hero's index into its drawing, type, name, slot limits
        /// and battle data; indices past the table fall back to an empty rectangle, a placeholder
        /// name and zero health.
        /// </summary>
        public void SetUpDataFromArray()
        {
            
            if (this.TemplateCharacterArrayIndexID < HeroData.herodataarray.Length) //v1.0.1
            {
                this.DrawRect = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].DrawRectangle;

                this.herotype = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].Herotype;
                this.CharacterName = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].Heroname;
                this.CharacterWidth = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].width;
                this.HeadHeight = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].height;
                this.MaximimumMonsterSlots = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].maximimumMonsterSlots;
                this.MaximumNumberOfBackUpMonsterSlots = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].MaximumNumberOfBackUpMonsterSlots;
                this.NumberOfBackUpMonsterSlotsUnlocked = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].StartingNumberOfBackUpMonsterSLots;
                this.battledata.ElementType = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].element;
                this.battledata.SetStartingHealth(HeroData.herodataarray[this.TemplateCharacterArrayIndexID].startinghealth);
                this.battledata.WeakPoint = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].PrimaryWeakPoint;
                this.battledata.AttackOrigin = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].AttackOrigin;
                this.battledata.HPBonusForLevelUp = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].HPBonusForLevelUp;
            }
            else
            {
                //'Set a default incase it loads garbage data.
                this.DrawRect = new Rectangle(0, 0, 0, 0);
                this.CharacterName = "Null Name";
                this.battledata.SetStartingHealth(0);
            }
            // The origin is centred first and then its Y moved to the rectangle's full height,
            // which anchors the sprite at its bottom edge so vLocation marks the feet.
            SetDrawOriginToCentre();
            this.DrawOrigin.Y = this.DrawRect.Height;
        }



        /// <summary>
        /// The mean is truncated, so 250 points over 3 rounds gives 83; with no rounds it is 0
        /// rather than a division by zero.
        /// </summary>
        public void CalculateStats()
        {
            if (this.Stat_RollingRoundsCompleted > 0)
            {
                this.Stat_AveragePower = (int)((float)this.Stat_TotalATtackPointsRolled / (float)this.Stat_RollingRoundsCompleted);
            }
            else
            {
                this.Stat_AveragePower = 0;
            }
        }

        /// <summary>
        /// Rebuilds slot unlock counts from the hero's current XP level after a load by asking
        /// GameBalancing_HeroUpgradeUnlocks for each slot's required level, then runs the base
        /// SmartObject setup.
        /// </summary>
        public void SetUpUnlocksAfterLoad()
        {
            // Since the hero might already have over 90 health (level 3), we need to setupup the level ups / max health etc etc
            for (int i = 0; i < this.MaximumNumberOfBackUpMonsterSlots; i++)
            {
                // Keeps the highest qualifying i itself as the backup count; if no slot qualifies,
                // the loaded value is left as it was.
                if (GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(this, i, 2) <= this.battledata.CurrentXPLevel)
                { 
                    this.NumberOfBackUpMonsterSlotsUnlocked = i;
                }
            }

            for (int i = 0; i < this.MaximimumMonsterSlots; i++)
            {
                // Here the count is i + 1: with required levels 0, 3 and 6 and a hero at level 4,
                // slots 0 and 1 qualify and MonsterSlotsUnlocked becomes 2.
                if (GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(this, i, 1) <= this.battledata.CurrentXPLevel)
                {
                    this.MonsterSlotsUnlocked = i+1;
                }
            }

            SetUpSmartObjectAfterLoad();
        }
        #endregion

        #region Resetting

        /// <summary>
        /// Makes the hero and every owned monster fully visible again and reruns each monster's
        /// setup for menu display; empty slots are skipped.
        /// </summary>
        public void ResetForMenu()
        {
            this.SetAlpha(false, 0f, 1f, 1f);
            for (int i = 0; i < this.PetMonsters.Length; i++)
            {
                if(this.PetMonsters[i].MonsterID > -1)
                {
                    this.PetMonsters[i].petmonster.SetAlpha(false, 0f, 1f, 1f);
                    this.PetMonsters[i].petmonster.SetUpPetMonster();
                }
            }
        }
        /// <summary>
        /// This does NOT reset the heroes of battle data! This is falled everytime at the start of the game!
        /// </summary>
        public void ResetForGame()
        {
            // Prepares the hero and its monsters for the start of a game: clears per-game state,
            // restores full health, lays out every owned monster and arms the turn arrow if a
            // party exists.
            CharacterIsWaitingForRevivalFromPoisonMessage = false;
            this.battledata.ResetLevelUpStatsAtGameStart();                        
            this.vLocation.Y = 0f;
            this.TargetWorldPosition.Y = 0f;
            this.highlightquad = new HighlightQuad();
            this.SetAlpha(false, 0f, 1f, 1f);

            this.Stat_Temp_DiceRolledThisRound = 0;
            this.Stat_Temp_RollingRoundsCompleted_ThisRound = 0;
            this.Stat_Temp_TotalATtackPointsRolled_ThisRound = 0;
            this.Stat_Temp_EnemiesCaptured_ThisRound = 0;
            this.Stat_Temp_EnemiesKilledThisRound = 0;

            this.Selected = true;
            // Health is set from MaxHealth after ResetLevelUpStatsAtGameStart has run, so it
            // reflects whatever maximum that call leaves.
            this.battledata.Health = this.battledata.MaxHealth;
            this.battledata.characterhealthbar.SetHealthBarToFull();
            this.battledata.Dead = false;
            this.battledata.Dying = false;
            this.battledata.ReviveRejected_NowPermanentlyDead = false;
            this.animationstate = AnimationState.Standing;
            
            // The standing rectangle is chosen before the animation frame and origin are set, so
            // the origin below is computed from it.
            this.SetStandingDrawRectangle();

            // A fresh overlay drops any damage flash left from the previous game.
            this.DamageOverLay = new GameObject();
            this.DamageOverLay.SetAllColours(1.0f, 0.0f, 0.0f);
            this.DamageOverLay.SetAlpha(false, 0.0f, 0.0f, 0.0f);

            this.scale = Game1.PixelScale;
            this.SetAnimationFrame();
            SetDrawOriginToCentre();
            this.DrawOrigin.Y = this.DrawRect.Height;
            Hero.DrawHudBarForHero = true;
            this.battledata.CurrentPoisonValue = 0;
            this.battledata.characterhealthbar.PosionTextTimer = 0f;
            this.battledata.characterhealthbar.ResetHealthBarForGame(this.battledata);
            this.battledata.SetBooleansUpForDiceList();


            //7.3.2

            float TotalMonstersActive = 0f;
            // Counts every owned monster, not just those in the party, because all of them are
            // positioned below.
            for (int i = 0; i < this.PetMonsters.Length; i++)
            {
                if (this.PetMonsters[i].MonsterID > -1)
                {
                    TotalMonstersActive += 1f;
                    this.PetMonsters[i].petmonster.IsOpponnet = false;
                    this.PetMonsters[i].petmonster.SetAlpha(false, 0f, 1f, 1f);
                    this.PetMonsters[i].petmonster.battledata.Dead = false;
                    this.PetMonsters[i].petmonster.battledata.Dying = false;
                    this.PetMonsters[i].petmonster.battledata.ReviveRejected_NowPermanentlyDead = false;
                    this.PetMonsters[i].petmonster.AllowCharacterMovement = false;
                    this.PetMonsters[i].petmonster.battledata.characterhealthbar.PosionTextTimer = 0f;
                }
            }
            float TempMonsterCount = 1f;
            // Spreads owned monsters from the hero's X toward 0 in equal steps of X divided by
            // (count + 1): with the hero at X 480 and 3 monsters the step is 120, giving 360, 240
            // and 120. vLocation is a struct, so each monster gets its own copy of the hero's
            // position.
            for (int i = 0; i < this.PetMonsters.Length; i++)
            {
                if (this.PetMonsters[i].MonsterID > -1)
                {
                    this.PetMonsters[i].petmonster.vLocation = vLocation;
                    this.PetMonsters[i].petmonster.vLocation.X -= (this.vLocation.X / (TotalMonstersActive + 1f)) * TempMonsterCount;
                    TempMonsterCount += 1f;
                    this.PetMonsters[i].petmonster.SetUpPetMonster();
                    // Its spawn effect, which the room's intro plays once the hero has arrived.
                    this.PetMonsters[i].petmonster.PokeSpawn(true);
                }
            }


            
            // Runs after the loops above; the arrow flag below is then raised if any party slot is
            // occupied.
            this.SetUpPetActiveMonsterCount();
            DrawSelectedCharacterTutorialArrowHighlight = false;

            for(int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if(PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    DrawSelectedCharacterTutorialArrowHighlight = true;
                }
            }
        }

        /// <summary>
        /// Refills rations to the maximum, or empties them when SetToZero is true.
        /// </summary>
        public void ResetRations(bool SetToZero)
        {
            this.CurrentBattleRations = this.BattleRationsMax;
            if(SetToZero)
            {
                CurrentBattleRations = 0;
            }
        }
        #endregion

        #region Load Specifics


        /// <summary>
        /// Writes held items, rations, unlocked slot count, the party index array, the monster
        /// count followed by each monster, the active count, the template index and finally
        /// battledata. LoadServer reads the same fields in the same order, so both must change
        /// together.
        /// </summary>
        public void SaveServer(BinaryWriter writer)
        {
            // ## Save a bunch of stuff (the basic stuff we need to know about this hero, such as level, health, dice values etc
            
            battledata.itemsheld.SaveStreamForServer(writer);
                       
            writer.Write(this.CurrentBattleRations);
            writer.Write(this.MonsterSlotsUnlocked);
            BasicFunctions.Write(writer, this.PetMonstersAssignToParty_IndexFromPetMonsters);
            writer.Write(this.PetMonsters.Length); // Home many monsters this hero owns - generally around 16ish, not the two they have in battle? Needs checking
            for (int temp2 = 0; temp2 < this.PetMonsters.Length; temp2++)
            {
                // Howe hat do you own? How strong is your monster etc - skins, health, levels, dice values how much XP you have etc
                PetMonsters[temp2].SaveStreamForServer(writer);
            }
            writer.Write(this.NumberOfPetMonstersActive); 
             

            writer.Write(this.TemplateCharacterArrayIndexID); 

            // SecondaryColour.X carries the skin number in its integer part and the colour in its
            // fraction; exact 0 and 1 are nudged to 0.01 and 0.99 so a real colour never yields a
            // whole number, which LoadServer reads as no colour. A colour of 0.4 with skin 2 is
            // written as 2.4; X of -1 with skin 0 stays -1.
            float temp_alternativeskinvalue = battledata.SecondaryColour.X;
            if (battledata.SecondaryColour.X == 0f)
            {
                battledata.SecondaryColour.X = 0.01f;
            }
            else if (battledata.SecondaryColour.X == 1f)
            {
                battledata.SecondaryColour.X = 0.99f;
            }

            battledata.SecondaryColour.X += (float)skin_Appearance;

            battledata.SaveStreamForServer(writer);
            // The live colour is put back after writing so the packed value never stays on the
            // hero.
            battledata.SecondaryColour.X = temp_alternativeskinvalue;
        }

        /// <summary>
        /// Reads fields in the order SaveServer writes them, rebuilding PetMonsters from the stream
        /// and unpacking the skin number from SecondaryColour.X.
        /// </summary>
        public void LoadServer(BinaryReader reader)
        {            
            this.battledata.itemsheld.LoadServer(reader); ;
            BasicFunctions.Read(reader, ref this.CurrentBattleRations);
            BasicFunctions.Read(reader, ref this.MonsterSlotsUnlocked);
            BasicFunctions.Read(reader, ref this.PetMonstersAssignToParty_IndexFromPetMonsters);
            
            
            int petMonsterCount = reader.ReadInt32();
            // A negative count can only come from a malformed stream, so loading stops with an
            // exception instead of building an array.
            if (petMonsterCount < 0)
            {
                throw new InvalidDataException("Invalid pet monster count.");
            }

            // Entries are read one at a time so the list only grows with data actually present in the stream
            List<Hero_PetMonsterController> loadedPetMonsters = new List<Hero_PetMonsterController>();
            for (int i = 0; i < petMonsterCount; i++)
            {
                Hero_PetMonsterController petMonsterController = new Hero_PetMonsterController();
                petMonsterController.LoadServer(reader);

                // Only IDs that exist in the monster table get their data set up; -1 entries are
                // kept as empty slots.
                if (petMonsterController.MonsterID > -1 && petMonsterController.MonsterID < MonsterData.monstersdataobjects.Length)
                {
                    petMonsterController.SetMonstersUpAfterDataLoad();
                    petMonsterController.petmonster.SetUpBasicMonsterInfo();
                }
                // An ID past the local monster table switches both the current and next game state
                // to forceupdate_setup; the entry is still added so later indices keep their
                // positions.
                if (petMonsterController.MonsterID >= MonsterData.monstersdataobjects.Length)
                {
                   Game1.gamestate = GameState.forceupdate_setup;
                   Game1.nextgamestate = GameState.forceupdate_setup;
                }
                loadedPetMonsters.Add(petMonsterController);
            }
            this.PetMonsters = loadedPetMonsters.ToArray();

            // Party entries outside -1 to PetMonsters.Length - 1 are reset to -1, so a smaller
            // count from the stream cannot leave party indices pointing past the array.
            if (this.PetMonstersAssignToParty_IndexFromPetMonsters != null)
            {
                for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (this.PetMonstersAssignToParty_IndexFromPetMonsters[i] < -1 || this.PetMonstersAssignToParty_IndexFromPetMonsters[i] >= this.PetMonsters.Length)
                    {
                        this.PetMonstersAssignToParty_IndexFromPetMonsters[i] = -1;
                    }
                }
            }
            BasicFunctions.Read(reader, ref this.NumberOfPetMonstersActive);


            // The template index is read before battledata so the skin cap below uses the loaded
            // hero.
            BasicFunctions.Read(reader, ref this.TemplateCharacterArrayIndexID);

            battledata.LoadServer(reader);
            // Splits the packed value into whole part and fraction and recovers the skin from the
            // whole part: 2.4 becomes skin 2 with colour about 0.4, 0.4 becomes skin 0, and -1 has
            // no fraction, so it gives skin 0 and stays -1.
            float SecondaryX = (float)Math.Truncate(battledata.SecondaryColour.X);
            float SecondaryXAlt = battledata.SecondaryColour.X - SecondaryX;
            if (SecondaryXAlt == 0f)
            {
            }
            else
            {                
                battledata.SecondaryColour.X -= 1f;
            }
            int ClosedBaseInt = (int)Math.Floor((double)battledata.SecondaryColour.X + 1d);
            // A skin number above the hero's alternate skin count falls back to the template look,
            // 0.
            if(ClosedBaseInt > CostmeData.GetMaxAltSkinsForThisHero(TemplateCharacterArrayIndexID))
            {
                ClosedBaseInt = 0;
            }
            skin_Appearance = (byte)ClosedBaseInt;
            battledata.SecondaryColour.X = SecondaryXAlt;
            // A whole-number value means no colour was packed, so X is set to -1, which
            // DrawSmartObject reads as no secondary colour layer.
            if(SecondaryXAlt == 0f)
            {
                battledata.SecondaryColour.X = -1f;
            }
        }

       
        #endregion
       
        /// <summary>
        /// Builds the starting dice layout and allocates the monster and party arrays. Much of what
        /// the type branches write is overwritten later: the final state is the template's
        /// unlockable dice as the backup list, its locked dice in the first active slots with slot
        /// 0 forced to Attack, the next active slots filled from the backup list, and the cost
        /// arrays from the block after the branches.
        /// </summary>
        public void AssignDefaultDice()
        {
            this.battledata.AvalableBackUpDiceTypesList = new DiceType[15];
            for (int i = 0; i < 9; i++)
            {
                this.battledata.AvalableBackUpDiceTypesList[i] = DiceType.None;
            }

            // Every dice status starts locked and unassigned; the template block below unlocks
            // only the first NumberOfUnlockedDice.
            for (int i = 0; i < battledata.sDiceStatus.Length; i++)
            {
                this.battledata.sDiceStatus[i].dicestatus = DiceStatus.Locked;
                this.battledata.sDiceStatus[i].SlotAssignedTo = -1;
            }

            this.battledata.ActiveDiceList = new DiceType[4];
            this.battledata.ActiveDiceList[0] = DiceType.Locked;
            this.battledata.ActiveDiceList[1] = DiceType.Locked;
            this.battledata.ActiveDiceList[2] = DiceType.Locked;
            this.battledata.ActiveDiceList[3] = DiceType.Locked;

            // Sized from MaximumNumberOfBackUpMonsterSlots as it stands at call time; every party
            // entry starts as -1, meaning empty.
            this.PetMonsters = new Hero_PetMonsterController[this.MaximumNumberOfBackUpMonsterSlots];
            this.PetMonstersAssignToParty_IndexFromPetMonsters = new int[this.MaximumNumberOfBackUpMonsterSlots];
            for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                this.PetMonstersAssignToParty_IndexFromPetMonsters[i] = -1;
            }

            // IsUnlocked is the value this branch settles for good; the cost arrays and
            // PetMonsters[0] set in either branch are replaced further down.
            if ((int)this.herotype == 0) // 'Warrior only
            {
                this.IsUnlocked = true;
                this.MonsterSlotsUnlocked = 1;
                this.PetMonsters[0] = new Hero_PetMonsterController();            
                this.battledata.NumberOfDiceLockedToCharacter = 1;
                this.battledata.NumberOfUnlockedDice = 1;

                this.DiceSlotsCost = new int[4];
                this.DiceSlotsCost[2] = 100;
                this.DiceSlotsCost[3] = 200;
                this.DiceCosts = new int[15];
                this.DiceCosts[0] = 0;
                this.DiceCosts[1] = 20;
                this.DiceCosts[2] = 30;
                this.DiceCosts[3] = 40;
                this.DiceCosts[4] = 50;
                this.DiceCosts[5] = 60;
                this.DiceCosts[6] = 70;
                this.DiceCosts[7] = 80;
                this.DiceCosts[8] = 90;
                this.DiceCosts[9] = 100;
                this.DiceCosts[10] = 110;
                this.DiceCosts[11] = 120;
                this.DiceCosts[12] = 130;
                this.DiceCosts[13] = 140;
                this.DiceCosts[14] = 150;
            }
            else
            {
                this.IsUnlocked = false;
                this.MonsterSlotsUnlocked = 1;
                this.PetMonsters[0] = new Hero_PetMonsterController();
                this.battledata.ActiveDiceList[0] = DiceType.Attack;
                this.battledata.ActiveDiceList[1] = DiceType.Attack;
                this.battledata.NumberOfDiceLockedToCharacter = 1;
                this.battledata.NumberOfUnlockedDice = 1;

                this.DiceSlotsCost = new int[4];
                this.DiceSlotsCost[2] = 100;
                this.DiceSlotsCost[3] = 200;
                this.DiceCosts = new int[15];
                this.DiceCosts[0] = 0;
                this.DiceCosts[1] = 20;
                this.DiceCosts[2] = 30;
                this.DiceCosts[3] = 40;
                this.DiceCosts[4] = 50;
                this.DiceCosts[5] = 60;
                this.DiceCosts[6] = 70;
                this.DiceCosts[7] = 80;
                this.DiceCosts[8] = 90;
                this.DiceCosts[9] = 100;
                this.DiceCosts[10] = 110;
                this.DiceCosts[11] = 120;
                this.DiceCosts[12] = 130;
                this.DiceCosts[13] = 140;
                this.DiceCosts[14] = 150;
            }
            
            // With a template row available, dice counts come from it: three starting dice with
            // one locked give two unlocked dice, assigned to active slots 1 and 2.
            if (this.TemplateCharacterArrayIndexID < HeroData.herodataarray.Length)
            {
                this.battledata.AvalableBackUpDiceTypesList = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].Unlockabledice;

                this.MonsterSlotsUnlocked = 1;
                this.battledata.NumberOfDiceLockedToCharacter = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].LockedDice;
                // LockedDice plus the unlocked count equals StartingDice.Length, which therefore
                // must be at most 4 for the active-list writes below to stay in range.
                this.battledata.NumberOfUnlockedDice = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].StartingDice.Length - this.battledata.NumberOfDiceLockedToCharacter;

                for (int i = 0; i < this.battledata.NumberOfUnlockedDice; i++)
                {
                    this.battledata.sDiceStatus[i].dicestatus = DiceStatus.Unlocked_PlansPurchased; // Will be unlocked at the start
                    this.battledata.sDiceStatus[i].SlotAssignedTo = i + this.battledata.NumberOfDiceLockedToCharacter;
                    
                }
                
                for (int i = 0; i < this.battledata.NumberOfDiceLockedToCharacter; i++)
                {
                    this.battledata.ActiveDiceList[i] = HeroData.herodataarray[this.TemplateCharacterArrayIndexID].StartingDice[i];
                }
            }

            

            // Runs for every hero type regardless of the branch above, so slot 0 always ends as an
            // Attack die before the backup dice are copied in.
            this.PetMonsters[0] = new Hero_PetMonsterController();
            this.battledata.ActiveDiceList[0] = DiceType.Attack;

            this.DiceSlotsCost = new int[4];
            this.DiceSlotsCost[0] = 10;
            this.DiceSlotsCost[1] = 50;
            this.DiceSlotsCost[2] = 100;
            this.DiceSlotsCost[3] = 200;
            this.DiceCosts = new int[15];
            this.DiceCosts[0] = 10;
            this.DiceCosts[1] = 20;
            this.DiceCosts[2] = 30;
            this.DiceCosts[3] = 40;
            this.DiceCosts[4] = 50;
            this.DiceCosts[5] = 60;
            this.DiceCosts[6] = 70;
            this.DiceCosts[7] = 80;
            this.DiceCosts[8] = 90;
            this.DiceCosts[9] = 100;
            this.DiceCosts[10] = 110;
            this.DiceCosts[11] = 120;
            this.DiceCosts[12] = 130;
            this.DiceCosts[13] = 140;
            this.DiceCosts[14] = 150;
            
            // Every slot gets a fresh controller so no PetMonsters entry is null.
            for (int i = 0; i < this.PetMonsters.Length; i++)
            {
                this.PetMonsters[i] = new Hero_PetMonsterController();                
            }

            // Copies backup dice into the active slots after the locked ones; with one locked die
            // and two unlocked, active slots 1 and 2 take backup dice 0 and 1 and slot 3 stays
            // Locked. AvalableBackUpDiceTypesList needs at least NumberOfUnlockedDice entries.
            for (int i = 0; i < this.battledata.NumberOfUnlockedDice; i++)
            {
                this.battledata.sDiceStatus[i].SlotAssignedTo = i + this.battledata.NumberOfDiceLockedToCharacter;
                this.battledata.ActiveDiceList[i + this.battledata.NumberOfDiceLockedToCharacter] = this.battledata.AvalableBackUpDiceTypesList[i];
            }
        }

        /// <summary>
        /// Standing rectangle with a centred origin, without the move to the bottom edge that
        /// SetUpDataFromArray and ResetForGame make.
        /// </summary>
        public void SetDrawRectangleForMenu()
        {
            SetStandingDrawRectangle();
            SetDrawOriginToCentre();           
        }

        /// <summary>
        /// This are never loaded from the payload, generally its set 0 - 5 only, then the character handles the rest.
        /// </summary>
        public void GetHeroType(int index)
        {
            // Maps template indices 0 to 11 to a HeroType using the stored
            // TemplateCharacterArrayIndexID; any other index leaves herotype as it was.
            if (this.TemplateCharacterArrayIndexID == 0)
            {
                herotype = HeroType.Adventurer;
            }
            if (this.TemplateCharacterArrayIndexID == 1)
            {
                herotype = HeroType.Wizard;
            }
            else if (this.TemplateCharacterArrayIndexID == 2)
            {
                herotype = HeroType.Ninja;
            }
            else if (this.TemplateCharacterArrayIndexID == 3)
            {
                herotype = HeroType.Hunter;
            }
            else if (this.TemplateCharacterArrayIndexID == 4)
            {
                herotype = HeroType.KungFuMaster;
            }

            else if (this.TemplateCharacterArrayIndexID == 5)
            {
                herotype = HeroType.Sorceress;
            }
            else if (this.TemplateCharacterArrayIndexID == 6)
            {
                herotype = HeroType.Mage;
            }
            else if (this.TemplateCharacterArrayIndexID == 7)
            {
                herotype = HeroType.Knight;
            }
            else if (this.TemplateCharacterArrayIndexID == 8)
            {
                herotype = HeroType.Scientist;
            }
            else if (this.TemplateCharacterArrayIndexID == 9)
            {
                herotype = HeroType.Barbarian;
            }
            else if (this.TemplateCharacterArrayIndexID == 10)
            {
                herotype = HeroType.Hippy;
            }
            else if (this.TemplateCharacterArrayIndexID == 11)
            {
                herotype = HeroType.Roboto;
            }
        }

        #region Update / Draw

        /// <summary>
        /// Moves the hero far past the left edge so it can walk on, and spawns every owned monster,
        /// not only party members.
        /// </summary>
        public void SetTransitionOnToScreen()
        {
            vLocation.X = -500f;

            
            for (int i = 0; i < PetMonsters.Length; i++)
            {
                if (PetMonsters[i].MonsterID != -1)
                {
                    PetMonsters[i].SpawnPetMonster();
                }
                
            }
        }


        /// <summary>
        /// Menu update: advances base movement and the health bar fade, and drains
        /// MenuSelectionAlpha at 2 per second, so a full highlight of 1 fades out in half a second
        /// and never goes below 0.
        /// </summary>
        public void UpdateMenuHero(float DeltaTime)
        {
            this.GenericSmartObjectUpdate(DeltaTime);
           
            AlphaForHealthBar.UpdateColours(DeltaTime);

            if (MenuSelectionAlpha > 0f)
            {
                MenuSelectionAlpha -= DeltaTime * 2f;
                MenuSelectionAlpha = MathHelper.Max(0f, MenuSelectionAlpha);
            }
        }

        /// <summary>
        /// In-game update; party monsters are updated only for the local side, never for an
        /// opponent.
        /// </summary>
        public void UpdateHero(float DeltaTime)
        {
            this.GenericSmartObjectUpdate(DeltaTime);

            if (!this.IsOpponnet)
            {
                for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
                    {
                        this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].UpdatePetMonsterDuriangGame(DeltaTime);
                    }
                }
            }     
        }

        /// <summary>
        /// Starts the health bar fade in or out, with different SetAlpha settings for each
        /// direction.
        /// </summary>
        public void SetAlphaFormenuHealthBar(bool TurnOn)
        {
            if(TurnOn)
            {
                AlphaForHealthBar.SetAlpha(false, 0.2f, 0f, 1f);
            }
            else
            {
                AlphaForHealthBar.SetAlpha(true, 0.1f, 0f, 0f);
            }
        }

        /// <summary>
        /// Draws the hero body with its secondary colour layer or a purple poisoned tint, then for
        /// the local side its party monsters and turn arrows, then the health bar, poison status,
        /// damage flash and opponent selection highlight. Extra layers come from the sprite sheet
        /// rows directly above and below DrawRect, one pixel apart.
        /// </summary>
        public override void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, bool TreasureRoomActiveNow, Texture2D HUDSheet)
        {
            /// v 1.0.1
            int OffsetY = 50;

            // A negative X scale mirrors the sprite, so an opponent faces the other way.
            float negativeflip = 1f;
            if (IsOpponnet)
            {
                negativeflip = -1f;
            }           
            //'Draw us
            if (this.battledata.CurrentPoisonValue < 1)
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation, new Vector2(this.scale * negativeflip, this.scale), 0, true, DrawRect, this.fAlpha, GetModfiedColour());
                // -1 in SecondaryColour.X means no secondary colour; otherwise the row above
                // DrawRect is drawn tinted by the colour times the dungeon override colour.
                if (this.battledata.SecondaryColour.X != -1)
                {
                    WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation, new Vector2(this.scale * negativeflip, this.scale), 0, true, new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), this.fAlpha, new Color(this.battledata.SecondaryColour.X * Dungeon.OverrideColour.X, this.battledata.SecondaryColour.Y * Dungeon.OverrideColour.Y, this.battledata.SecondaryColour.Z * Dungeon.OverrideColour.Z));
                }
                
            }
            else
            {
                // While poisoned the secondary layer is skipped and the body is drawn in a single
                // purple tint.
                WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation, new Vector2(this.scale * negativeflip, this.scale), 0, true, DrawRect, this.fAlpha, new Color(178, 0, 255));
            }
            

            //'If we are in Treasure Mode, we dont draw anything relating to us but us 
            if (!TreasureRoomActiveNow && !IsOpponnet)
            {

                //'Draw the PetMonsters associated with us
                //' We want to do this first, 
                
                for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (this.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        // Monsters are drawn after the hero body, so they appear over it where
                        // they overlap.
                        this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont, 1000, HUDSheet);
                        if (DrawSelectedCharacterTutorialArrowHighlight && Hero.DrawHudBarForHero && !TreasureRoomActiveNow)
                        {
                            //If we should be drawing the hiet
                            if (Game1.gameroundstate == GameRoundState.PlayerDiceRolling)
                            {
                                //If its the current monster attacking, then draw the yellow arrow
                                if (this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
                                {
                                    // The arrow sits at the monster's X and is raised by
                                    // ScreenRatioUpwardsMultiplier.Y × (50 + scale × HeadHeight);
                                    // with scale 4, head height 16 and a ratio of 1 that is 114
                                    // units up.
                                    Game1.CharacterPointer.vLocation = this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation - new Vector2(this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Width * 0f, Game1.ScreenRatioUpwardsMultiplier.Y * (OffsetY + this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.HeadHeight));
                                    Game1.CharacterPointer.DrawTutorialArrowForAttackingCharacter(pointspritebatch, SpriteSheet, this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster);
                                }
                            }
                        }
                    }
                }
            }

            if (Hero.DrawHudBarForHero && !TreasureRoomActiveNow)
            {
                // Bar, arrow and damage flash are skipped once either the object or its battle
                // data is dead; the opponent highlight below still draws.
                if (!this.Dead && !this.battledata.Dead)
                {
                    // The bar is anchored above the head by HeadHeight × scale and converted from
                    // world position to screen with the world scale.
                    Vector2 SetUpLoc = Game1.TranslateLocationToWorldOffsetandCustomScale(new Vector2(this.vLocation.X, this.vLocation.Y - (HeadHeight * scale * Game1.ScreenRatioUpwardsMultiplier.Y)), Game1.WorldOriginandScale.Z);
                    // Heroes whose type value is 0 get their bar moved left by 6 scaled units.
                    if ((int)this.herotype == 0)
                    {
                        SetUpLoc.X -= (Game1.WorldOriginandScale.Z * (6 * scale));
                    }
                    

                    this.battledata.characterhealthbar.DrawHealthBar(ref SetUpLoc, pointspritebatchtoplayer, SpriteSheet, GameFont, false, false, 1f, false, 50f, 100f, 1f, this.battledata.ElementType, HUDSheet, this.battledata.capturemessage.bActive);
                    this.battledata.poisonstatus.DrawCharactertPoisonStatus(pointspritebatchtoplayer, SetUpLoc, HUDSheet, GameFont);
                    
                    //'Draw an arrow once they have been selected during initialisation
                    if(DrawSelectedCharacterTutorialArrowHighlight && this.battledata.IsTakingTurnNow && Game1.gameroundstate == GameRoundState.PlayerDiceRolling)
                    {
                        //If its the current monster attacking, then draw the yellow arrow
                        Game1.CharacterPointer.vLocation = this.vLocation - new Vector2(this.scale * this.DrawRect.Width * 0f, Game1.ScreenRatioUpwardsMultiplier.Y * (OffsetY + (this.scale * this.HeadHeight)));
                        Game1.CharacterPointer.DrawTutorialArrowForAttackingCharacter(pointspritebatch, SpriteSheet, this);
                    }

                    
                    if (DamageOverLay.fAlpha > 0f)
                    {
                        // The damage flash uses the sprite row below DrawRect, drawn with the
                        // overlay's own alpha and colour.
                        WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation, new Vector2(this.scale * negativeflip, this.scale), 0, true, new Rectangle(DrawRect.X, DrawRect.Y + (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), DamageOverLay.fAlpha, DamageOverLay.GetColour());
                    }
                }
                // An opponent picked as a target gets a highlight quad plus the row below
                // DrawRect, whose alpha comes from the red channel of
                // SelectedRectangleColour_UseRedForAlpha.
                if (this.MonsterSelected && this.IsOpponnet )
                {                        
                    highlightquad.DrawHighlightQuad(pointspritebatch, SpriteSheet, false, this.vLocation, this.fAlpha);
                    WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation, new Vector2(this.scale * negativeflip, this.scale), 0, true, new Rectangle(DrawRect.X, DrawRect.Y + (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), SelectedRectangleColour_UseRedForAlpha.fRed, Color.White);
                }
                
            }
        }

        /// <summary>
        /// Draws only the health bar, at a fixed spot left of centre plus Offset, faded by
        /// AlphaForHealthBar.
        /// </summary>
        public void DrawOnCustomizationScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont, float ScaleMultiplier, bool AddHealthScreen, Texture2D HUDSheet)
        {
            Vector2 HealthBarPos = new Vector2(Game1.ReferenceScreenRes.X * -0.53f, (int)(197 - 4)) + Offset;
            battledata.characterhealthbar.DrawHealthBar(ref HealthBarPos, pointspritebatch, SpriteSheet, GameFont, false, true, ScaleMultiplier, AddHealthScreen, 120f, 150f, AlphaForHealthBar.fAlpha, this.battledata.ElementType, HUDSheet, battledata.capturemessage.bActive);
        }

        /// <summary>
        /// This is called every now and then when the player starts turning / entering a new room in case they left any poison behind (Non trackable character effect for animations). We RESET all their status monster positions too!
        /// </summary>
        public void ResetPlayerForNewRoom()
        {
            // Clears poison on the hero and, for the local side, on every party monster that has a
            // monster in its slot; the null check on PetMonsters comes before any index is used.
            this.battledata.CurrentPoisonValue = 0;
            if (!this.IsOpponnet)
            {
                for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if ((this.PetMonsters != null) && (this.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1) && (this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID > -1))
                    {
                        this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentPoisonValue = 0;
                    }
                }
            }            
        }

        /// <summary>
        /// Applies start-of-turn poison to the hero and, for the local side, to each party monster,
        /// marking anyone whose DoPoisonDamage reports true as Dying. Returns true if any of them
        /// did; the loop does not stop at the first, so every monster still takes its tick.
        /// </summary>
        public override bool DoPoisonDamageAtStartOfTurn(Game1 Game1Instance, PoisonDeathEffect poisoneffect)
        {

            bool test = this.DoPoisonDamage(Game1Instance, poisoneffect);
            if (test)
            {
                this.battledata.Dying = true;
            }

            if (!this.IsOpponnet)
            {
                for (int i = 0; i < this.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (this.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID > -1)
                    {
                        bool test2 = this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DoPoisonDamage(Game1Instance, poisoneffect);
                        if (test2)
                        {
                            test = true;
                            //'Setup dying on host / party player only display screen. 
                            if (test)
                            {
                                this.PetMonsters[this.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dying = true;
                            }
                        }
                    }
                }
            }
            return test;
        }

        /// <summary>
        /// Returns a 10 × 10 portrait source rectangle for the four types listed; other types fall
        /// back to the full DrawRect.
        /// </summary>
        public Rectangle Get10X10RectangleForPortraitSCreen()
        {
            Rectangle SourceRect = DrawRect;
            switch (this.herotype)
            {
                case HeroType.Adventurer:
                    SourceRect = new Rectangle(758, 986, 10, 10);
                    break;
                case HeroType.Wizard:
                    SourceRect = new Rectangle(126, 993, 10, 10);
                    break;
                case HeroType.Hunter:
                    SourceRect = new Rectangle(880, 995, 10, 10);
                    break;
                case HeroType.Ninja:
                    SourceRect = new Rectangle(364, 996, 10, 10);
                    break;
            }
            return SourceRect;
        }

        #region Menus
        /// <summary>
        /// Fits the sprite inside a Height by Width box: the scale is the smaller of Height /
        /// HeadHeight and Width / DrawRect.Width, so height 48 and width 64 with head height 16 and
        /// rectangle width 18 give min(3, 3.56) = 3.
        /// </summary>
        public void DrawHeroToSpecificHeight(Vector2 FeetCenter, float Height, float Width, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            float size = Height / this.HeadHeight;
            float size2 = Width / this.DrawRect.Width;
            size = (float)Math.Min(size, size2);
            // Origin at bottom centre, so FeetCenter is where the sprite's feet land.
            Vector2 drawCenter = new Vector2(this.DrawRect.Width * 0.5f, this.DrawRect.Height);

            Draw(pointspritebatch, SpriteSheet, FeetCenter, size * Game1.ScreenRationReductionMultiplier.Y, 0, true, this.DrawRect, 1f, Color.White, drawCenter);
            // Second pass draws the row below DrawRect at MenuSelectionAlpha as the selection
            // highlight, so it fades as UpdateMenuHero drains that alpha.
            Draw(pointspritebatch, SpriteSheet, FeetCenter, size * Game1.ScreenRationReductionMultiplier.Y, 0, true, new Rectangle(this.DrawRect.Left, DrawRect.Top + this.DrawRect.Height, this.DrawRect.Width, this.DrawRect.Height), MenuSelectionAlpha, Color.White, drawCenter);
        }

        /// <summary>
        /// Menu scroller draw. Unselected heroes follow the scroller offset, and locked ones appear
        /// as a near-black silhouette; the selected hero ignores the offset. Unlocked and selected
        /// heroes get a black shadow offset by 0.7 × scale at 30% of their alpha.
        /// </summary>
        public void DrawMenuHero(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 ScrollerOffsetForTransitions)
        {
            if (!this.Selected)
            {
                if (IsUnlocked)
                {
                    //#x-Shadow
                    Draw(pointspritebatch, SpriteSheet, this.vLocation + ScrollerOffsetForTransitions + new Vector2(this.scale * 0.7f, this.scale  * 0.7f), this.scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, this.DrawRect, 0.3f * this.fAlpha, Color.Black);
                    Draw(pointspritebatch, SpriteSheet, this.vLocation + ScrollerOffsetForTransitions, this.scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
                }
                else
                {
                    Draw(pointspritebatch, SpriteSheet, this.vLocation + ScrollerOffsetForTransitions, this.scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, DrawRect, 0.95f, new Color(0.01f, 0.01f, 0.01f));
                }
            }
            else
            {
                //#x-Shadow
                Draw(pointspritebatch, SpriteSheet, this.vLocation + new Vector2(this.scale * 0.7f, this.scale * 0.7f), this.scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, this.DrawRect, 0.3f * this.fAlpha, Color.Black);               
                Draw(pointspritebatch, SpriteSheet, this.vLocation, this.scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Helper whose Add overloads read into value when a reader is set and write value
        /// otherwise, so one sequence of Add calls can serve both saving and loading as long as the
        /// order matches.
        /// </summary>
        private class Archive
        {
            private BinaryReader reader;
            private BinaryWriter writer;

            public Archive()
            {
            }

            private void Add(ref int value)
            {
                if (this.reader != null)
                {
                    value = this.reader.ReadInt32();
                }
                else
                {
                    this.writer.Write(value);
                }
            }

            private void Add(ref string value)
            {
                if (this.reader != null)
                {
                    value = this.reader.ReadString();
                }
                else
                {
                    this.writer.Write(value);
                }
            }
        }
    }
}
