/*
 * Runs the hero and pet-monster customization menu of Game1. UpdateHeroCustomization steps it with
 * DeltaTime: it updates highlights, text fades, perk buttons, upgrade buttons, coins and dice
 * slots, then hands the frame's taps to any open UpgradeOverlay. SetUpHeroCustomization must run
 * first, because the update code indexes all five PerksButtons slots it fills. Tapping a dice slot
 * builds CustomDiceListForSelectedCharacter from the hero's or selected pet's backup dice types
 * and opens a dice overlay, while CheckBackButtonsOnCharacterCustomizeScreen handles back, OK,
 * confirm and cancel, including writing assigned or newly bonded monsters into the hero's pet
 * data. Buying health charges coins and shows falling coins through SpawnMoneySpent and
 * GetCoinType, and taps that a button consumes are moved to (-1000, -1000) in MultiTouchTapArray.
 */
namespace PrilaTro
{
    using Microsoft.Xna;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;



    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Fills CustomDiceListForSelectedCharacter with one Dice per entry of the chosen
        /// character's AvalableBackUpDiceTypesList, laid out in a grid, and then calls
        /// SetUpCustomizableDiceList in both branches. The
        /// HeroSelectedForCustomizationRatherThanMonster member decides the source: either the hero
        /// at SelectedLocalPlayerID or that hero's pet flagged SelectedForSwap. Each die takes its
        /// type from the list and its element from the owner's ElementType, with a 1 to 6 roll
        /// range and scale 2.
        /// </summary>
        public void SetUpUnlockableDiceList(int SelectedLocalPlayerID)
        {
            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                this.CustomDiceListForSelectedCharacter = new Dice[this.localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length];
                int iYMultiplier = 0;
                int iXMultiplier = 0;
                int iColumns = 5;
                for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    this.CustomDiceListForSelectedCharacter[i] = new Dice(Rnd, 1, 6, this.localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[i], this.localplayer.heroes[SelectedLocalPlayerID].battledata.ElementType);
                    // Each grid cell is 75 units square, starting at -1.4598 of the reference
                    // width and 0.26 of its height. With five columns, index 7 lands in column 2,
                    // row 1, at an offset of (150, 75).
                    this.CustomDiceListForSelectedCharacter[i].vLocation = new Vector2(ReferenceScreenRes.X * -1.4598f + 75 * iXMultiplier, ReferenceScreenRes.Y * 0.26f + 75 * iYMultiplier);
                    this.CustomDiceListForSelectedCharacter[i].scale = 2f;
                    iXMultiplier++;
                    // After every fifth die the column resets and the row advances.
                    if (iXMultiplier == iColumns)
                    {
                        iXMultiplier = 0;
                        iYMultiplier++;
                    }
                }
            }
            else
            {
                // This starting value is replaced by the index of a pet flagged SelectedForSwap.
                // The loop does not stop early, so if several pets are flagged, the last one wins.
                int MonsterPetID = 60000;
                for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                {
                    if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].SelectedForSwap == true)
                    {
                        MonsterPetID = i;
                    }
                }

                // The pet grid uses the same 75-unit spacing, origin and five columns as the hero
                // branch.
                int MonsterDiceLength = this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterPetID].petmonster.battledata.AvalableBackUpDiceTypesList.Length;

                this.CustomDiceListForSelectedCharacter = new Dice[MonsterDiceLength];

                int iYMultiplier = 0;
                int iXMultiplier = 0;

                int iColumns = 5;
                for (int i = 0; i < MonsterDiceLength; i++)
                {
                    this.CustomDiceListForSelectedCharacter[i] = new Dice(Rnd, 1, 6, this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterPetID].petmonster.battledata.AvalableBackUpDiceTypesList[i], this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterPetID].petmonster.battledata.ElementType);
                    this.CustomDiceListForSelectedCharacter[i].vLocation = new Vector2(ReferenceScreenRes.X * -1.4598f + 75 * iXMultiplier, ReferenceScreenRes.Y * 0.26f + 75 * iYMultiplier);
                    this.CustomDiceListForSelectedCharacter[i].scale = 2f;
                    iXMultiplier++;
                    if (iXMultiplier == iColumns)
                    {
                        iXMultiplier = 0;
                        iYMultiplier++;
                    }
                }
            }

            SetUpCustomizableDiceList();
        }





        /// <summary>
        /// Rebuilds one perk button by its result. Only ConfirmSwitchMonster is handled: it
        /// recreates slot 3 with the alternate size, green colours and 0.8 text scale. Any other
        /// result leaves PerksButtons unchanged. With setalphatozero true, it also calls
        /// SetAlpha(false, 0.3f, 0f, 1f) on the new button.
        /// </summary>
        public void SetNewPerksButtons(ButtonResult btnResult, bool setalphatozero)
        {


            switch (btnResult)
            {
                case ButtonResult.ConfirmSwitchMonster:
                    // X works out to -2 + 0.117 = -1.883 reference widths. Slot 4, the cancel
                    // button built in SetUpHeroCustomization, sits at -1.117 widths at the same
                    // 0.49 height.
                    PerksButtons[3] = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(-ReferenceScreenRes.X * 2 + ReferenceScreenRes.X * 0.117f, ReferenceScreenRes.Y * .49f), true, 0, 0.9f, false, 0, true, false, false, true, this.localplayer);
                    PerksButtons[3].SetToAlternateButtonSize(0);
                    PerksButtons[3].SetAllColours(0.1f, 0.4f, 0.2f);
                    PerksButtons[3].ButtonText.scale *= 0.8f;

                    if (setalphatozero == true)
                    {
                        this.PerksButtons[3].SetAlpha(false, 0.3f, 0f, 1f);
                    }
                    break;
            }
        }


        /// <summary>
        /// Creates the five PerksButtons slots: 0 go back, 1 OK from dice customization, 2 OK from
        /// add health, 3 confirm monster switch, 4 cancel monster switch. Every slot must be filled
        /// before the two styling loops at the end, which dereference each one, and before
        /// CheckBackButtonsOnCharacterCustomizeScreen or UpdateHeroCustomization reads them.
        /// </summary>
        public void SetUpHeroCustomization()
        {
            PerksButtons = new FramedButton[5];
            PerksButtons[0] = new FramedButton(ButtonResult.GoBackFromCustomzeCharacter, new Vector2(-68, ReferenceScreenRes.Y * .48f), true, 0, 0.9f, false, 0, true, false, false, true, this.localplayer);
            PerksButtons[1] = new FramedButton(ButtonResult.OK_FromDiceCustomization, new Vector2(-ReferenceScreenRes.X - 68, ReferenceScreenRes.Y * .47f), true, 0, 0.9f, false, 0, true, false, false, true, this.localplayer);
           
            // Slot 3 comes from SetNewPerksButtons, which already sizes and colours it and shrinks
            // its text. The loops below apply the same steps again, so its text scale ends at 0.8
            // × 0.8 = 0.64 of the initial value, against 0.8 for the other slots.
            SetNewPerksButtons(ButtonResult.ConfirmSwitchMonster, false);
            
            PerksButtons[2] = new FramedButton(ButtonResult.OK_FromAddHealth, new Vector2(-ReferenceScreenRes.X - 68, ReferenceScreenRes.Y * .74f), true, 0, 0.9f, false, 0, true, false, false, true, this.localplayer);
            
            PerksButtons[4] = new FramedButton(ButtonResult.CancelSwitchMonster, new Vector2(-ReferenceScreenRes.X * 1 - ReferenceScreenRes.X * 0.117f, ReferenceScreenRes.Y * .49f), true, 0, 0.9f, false, 0, true, false, false, true, this.localplayer);

            for (int i = 0; i < PerksButtons.Length; i++)
            {
                PerksButtons[i].SetToAlternateButtonSize(0);
            }
            for (int i = 0; i < PerksButtons.Length; i++)
            {
                PerksButtons[i].SetAllColours(0.1f, 0.4f, 0.2f);
                PerksButtons[i].ButtonText.scale *= 0.8f;
            }
        }



        /// <summary>
        /// Picks a coin type for SpawnMoneySpent from the amount still to show. At 50 or more, a
        /// roll of 0 out of 0 to 6 gives type 2 (1 in 7), rolls 1 to 3 give type 1 (3 in 7), and
        /// the rest give 0. From 10 to 49, a roll of 0 out of 0 to 4 gives type 1 (1 in 5), else 0.
        /// Below 10 the result is always 0. A type is chosen only when the amount covers the 25 or
        /// 10 that SpawnMoneySpent deducts for it, so the counter never goes negative.
        /// </summary>
        public int GetCoinType(int CoinsRemaining)
        {
            int CoinType = 0;

            if (CoinsRemaining >= 50)
            {
                int iSpecialCoinRoll = Rnd.Next(0, 7);

                if (iSpecialCoinRoll == 0)
                {
                    CoinType = 2;
                }
                else if (iSpecialCoinRoll <= 3)
                {
                    CoinType = 1;
                }
            }
            else if (CoinsRemaining >= 10)
            {
                int iSpecialCoinRoll = Rnd.Next(0, 5);
                if (iSpecialCoinRoll == 0)
                {
                    CoinType = 1;
                }
            }

            return CoinType;
        }





        /// <summary>
        /// Spawns falling coins from Location that together stand for Number, taking coins from the
        /// pool in order. Each coin that spawns deducts 1, 10 or 25 from the remaining count
        /// according to its GetCoinType type. A coin whose SpawnCoins returns false deducts
        /// nothing. Coins stop being claimed once the count reaches 0, and if the pool runs out
        /// first, the rest is never shown. Example: Number 10 gives either one type-1 coin (a roll
        /// of 0 out of 5), or one type-0 coin followed by nine more, since GetCoinType returns 0
        /// below 10.
        /// </summary>
        public void SpawnMoneySpent(Vector2 Location, int Number, int Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom)
        {

            int iNumberCounter = Number;

            foreach (Coins coin in this.coins)
            {

                if (iNumberCounter > 0)
                {
                    // The type is rolled before the spawn attempt. If the spawn fails, this roll
                    // is discarded and the next coin rolls again.
                    int iSpecialCoinChance = GetCoinType(iNumberCounter);

                    bool bSpawned = coin.SpawnCoins(Location, Rnd, 0, false);

                    if (bSpawned)
                    {
                        // Target selector: 0 is the full reference height, 1 is 0.6 of it and 2 is
                        // a fixed 400. Any other value uses 1.5 of the height and cuts vertical
                        // velocity to 40%. The health purchase in UpdateHeroCustomization passes
                        // 3.
                        if (Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom == 0)
                        {
                            coin.TargetHeight = (int)ReferenceScreenRes.Y;
                        }
                        else if (Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom == 1)
                        {
                            coin.TargetHeight = (int)(ReferenceScreenRes.Y * .6f);
                        }
                        else if (Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom == 2)
                        {
                            coin.TargetHeight = 400;
                        }
                        else
                        {
                            coin.TargetHeight = (int)(ReferenceScreenRes.Y * 1.5f);
                            coin.Velocity.Y *= 0.4f;
                        }


                        if (iSpecialCoinChance == 0)
                        {
                            iNumberCounter -= 1;
                        }
                        else if (iSpecialCoinChance == 1)
                        {
                            iNumberCounter -= 10;
                        }
                        else if (iSpecialCoinChance == 2)
                        {
                            iNumberCounter -= 25;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Handles taps on PerksButtons and runs the transition each button starts. Taps are tested
        /// in order against buttons that are visible (alpha above 0) and enabled. The first hit
        /// ends all further testing in this call, across every tap, and that tap is overwritten
        /// with (-1000, -1000), which fails the X &gt; 0 test. When ScrollerOffsetForTransitions.X
        /// is at most one reference width, any hit returns to the hero view. Otherwise the sub-menu
        /// closes and the steps branch on the button's result.
        /// </summary>
        public void CheckBackButtonsOnCharacterCustomizeScreen(int SelectedLocalPlayerID)
        {


            for (int i = 0; i < PerksButtons.Length; i++)
            {
                PerksButtons[i].UpdateColours(DeltaTime);
            }

            bool bSomethinghWasTapped = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X > 0)
                {
                    for (int j = 0; j < PerksButtons.Length; j++)
                    {
                        if (!bSomethinghWasTapped)
                        {
                            if (PerksButtons[j].fAlpha > 0 && PerksButtons[j].enabled == true)
                            {

                                // The hit test shifts the button's location by
                                // ScrollerOffsetForTransitions, the same offset
                                // UpdateHeroCustomization passes to the upgrade buttons.
                                bSomethinghWasTapped = MathStuff.CheckPointCollision(true, PerksButtons[j].vLocation + this.ScrollerOffsetForTransitions,
                                                                       PerksButtons[j].scale, PerksButtons[j].DrawRect.Width, PerksButtons[j].DrawRect.Height, MultiTouchTapArray[i]);



                                if (bSomethinghWasTapped)
                                {
                                    MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                                    if (this.ScrollerOffsetForTransitions.X <= ReferenceScreenRes.X)
                                    {


                                        // Return path: rebuilds the painted character for the
                                        // hero's type, moves the sub-menu off, calls
                                        // SetCustomizationHUD with all flags false, resets the
                                        // menu hero's scale and offset, and fades the upgrade
                                        // buttons back up.
                                        this.paintedcharacter.SetUpPaintedCharacter(localplayer.heroes[SelectedLocalPlayerID].herotype, false);

                                        LerpSubMenuOffScreen(false, false, false, false);

                                        SetCustomizationHUD(false, false, false);

                                        SetMenuHero_ScaleAndOffset(true, false, UpgradeBtnResult.none, false, SelectedLocalPlayerID, false);



                                        for (int x = 0; x < this.upgradebuttons.Length; x++)
                                        {
                                            this.upgradebuttons[x].FadeAlphaBackUp();
                                        }

                                    }

                                    else
                                    {

                                        // These sub-menu steps run for every button before the
                                        // result-specific ones: text objects 1 and 2 get an alpha
                                        // change, the sub-menu lerps off,
                                        // SetCustomizationHUD(true, false, false) runs, and the
                                        // upgrade buttons fade back up.
                                        this.GameobjectsForTextAlpha[1].SetAlpha(true, .2f, 0, 1);
                                        this.GameobjectsForTextAlpha[2].SetAlpha(true, .2f, 0, 1);

                                        LerpSubMenuOffScreen(false, true, false, false);

                                        SetCustomizationHUD(true, false, false);

                                        // Leaving add health also resets the back button's alpha.
                                        // If an Items overlay is open, it cancels that overlay's
                                        // item screen.
                                        if (PerksButtons[j].buttonresult == ButtonResult.OK_FromAddHealth)
                                        {
                                            this.PerksButtons[0].SetAlpha(false, 0, 1, 1);


                                            if (upgradeoverlay != null)
                                            {
                                                if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.Items)
                                                {
                                                    upgradeoverlay.itemviewerpage.CancelItemsScreen();
                                                }
                                            }
                                        }


                                        for (int x = 0; x < this.upgradebuttons.Length; x++)
                                        {
                                            this.upgradebuttons[x].FadeAlphaBackUp();
                                        }




                                        // Buttons other than confirm and cancel switch either
                                        // restore the hero view or, in monster view, close the
                                        // monster screen and refocus the monster. In both cases
                                        // they clear every Gamedice swap selection.
                                        if (PerksButtons[j].buttonresult != ButtonResult.ConfirmSwitchMonster && PerksButtons[j].buttonresult != ButtonResult.CancelSwitchMonster)
                                        {
                                            if (HeroSelectedForCustomizationRatherThanMonster)
                                            {
                                                this.SetMenuHero_ScaleAndOffset(false, true, UpgradeBtnResult.none, false, SelectedLocalPlayerID, false);
                                            }
                                            else
                                            {
                                                upgradeoverlay.DeactivateMonsterScreen(this, false);
                                                this.monstercustomizationControler[0].LerpToFocus(true);
                                                ResetMonsterSwapButtons(0, false);
                                            }

                                            for (int x = 0; x < Gamedice.Length; x++)
                                            {
                                                Gamedice[x].DiceSelectedForSwap = false;
                                            }
                                        }
                                        else if (PerksButtons[j].buttonresult == ButtonResult.ConfirmSwitchMonster || PerksButtons[j].buttonresult == ButtonResult.CancelSwitchMonster)
                                        {
                                            // Confirm and cancel both reset swap button 0 and then
                                            // respawn the monster in focus. Confirm marks the
                                            // controller as a monster and calls the HUD with only
                                            // its third flag set. Cancel sets the two dice lerp
                                            // flags and picks the alpha for upgrade button 0 from
                                            // the overlay type and whether a pet is selected.
                                            ResetMonsterSwapButtons(0, false);
                                            if (PerksButtons[j].buttonresult == ButtonResult.ConfirmSwitchMonster)
                                            {

                                                if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                                                {
                                                }
                                                else if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
                                                {
                                                }

                                                this.upgradebuttons[0].SetAlpha(false, .3f, 0f, 1f);
                                                this.upgradebuttons[0].ClrUpdateDelay = 0.7f;

                                                this.monstercustomizationControler[0].IsMonster = true;

                                                SetCustomizationHUD(false, false, true);
                                            }
                                            else
                                            {
                                                this.DiceLerpingToChangeDiceForMonsterInPartySelect = false;
                                                this.DiceLerpingToChangeToSelectedPlayerOrMonsterInParty = true;

                                                // A value of 2 calls SetCustomizationHUD with the
                                                // same flags the confirm path uses.
                                                if (ActiveMenuDice_Player_Monster_MonsterSelect == 2)
                                                {
                                                    SetCustomizationHUD(false, false, true);
                                                }

                                                if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                                                {
                                                    if (CharacterSelect.SelectedPetMonsterControllerID > -1)
                                                    {
                                                        this.upgradebuttons[0].SetAlpha(false, .3f, 0f, 1f);
                                                    }
                                                    else
                                                    {
                                                        this.upgradebuttons[0].SetAlpha(false, 0f, 0f, 0f);
                                                    }
                                                }
                                                else
                                                {
                                                    this.upgradebuttons[0].SetAlpha(false, 0f, 0f, 0f);
                                                }
                                            }

                                            monstercustomizationControler[0].SpawnMonsterInToFocus(SelectedLocalPlayerID, Vector2.Zero, 2.331f, false, false);



                                        }




                                        // Confirm writes the chosen monster into the hero's pet
                                        // data and then closes the monster screen. Cancel only
                                        // runs the closing part, with bBreak still false.
                                        if (PerksButtons[j].buttonresult == ButtonResult.CancelSwitchMonster || PerksButtons[j].buttonresult == ButtonResult.ConfirmSwitchMonster)
                                        {
                                            bool bBreak = false;
                                            if (PerksButtons[j].buttonresult == ButtonResult.ConfirmSwitchMonster)
                                            {
                                                if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                                                {
                                                    // Assign: a selected grid cell maps to pet index l +
                                                    // k * MonsterGridX (with MonsterGridX 5, cell (2, 1)
                                                    // is 7), which is stored in party slot
                                                    // SelectedMonsterSlot. That pet becomes the only one
                                                    // flagged SelectedForSwap and the selected pet
                                                    // controller. If several cells are selected, the
                                                    // last in row order wins. These writes use the
                                                    // SelectedLocalPlayerID member, not the parameter.
                                                    for (int k = 0; k < this.MonsterGridY; k++)
                                                    {
                                                        for (int l = 0; l < this.MonsterGridX; l++)
                                                        {
                                                            if (this.Monsters[l, k].MonsterSelected)
                                                            {
                                                                this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot] = l + k * this.MonsterGridX;
                                                                monstercustomizationControler[0].MonsterIDFromHeroList = l + k * this.MonsterGridX;
                                                                for (int m = 0; m < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; m++)
                                                                {
                                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[m].SelectedForSwap = false;
                                                                }
                                                                this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot]].SelectedForSwap = true;

                                                                CharacterSelect.SelectedPetMonsterControllerID = this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot];
                                                            }
                                                        }
                                                    }
                                                }

                                                // This is reset here and set to the bonded pet's
                                                // index only if a bond happens below.
                                                MonsterSlotThatMonsterWasJustBondedTo = -1;

                                                // Bond new: for a pet slot flagged
                                                // BondingSlotSelectedForSwap, the first selected
                                                // grid monster becomes that pet. bBreak is shared
                                                // across every loop, so at most one pet is bonded
                                                // per confirm. It also tells
                                                // SwitchToBondedMonsterView whether a bond happened.
                                                for (int n = 0; n < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; n++)
                                                {
                                                    if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].BondingSlotSelectedForSwap && upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
                                                    {
                                                        for (int k = 0; k < this.MonsterGridY; k++)
                                                        {
                                                            for (int l = 0; l < this.MonsterGridX; l++)
                                                            {

                                                                if (!bBreak && this.Monsters[l, k].MonsterSelected)
                                                                {
                                                                    this.MonsterSlotThatMonsterWasJustBondedTo = n;
                                                                    // The bond uses up one seen-or-captured count for
                                                                    // that template.
                                                                    this.localplayer.MonstersSeenOrCaptured[this.Monsters[l, k].TemplateCharacterArrayIndexID] -= 1;

                                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].MonsterID = this.Monsters[l, k].TemplateCharacterArrayIndexID;
                                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].petmonster.battledata.CaptureDice = this.Monsters[l, k].TemplateCharacterArrayIndexID;


                                                                    // MaxHealth is taken from the template's
                                                                    // StartingHealth; Health itself is not assigned
                                                                    // here.
                                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].petmonster.battledata.MaxHealth = MonsterData.monstersdataobjects[this.Monsters[l, k].TemplateCharacterArrayIndexID].StartingHealth;


                                                                    // All four active dice slots start Locked, then the
                                                                    // template's list overwrites them from slot 0. A
                                                                    // template with two dice leaves slots 2 and 3
                                                                    // Locked.
                                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].petmonster.battledata.ActiveDiceList = new DiceType[4];

                                                                    for (int m = 0; m < 4; m++)
                                                                    {
                                                                        this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].petmonster.battledata.ActiveDiceList[m] = DiceType.Locked;
                                                                    }

                                                                    for (int m = 0; m < MonsterData.monstersdataobjects[this.Monsters[l, k].TemplateCharacterArrayIndexID].ActiveDiceList.Length; m++)
                                                                    {
                                                                        this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].petmonster.battledata.ActiveDiceList[m] = MonsterData.monstersdataobjects[this.Monsters[l, k].TemplateCharacterArrayIndexID].ActiveDiceList[m];
                                                                    }

                                                                    // This call comes after the ID, capture dice, health
                                                                    // and dice fields are written.
                                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[n].SetMonstersUpAfterDataLoad();

                                                                    bBreak = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }



                                            // Both overlay types close the monster screen the same
                                            // way; only the non-assign types then switch to the
                                            // bonded monster view.
                                            if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                                            {
                                                this.upgradeoverlay.DeactivateMonsterScreen(this, true);
                                            }
                                            else
                                            {
                                                this.upgradeoverlay.DeactivateMonsterScreen(this, true);
                                                SwitchToBondedMonsterView(bBreak);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overload for callers whose MonsterID is not a PetMonsters index.
        /// </summary>
        public void SetMonsterDiceForMenu(int MonsterID, bool PlayerSelectedMonsterNotOther)
        {
            SetMonsterDiceForMenu(MonsterID, PlayerSelectedMonsterNotOther, false);
        }
        /// <summary>
        /// Loads a monster's active dice into the first Gamedice slots for the menu. All four slots
        /// are first set to EmptySlot and rerolled, so any slot the source list does not reach
        /// stays empty. With PlayerSelectedMonsterNotOther false, the source is
        /// PetMonsters[MonsterID] or MonsterData.monstersdataobjects[MonsterID], chosen by the
        /// third flag. With it true, MonsterID is not read, and each pet flagged SelectedForSwap is
        /// copied in turn, later ones overwriting earlier ones. Gamedice must hold at least four
        /// dice, and at least as many as the source list.
        /// </summary>
        public void SetMonsterDiceForMenu(int MonsterID, bool PlayerSelectedMonsterNotOther, bool MonsterID_isIndexfromPetMonsters)
        {

            for (int i = 0; i < 4; i++)
            {
                Gamedice[i].dicetype = DiceType.EmptySlot;
                Gamedice[i].SetUpRoll(Rnd, 1, 6);
            }

            if (!PlayerSelectedMonsterNotOther)
            {
                if (MonsterID_isIndexfromPetMonsters == true)
                {
                    for (int i = 0; i < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[MonsterID].petmonster.battledata.ActiveDiceList.Length; i++)
                    {
                        Gamedice[i].dicetype = this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[MonsterID].petmonster.battledata.ActiveDiceList[i];
                        Gamedice[i].SetUpRoll(Rnd, 1, 6);
                    }
                }
                else
                {
                    for (int i = 0; i < MonsterData.monstersdataobjects[MonsterID].ActiveDiceList.Length; i++)
                    {
                        Gamedice[i].dicetype = MonsterData.monstersdataobjects[MonsterID].ActiveDiceList[i];
                        Gamedice[i].SetUpRoll(Rnd, 1, 6);
                    }
                }
            }
            else if (PlayerSelectedMonsterNotOther)
            {
                for (int i = 0; i < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; i++)
                {
                    if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[i].SelectedForSwap && Gamedice != null)
                    {
                        for (int j = 0; j < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ActiveDiceList.Length; j++)
                        {
                            Gamedice[j].dicetype = this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ActiveDiceList[j];
                            Gamedice[j].SetUpRoll(Rnd, 1, 6);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Only button index 0 is handled; any other index does nothing. Both paths set speed 2.3,
        /// and the slow path differs only by a 0.3 spawn delay. The button is placed at 0.1 of the
        /// reference width and Y 375 before setTargetLocation is called.
        /// </summary>
        public void ResetMonsterSwapButtons(int ButtonIndex, bool FastScroll)
        {

            if (ButtonIndex == 0)
            {
                if (FastScroll)
                {
                    this.MonsterSwapButtons[0].LerpSpeedMultiplier = 2.3f;
                }
                else
                {
                    this.MonsterSwapButtons[0].LerpSpeedMultiplier = 2.3f;
                    this.MonsterSwapButtons[0].spawndelay = .3f;
                }
                this.MonsterSwapButtons[0].vLocation = new Vector2(ReferenceScreenRes.X * .1f, 375);
                this.MonsterSwapButtons[0].setTargetLocation(ReferenceScreenRes, true, false, false, true);
            }
        }

        /// <summary>
        /// Per-frame update of the customization screen in a fixed order: dice highlight and text
        /// fades, then perk buttons (which may consume taps), upgrade buttons, the monster party,
        /// selected heroes, coins and the health effect, then dice slot taps, and last the open
        /// overlay. The parameter hides the member of the same name, so every check here reads the
        /// parameter, while SetUpUnlockableDiceList reads the member.
        /// </summary>
        public void UpdateHeroCustomization(bool HeroSelectedForCustomizationRatherThanMonster)
        {



            Dice.UpdateHighlight(DeltaTime);




            for (int i = 0; i < GameobjectsForTextAlpha.Length; i++)
            {
                this.GameobjectsForTextAlpha[i].UpdateColours(this.DeltaTime);
            }

            CheckBackButtonsOnCharacterCustomizeScreen(this.SelectedLocalPlayerID);

            for (int i = 0; i < upgradebuttons.Length; i++)
            {

                {
                    bool bButtonTapped = upgradebuttons[i].updateUpgradeButtons(this.DeltaTime, this.ScrollerOffsetForTransitions, this.MultiTouchTapArray, this.Customization_VerticalOffset);

                    if (bButtonTapped == true)
                    {

                        // During the Menu_SelectDice tutorial, upgrade button taps are ignored.
                        bool bbuttontapsnotactive = true;
                        if (tutorialmode != ActiveTutorialMode.None)
                        {
                            if (tutorialmode == ActiveTutorialMode.Menu_SelectDice)
                            {
                                bbuttontapsnotactive = false;
                            }
                        }

                        if (bbuttontapsnotactive)
                        {
                            // Buying health adds 5 to both MaxHealth and Health of the hero or
                            // selected pet, then removes coins equal to the new Health. It needs
                            // more coins than that amount. Example: with Health 20, 26 coins pass
                            // (26 > 25), Health becomes 25, 25 coins are removed, and 1 is left.
                            // The falling coins always show 10, sent with target 3.
                            if (upgradebuttons[i].upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
                            {
                                if (HeroSelectedForCustomizationRatherThanMonster)
                                {

                                    if (this.localplayer.Coins > this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health + 5)
                                    {
                                        this.SpawnMoneySpent(this.upgradebuttons[i].vLocation + this.ScrollerOffsetForTransitions, 10, 3);
                                        this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.characterhealthbar.CharacterCustomizationMenu_BuyHealth(5);
                                        this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.MaxHealth += 5;
                                        this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health += 5;
                                        this.localplayer.AddOrRemoveCoins(-this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health);
                                    }
                                }
                                else
                                {
                                    if (this.localplayer.Coins > this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.Health + 5)
                                    {
                                        this.SpawnMoneySpent(this.upgradebuttons[i].vLocation + this.ScrollerOffsetForTransitions, 10, 3);
                                        this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.characterhealthbar.CharacterCustomizationMenu_BuyHealth(5);
                                        this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.MaxHealth += 5;
                                        this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.Health += 5;
                                        this.localplayer.AddOrRemoveCoins(-this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.Health);
                                    }
                                }
                            }
                            else
                            {
                                // Any other upgrade button replaces upgradeoverlay with a new
                                // overlay for that button's result.
                                upgradeoverlay = new UpgradeOverlay(upgradebuttons[i].upgradebtnresult, this, localplayer, this.Gamedice, this.GameFont, upgradebuttons, this.GameobjectsForTextAlpha, PerksButtons, purchasescreen, HeroSelectedForCustomizationRatherThanMonster, this.monstercustomizationControler, tutorialmode, this.SelectedLocalPlayerID, MonsterSwapButtons, false);
                            }
                        }
                    }
                }
            }

            if (!TutoialForItemsActive)
            {
                this.UpdateMonsterParty();
            }

            // Only heroes flagged Selected get their menu update.
            for (int i = 0; i < this.localplayer.heroes.Length; i++)
            {
                if (this.localplayer.heroes[i].Selected == true)
                {
                    this.localplayer.heroes[i].UpdateMenuHero(this.DeltaTime);
                }
            }

            int iRndNumber = Rnd.Next(0, 100000);

            foreach (Coins coin in this.coins)
            {

                coin.UpdateCoins(this.DeltaTime, false, this.MultiTouchTapArray, this.localplayer);

            }

            healthupeffect.UpdateHealthEffect(DeltaTime);

            // Only the first die tapped this frame is handled. That tap opens the dice overlay
            // only if none of the rules below clears buttonActive.
            bool bTappedDice = false;
            for (int i = 0; i < Gamedice.Length; i++)
            {
                if (!bTappedDice)
                {
                    bTappedDice = this.Gamedice[i].CheckDiceTaps(this.MultiTouchTapArray, this.Customization_VerticalOffset, false, null, -1);
                    if (bTappedDice)
                    {

                        bool buttonActive = true;
                        // During the Menu_SelectDice tutorial, only Locked dice can be opened.
                        if (tutorialmode == ActiveTutorialMode.Menu_SelectDice && this.Gamedice[i].dicetype != DiceType.Locked)
                        {
                            buttonActive = false;
                        }


                        if (BlockTapsOnDiceSlots == true)
                        {
                            buttonActive = false;
                        }

                        // In monster view, a tap is blocked if a pet flagged SelectedForSwap holds
                        // no monster (MonsterID -1).
                        if (!HeroSelectedForCustomizationRatherThanMonster)
                        {
                            for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; j++)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].SelectedForSwap && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].MonsterID == -1)
                                {
                                    buttonActive = false;
                                }
                            }
                        }



                        // Taps are also blocked while the monster selection view is active, during
                        // the items tutorial, and while a SwapExistingMonster overlay is open.
                        if (UpgradeOverlay.MonsterSelectionViewActive)
                        {
                            buttonActive = false;
                        }

                        if (TutoialForItemsActive)
                        {
                            buttonActive = false;
                        }

                        if (upgradeoverlay != null)
                        {
                            if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster)
                            {
                                buttonActive = false;
                            }
                        }

                        if (!HeroSelectedForCustomizationRatherThanMonster)
                        {
                            // In monster view a pet must be selected, and the selected pet must
                            // hold a monster.
                            if (CharacterSelect.SelectedPetMonsterControllerID != -1)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID == -1)
                                {
                                    buttonActive = false;
                                }
                            }
                            else
                            {
                                buttonActive = false;
                            }
                        }




                        // The unlockable list is built and this die becomes the only one flagged
                        // DiceSelectedForSwap before the overlay is created, and the overlay
                        // receives Gamedice.
                        if (buttonActive == true)
                        {
                            this.SetUpUnlockableDiceList(this.SelectedLocalPlayerID);
                            bTappedDice = true;
                            for (int j = 0; j < Gamedice.Length; j++)
                            {
                                Gamedice[j].DiceSelectedForSwap = false;
                            }
                            Gamedice[i].DiceSelectedForSwap = true;

                            upgradeoverlay = new UpgradeOverlay(UpgradeBtnResult.SelectedDice, this, localplayer, Gamedice, GameFont, upgradebuttons, GameobjectsForTextAlpha, PerksButtons, purchasescreen, HeroSelectedForCustomizationRatherThanMonster, this.monstercustomizationControler, tutorialmode, this.SelectedLocalPlayerID, MonsterSwapButtons, false);


                            // In monster view, both monster swap buttons are sent off with
                            // LerpOffScreen.
                            if (!HeroSelectedForCustomizationRatherThanMonster)
                            {
                                this.MonsterSwapButtons[0].LerpOffScreen();
                                this.MonsterSwapButtons[1].LerpOffScreen();
                            }
                        }
                    }
                }
            }

            // Runs after the buttons and dice, so it reads MultiTouchTapArray after the perk
            // buttons have consumed any hit. It also receives any dice list built this frame.
            if (upgradeoverlay != null)
            {
                upgradeoverlay.UpdateUpgradeOverlay(this.DeltaTime, this.CustomDiceListForSelectedCharacter, this.localplayer, this.MultiTouchTapArray, this.ScrollerOffsetForTransitions,
                                                    this.Gamedice, Rnd, this.GameFont, purchasescreen, this, HeroSelectedForCustomizationRatherThanMonster, this.BlockDiceSwapTaps, PerksButtons);
            }

        }
    }
}
