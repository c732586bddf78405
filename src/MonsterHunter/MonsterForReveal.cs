/*
 * Shows one captured monster and files it into the first free, unlocked pet slot of the selected
 * hero. The constructor scales the sprite so its longer side draws at 250 units. It then picks the
 * slot, creates the pet with an XP bar filled by the earned XP, and sets its rank from rarity. It
 * returns the slot through a ref parameter, or -1 when none is free. Each update first counts down
 * a short pause, then advances a lerp, and then fades colours and fills the XP bar. Draw offsets
 * the sprite and name vertically, and the XP bar and level horizontally, by the lerp value.
 * AreXPBarsComplete tells the caller when filling has finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    /// <summary>
    /// A simple object
    /// </summary>
    class MonsterForReveal : GameObject
    {
        public LerpHandler_Float lerper;

        /// <summary>
        /// Starts at 0 and counts down by DeltaTime until it falls to -1 or below; only then does
        /// the lerp run.
        /// </summary>
        float Pausetimer;

        /// <summary>
        /// Index into the hero's PetMonsters array that the XP bar, name and level are read from.
        /// </summary>
        int IDFromPetMonsters;

        /// <summary>
        /// True only if the constructor placed the monster in a slot; it gates XP updates and
        /// completion.
        /// </summary>
        bool HasSlot;
       
        public MonsterForReveal(int MonsterID,int MonsterXPEarned, Player localplayer , int SelectedLocalPlayer, int RarityOfMonster, ref int SlotAssignedTo)
        {
            // Written first so that the caller sees -1 whenever no slot is taken.
            SlotAssignedTo = -1;
            DrawRect = MonsterData.monstersdataobjects[MonsterID].DrawRectangle;
            scale = System.Math.Max(DrawRect.Width,DrawRect.Height);

            // For example, a 100 by 50 draw rectangle gives 250 / 100 = 2.5, so its longer side
            // draws at 250.
            scale = 250.0f / scale;
            
            SetAllColours(0,0,0);
            
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -768, 0.5f);
            Pausetimer = 0;
            SetColours(false, 1, 0, 0, 0, 1, 1, 1);

            vLocation = new Vector2(512, 350);

            // Default index 1 is used when no free slot exists; the rank and XP bar below are then
            // left untouched.
            IDFromPetMonsters = 1;
			bool HasAlreadyAssigned = false;

            // Only slots below NumberOfBackUpMonsterSlotsUnlocked + PremiumMonsterSlotsPurchased
            // count. For example, with 2 + 1 = 3, slots 0 to 2 are checked. If slot 0 is taken and
            // slot 1 has MonsterID -1, slot 1 is used. The HasAlreadyAssigned flag stops any later
            // empty slot being filled too.
            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayer].PetMonsters.Length; i++)
            {
                if (i < localplayer.heroes[SelectedLocalPlayer].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedLocalPlayer].PremiumMonsterSlotsPurchased)
                {
                    if (localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].MonsterID == -1)
                    {
                        if (!HasAlreadyAssigned)
                        {
                            SlotAssignedTo = i;
                            HasAlreadyAssigned = true;
                            localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].SetUpNewBondedPetMonster(MonsterID);
                            // The new bar starts from 0 and is given MonsterXPEarned to rise by;
                            // update fills it.
                            localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].petmonster.battledata.xpbar.CreateNewXPBar(0, MonsterXPEarned, new Vector2(0, 0), 0, 2);


                            IDFromPetMonsters = i;
                        }
                    }
                }
            }

            HasSlot = HasAlreadyAssigned;
            // Rarity maps to rank as 0 to 2, 1 and 2 to 3, and 3 to 4. Any other rarity keeps
            // whatever rank SetUpNewBondedPetMonster gave.
            if (!HasAlreadyAssigned) { }
            else if (RarityOfMonster == 0)
            {
                localplayer.heroes[SelectedLocalPlayer].PetMonsters[IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 2;
            }
            else if (RarityOfMonster == 1)
            {
                localplayer.heroes[SelectedLocalPlayer].PetMonsters[IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 3;
            }
            else if (RarityOfMonster == 2)
            {
                localplayer.heroes[SelectedLocalPlayer].PetMonsters[IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 3;
            }
            else if (RarityOfMonster == 3)
            {
                localplayer.heroes[SelectedLocalPlayer].PetMonsters[IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 4;
            }
        }
        public bool AreXPBarsComplete(Player localplayer, int SelectedLocalPlayer)
        {
            // Reports done straight away when there is no slot; otherwise done once the bar has no
            // XP left to add.
            return !HasSlot || (localplayer.heroes[SelectedLocalPlayer].PetMonsters[IDFromPetMonsters].petmonster.battledata.xpbar.ValueForXpToGoUpBy <= 0);
        }

        public void UpdateMonsterReveal(float DeltaTime, Player localplayer, int SelectedLocalPlayer)
        {
            // Starting at 0, the timer must drop by more than 1 before the else branch runs.
            if (Pausetimer > -1) { Pausetimer -= DeltaTime; }
            else
            {
                lerper.UpdateLerpHandler(DeltaTime);
                // Colours and XP only advance once the lerp value is above -30.
                if (lerper.Value > -30)
                {
                    UpdateColours(DeltaTime);
                    // The bar is fed twice the elapsed time, so it fills at double speed.
                    if (HasSlot) localplayer.heroes[SelectedLocalPlayer].PetMonsters[IDFromPetMonsters].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime * 2, localplayer.heroes[SelectedLocalPlayer].PetMonsters[IDFromPetMonsters].petmonster.battledata,0);
                }
            }
        }
        public void DrawNewMonsterForReveal(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer,int SelectedLocalPlayerID ,float XOffset)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(0+ XOffset, lerper.Value), scale, 0, true);
            // The name comes from whichever slot IDFromPetMonsters names.
            TextFunctions.DrawJustifiedText(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IDFromPetMonsters].petmonster.CharacterName + " Captured!", 8, new Vector2(512 + XOffset, 100 + lerper.Value), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            // The XP bar and level move along X with the lerp value, while the sprite and name
            // above move along Y.
            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IDFromPetMonsters].petmonster.battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, vLocation + new Vector2(lerper.Value + XOffset,0)+ new Vector2(0, -130), 1);

            TextFunctions.DrawJustifiedText("Level: " + localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IDFromPetMonsters].petmonster.battledata.CurrentXPLevel, 3, vLocation + new Vector2(lerper.Value, 0) + new Vector2(XOffset, -80), Color.White, 1, GameFont, pointspritebatch, true, true);
        }


    }


    
}
