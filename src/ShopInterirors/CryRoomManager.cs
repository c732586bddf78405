/*
 * Runs the cryo room over the hero's pet slots and the static list of frozen monsters shared by
 * all heroes. SetUpRoom records which slots hold a monster, clears both selections and builds a
 * fresh freeze button. Each update either runs only the open confirmation, or handles taps on the
 * left and right lists and opens the confirmation when the freeze button is pressed. A confirmed
 * choice goes to CarryOut, which moves monsters through Freeze and Thaw, saves when autosave is on
 * and rebuilds the room. Drawing uses the same row layout as tap testing, so each name sits over
 * the row a tap selects.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.ShopInterirors.CryoBuilding;

namespace PrilaTro.ShopInterirors
{
    /// <summary>
    /// The cryo building. The hero's monsters are listed on the left and the frozen monsters
    /// (Player.MonsterCatcherMonstersStored) on the right; picking one or one of each offers, in
    /// the middle, to freeze a monster (for uncut dice), thaw one into a free slot, or swap the two
    /// (both free). Each offer is confirmed before it is carried out.
    /// </summary>
    class CryRoomManager
    {
        CryoTopFrame topframe;
        FreezeButton freezebutton;
        CryoConfirmationManager confirmation;
        BackOKButton okbutton;
        /// <summary>
        /// Pet slot indices that hold a monster, in slot order. Row i of the left list stands for
        /// slot HeroMonsterSlots[i].
        /// </summary>
        List<int> HeroMonsterSlots;
        /// <summary>
        /// A pet slot index, not a row, or -1 for none.
        /// </summary>
        int SelectedSlot;
        /// <summary>
        /// An index into Player.MonsterCatcherMonstersStored, which is also its row on the right,
        /// or -1 for none.
        /// </summary>
        int SelectedFrozen;
        /// <summary>
        /// Row i is at y 260 + 70 * i, so row 2 is at y 400. TappedRow and DrawCryRoomManager both
        /// use this, which keeps taps lined up with the drawn names.
        /// </summary>
        const float RowHeight = 70;
        const float FirstRowY = 260;

        public CryRoomManager(SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            topframe = new CryoTopFrame();
            confirmation = new CryoConfirmationManager();
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            SetUpRoom(localplayer, SelectedLocalPlayerID);
        }

        void SetUpRoom(Player localplayer, int SelectedLocalPlayerID)
        {
            // SelectedLocalPlayerID is used directly as the index into heroes.
            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            HeroMonsterSlots = new List<int>();
            bool HasEmptySlots = false;
            for (int i = 0; i < hero.PetMonsters.Length; i++)
            {
                // A MonsterID of -1 marks an empty slot. Freeze writes that value and CarryOut
                // searches for it.
                if (hero.PetMonsters[i].MonsterID > -1)
                {
                    HeroMonsterSlots.Add(i);
                }
                else
                {
                    HasEmptySlots = true;
                }
            }
            // Both selections are reset because, after a freeze, thaw or swap, the old indices may
            // point to other monsters or past the end of the list.
            SelectedSlot = -1;
            SelectedFrozen = -1;
            // The button is rebuilt from the hero's name and whether any slot is free.
            freezebutton = new FreezeButton(hero.CharacterName, HasEmptySlots);
        }

        /// <summary>
        /// Index of the row tapped in a list at X, or -1.
        /// </summary>
        static int TappedRow(Vector2[] MultiTouchTapArray, float X, int Rows)
        {
            for (int i = 0; i < Rows; i++)
            {
                // Only the first touch point is tested, and a negative X there counts as no tap.
                // The first row that is hit wins.
                if (MultiTouchTapArray[0].X >= 0 && MathStuff.CheckPointCollision(true, new Vector2(X, FirstRowY + i * RowHeight), 1, 240, RowHeight, MultiTouchTapArray[0]))
                {
                    return i;
                }
            }
            return -1;
        }

        public bool UpdateCryRoomManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont, Game1 Game1Instance)
        {
            // While the confirmation is open it takes every tap. The lists, the freeze button and
            // the back button are skipped, and false is returned, so the room cannot be left
            // during that time.
            if (confirmation.IsActive)
            {
                // CarryOut runs only on the update where the confirmation closes with the purchase
                // confirmed.
                if (confirmation.UpdateCryoConfirmationManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, freezebutton) && confirmation.DidConfirmPurchase)
                {
                    CarryOut(localplayer, SelectedLocalPlayerID, GameFont);
                }
                return false;
            }

            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            int Row = TappedRow(MultiTouchTapArray, 150, HeroMonsterSlots.Count);
            if (Row > -1)
            {
                // Tapping the selected row again deselects it; tapping any other row replaces the
                // selection.
                if (SelectedSlot == HeroMonsterSlots[Row])
                {
                    SelectedSlot = -1;
                    freezebutton.DeselctNormalMonster();
                }
                else
                {
                    SelectedSlot = HeroMonsterSlots[Row];
                    freezebutton.SelectNormalMonster(SelectedSlot, MonsterData.monstersdataobjects[hero.PetMonsters[SelectedSlot].MonsterID].Name);
                }
            }
            Row = TappedRow(MultiTouchTapArray, 874, Player.MonsterCatcherMonstersStored.Count);
            if (Row > -1)
            {
                if (SelectedFrozen == Row)
                {
                    SelectedFrozen = -1;
                    freezebutton.deselectedfrozenmonster();
                }
                else
                {
                    SelectedFrozen = Row;
                    freezebutton.selectedfrozenmonster(Row, MonsterData.monstersdataobjects[Player.MonsterCatcherMonstersStored[Row].MonsterID].Name);
                }
            }

            // The confirmation gets SelectedFrozen here; SelectedSlot stays in this class for
            // CarryOut.
            if (freezebutton.UpdateFreeezeButton(DeltaTime, MultiTouchTapArray))
            {
                confirmation.ActivateCryoConfirmationManager(localplayer, freezebutton, SelectedLocalPlayerID, SelectedFrozen);
            }

            // The room is left by the OK button or the back key.
            bool Exit = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime) || localplayer.playerinput.BackbuttonPressed;
            localplayer.playerinput.BackButtonReleased = false;
            return Exit && !Exiting;
        }

        /// <summary>
        /// Freezing takes GameBalanceStats.CryoFreezeCostInCryo uncut dice; without enough the
        /// in-app store opens instead, on the uncut dice it sells.
        /// </summary>
        void CarryOut(Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            if (freezebutton.IsFreeze)
            {
                // The count is checked before anything is taken. Without enough, the return also
                // skips the sound, the save and the rebuild, so the selections stay.
                if (Player.UncutDiceCount < GameBalanceStats.CryoFreezeCostInCryo)
                {
                    Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                    return;
                }
                UncutDice.AddUncutDice(-GameBalanceStats.CryoFreezeCostInCryo, localplayer);
                Freeze(hero, SelectedSlot, SelectedLocalPlayerID);
            }
            else if (freezebutton.IsSwap)
            {
                // The frozen monster is taken out before Freeze appends the hero's monster, so
                // SelectedFrozen still points at the right entry. Example: stored [A, B] with B
                // selected and slot 0 holding C gives stored [A, C] and slot 0 holding B.
                MonsterHunterMonster thawed = Player.MonsterCatcherMonstersStored[SelectedFrozen];
                Player.MonsterCatcherMonstersStored.RemoveAt(SelectedFrozen);
                // Freeze empties the slot and Thaw fills the same slot, so the swap needs no free
                // slot.
                Freeze(hero, SelectedSlot, SelectedLocalPlayerID);
                Thaw(hero, SelectedSlot, thawed, SelectedLocalPlayerID);
            }
            else if (freezebutton.IsUnfreeze)
            {
                // The monster thaws into the first slot with MonsterID -1. If there is none, the
                // stored list is left unchanged, but the sound, save and rebuild below still run.
                for (int i = 0; i < hero.PetMonsters.Length; i++)
                {
                    if (hero.PetMonsters[i].MonsterID == -1)
                    {
                        MonsterHunterMonster thawed = Player.MonsterCatcherMonstersStored[SelectedFrozen];
                        Player.MonsterCatcherMonstersStored.RemoveAt(SelectedFrozen);
                        Thaw(hero, i, thawed, SelectedLocalPlayerID);
                        break;
                    }
                }
            }

            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
            if (Game1.g_autoSave)
            {
                SaveLoad.SaveScores(localplayer, 0);
            }
            // The rebuild lists the slots again and clears both selections.
            SetUpRoom(localplayer, SelectedLocalPlayerID);
        }

        /// <summary>
        /// Stores the monster in the slot, remembering the hero who held it, and empties the slot.
        /// </summary>
        static void Freeze(Hero hero, int Slot, int SelectedLocalPlayerID)
        {
            Monster pet = hero.PetMonsters[Slot].petmonster;
            // Only the ID, colour, max health, XP level and growth scale are copied into the
            // stored record.
            MonsterHunterMonster frozen = new MonsterHunterMonster();
            frozen.MonsterID = hero.PetMonsters[Slot].MonsterID;
            frozen.SecondaryColour = pet.battledata.SecondaryColour;
            // The stored HP is the pet's max health, not its current health.
            frozen.HP = pet.battledata.MaxHealth;
            frozen.XPLevel = pet.battledata.CurrentXPLevel;
            frozen.GrowthScale = pet.battledata.MonsterGrowthScale;
            // The hero index is kept as a byte; Thaw compares it with the receiving hero's index.
            frozen.HeroTypeThatCaptyredIt = (byte)SelectedLocalPlayerID;
            Player.MonsterCatcherMonstersStored.Add(frozen);
            // Only the ID is reset; setting it to -1 is what makes SetUpRoom and the thaw search
            // treat the slot as empty.
            hero.PetMonsters[Slot].MonsterID = -1;
        }

        /// <summary>
        /// Puts a stored monster into the slot. A monster moving to another hero takes that hero's
        /// health for it when that is lower.
        /// </summary>
        static void Thaw(Hero hero, int Slot, MonsterHunterMonster thawed, int SelectedLocalPlayerID)
        {
            int HP = thawed.HP;
            // Example: a monster stored with HP 120 by hero 0 and thawed into hero 1, whose level
            // gives 90 for that monster, comes back with 90. Thawed into hero 0, it keeps 120.
            if (thawed.HeroTypeThatCaptyredIt != SelectedLocalPlayerID)
            {
                HP = System.Math.Min(HP, BattleData.GetMonsterHPFromMonsterIDAndLevel(thawed.MonsterID, hero.battledata.CurrentXPLevel));
            }
            // The slot's own set-up for a new monster gives it its dice slots, which the save writes.
            hero.PetMonsters[Slot].SetUpNewBondedPetMonster(thawed.MonsterID);
            // The HP is written to the slot, the battle data and a new health bar, after the
            // slot's set-up, so all three agree on the thawed value.
            hero.PetMonsters[Slot].MaxHealth = HP;
            hero.PetMonsters[Slot].petmonster.battledata.MaxHealth = HP;
            hero.PetMonsters[Slot].petmonster.battledata.SecondaryColour = thawed.SecondaryColour;
            hero.PetMonsters[Slot].petmonster.battledata.characterhealthbar = new CharacterHealthBar(HP);
        }

        public void DrawCryRoomManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet, int SelectedLocalPlayerID, Player localplayer, SpriteBatch BlendBatch)
        {
            Vector2 Offset = new Vector2(0, VerticalOffset);
            topframe.DrawCryoTopFrame(pointspritebatchtoplayer, SpriteSheet, VerticalOffset);

            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            for (int i = 0; i < HeroMonsterSlots.Count; i++)
            {
                string Name = MonsterData.monstersdataobjects[hero.PetMonsters[HeroMonsterSlots[i]].MonsterID].Name;
                // The selected row is drawn in goldenrod; other hero monsters are drawn in white.
                TextFunctions.DrawJustifiedText(Name, 3, new Vector2(150, FirstRowY + i * RowHeight) + Offset,
                    HeroMonsterSlots[i] == SelectedSlot ? Color.Goldenrod : Color.White, 1, GameFont, pointspritebatchtoplayer, true, true);
            }
            for (int i = 0; i < Player.MonsterCatcherMonstersStored.Count; i++)
            {
                string Name = MonsterData.monstersdataobjects[Player.MonsterCatcherMonstersStored[i].MonsterID].Name;
                // Frozen monsters are drawn in light blue unless selected.
                TextFunctions.DrawJustifiedText(Name, 3, new Vector2(874, FirstRowY + i * RowHeight) + Offset,
                    i == SelectedFrozen ? Color.Goldenrod : Color.LightBlue, 1, GameFont, pointspritebatchtoplayer, true, true);
            }

            freezebutton.DrawFreezeButton(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet, Offset);
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset);
            // The confirmation is drawn last so it lies over the lists and buttons.
            if (confirmation.IsActive)
            {
                confirmation.DrawCryoConfirmationManager(pointspritebatchtoplayer, SpriteSheet, GameFont, freezebutton);
            }
        }
    }
}
