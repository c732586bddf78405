/*
 * Drives the dice-picking grid on the customization screen, where the hero or selected pet monster
 * sees every backup dice slot, picks one and assigns it to an active slot or removes it. The grid
 * is rebuilt from the character's BattleData each time the grid finishes sliding off screen, and
 * it then slides back in. Per-frame update handles taps and single selection, while AssignNewDice
 * and UnassignActiveDice write slot assignments back into sDiceStatus and start short visual
 * flights between the two lists. Static fields hold the shared offset manager and per-slot flags
 * so the static draw helpers can reach them; they are replaced whenever a new controller or list
 * is built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro;
using PrilaTro.DiceOPedia;


namespace PrilaTro
{
    class Customize_SelectDice_Controller
    {

        /// <summary>
        /// One Dice per entry of the character's AvalableBackUpDiceTypesList, in the same order, so
        /// index i here matches sDiceStatus[i]. It is null until SetUpUnlockableDiceList runs, so
        /// drawing, deselecting or assigning needs that call first.
        /// </summary>
        public Dice[] CustomDiceListForSelectedCharacter;
        /// <summary>
        /// Static and shared: every new controller replaces it, and the static text helper reads
        /// its Offset, so all grid drawing and tap checks slide together.
        /// </summary>
        internal static Customization_DiceHudOffsetManager DiceSelectOffsetManager;
        /// <summary>
        /// When true, taps are ignored, and the next frame that finds the offset lerp complete
        /// rebuilds the list and starts the slide back in.
        /// </summary>
        bool LerpingDiceOffScreen;
        GameObject FocusedHeroOrMonster;
        Customization_DiceHudOffsetManager FocusedHeroPositionController;
        /// <summary>
        /// Sized to the dice list on each rebuild; true for a slot promoted from Locked in that
        /// rebuild, which draws the "New" badge and half alpha.
        /// </summary>
        internal static bool[] DiceJustUnlocked;
        /// <summary>
        /// Sized to the dice list; true where the recipe cost in gold is within the player's coins,
        /// used to highlight the shop text.
        /// </summary>
        internal static bool[] DicePurchaseRequirementsMet;

        /// <summary>
        /// Small pool of animation helpers; callers hand a new flight to the first entry whose
        /// setup call returns true.
        /// </summary>
        CustomizeDice_TemporaryVisualLerpingDice[] visuallerpingDice;

    /// <summary>
    /// Starts with the grid treated as off screen, so the first update that sees the lerp complete
    /// builds the dice list and slides it in.
    /// </summary>
    public Customize_SelectDice_Controller(Player localplayer)
        {

            // Five entries cap how many flights can run at once; when none accepts, that flight is
            // simply not shown.
            visuallerpingDice = new CustomizeDice_TemporaryVisualLerpingDice[5];
            for(int i=0;i<visuallerpingDice.Length;i++)
            {
                visuallerpingDice[i] = new CustomizeDice_TemporaryVisualLerpingDice();
            }


            DiceSelectOffsetManager = new Customization_DiceHudOffsetManager();
            DiceSelectOffsetManager.SetUpForSelectableDice();
            // Doubles this manager's lerp speed relative to its default.
            DiceSelectOffsetManager.LerpSpeedMultiplier = 2f;
            LerpingDiceOffScreen = true;

            CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);

            // This field is separate from the same-named parameter of the update method; the
            // parameter, not this field, is what ActivateNewDiceSelectScreen receives.
            FocusedHeroPositionController = new Customization_DiceHudOffsetManager();
            FocusedHeroPositionController.SetUpForSelectableDice_Hero();

            FocusedHeroOrMonster = new GameObject();
            FocusedHeroOrMonster.DrawRect = new Rectangle(0, 0, 100, 1010101);
        }

        /// <summary>
        /// Source rectangles on the sprite sheet for the icon drawn over a die whose plans can be
        /// bought, and over one whose plans are bought.
        /// </summary>
        internal static Rectangle PlansInShopRect = new Rectangle(736, 294, 26, 25);
        internal static Rectangle PlansPurchasedRect = new Rectangle(764, 293, 26, 28);

        internal static bool ForceReselectDice_ForReclickingSameSlot = false;


        /// <summary>
        /// Starts sliding the grid off. With LerpOffForever false the off-screen flag is set, so on
        /// completion the update rebuilds the list and slides it back in; with true the flag is
        /// left as it is, so if it was false the grid stays off.
        /// </summary>
        public void LerpOffDice(bool LerpOffForever)
        {
            DiceSelectOffsetManager.BeginLerp(true, false);
            if (LerpOffForever == false)
            {
                LerpingDiceOffScreen = true;
            }
        }

        /// <summary>
        /// Within this class only this call advances the offset lerp, so it must run each frame for
        /// the update method ever to see the lerp as complete.
        /// </summary>
        public void UpdateCustomizeLerp(float DeltaTime)
        {
            DiceSelectOffsetManager.UpdateLerp(DeltaTime);
        }

        /// <summary>
        /// Returns if a dice was selected
        /// </summary>
        public bool UpdateCustomizeDIceSelect(float DeltaTime, Player localplayer, int SelectedLocalPlayerID, ref int selectedPetMonsterID, Vector2[] MultiTouchTapArray, Customization_FocuseHeroController FocusedHeroPositionController)
        {
            bool LerpComplete = DiceSelectOffsetManager.IsLerpComplete();
            bool DiceinDiceArrayWasSelected = false;

            // No taps are taken while the grid is off screen or sliding off.
            if (LerpingDiceOffScreen == false)
            {
                for (int d = 0; d < CustomDiceListForSelectedCharacter.Length; d++)
                {
                    // After the first accepted tap this frame, later dice are not tested, so one
                    // tap selects at most one die.
                    if (DiceinDiceArrayWasSelected == false)
                    {
                        DiceinDiceArrayWasSelected = CustomDiceListForSelectedCharacter[d].CheckDiceTaps(MultiTouchTapArray, DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, false, null, -1);

                        // During this tutorial step the tap result is forced false, so no sound
                        // plays and the swap selection does not change.
                        if ((Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce))
                        {
                            DiceinDiceArrayWasSelected = false;
                        }

                        if (DiceinDiceArrayWasSelected == true)
                        {
                            // The sound depends on the tapped slot's status: Locked plays nothing,
                            // the two plans states play the micro confirm and any other status
                            // plays the normal select sound.
                            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[d].dicestatus == DiceStatus.Locked)
                                {
                                }
                                else if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[d].dicestatus == DiceStatus.PlansAvailableTobuy || localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[d].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                }
                                else
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                }
                            }
                            else
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.sDiceStatus[d].dicestatus == DiceStatus.Locked)
                                {
                                }
                                else if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.sDiceStatus[d].dicestatus == DiceStatus.PlansAvailableTobuy || localplayer.heroes[SelectedLocalPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.sDiceStatus[d].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                }
                                else
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                }
                            }


                            // Keeps exactly one die selected: all flags are cleared and then only
                            // the tapped index is set.
                            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
                            {
                                CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap = false;
                            }
                            CustomDiceListForSelectedCharacter[d].DiceSelectedForSwap = true;
                            
                        }
                    }
                }
            }

            // Runs once per slide-off: clearing the flag first stops the rebuild from repeating,
            // then the slide-in starts and the list is rebuilt for the current character.
            if (LerpComplete == true && LerpingDiceOffScreen == true)
            {
                LerpingDiceOffScreen = false;
                DiceSelectOffsetManager.BeginLerp(false, true);

                ActivateNewDiceSelectScreen(localplayer, SelectedLocalPlayerID, FocusedHeroPositionController);
            }

            // Flights keep animating whether or not the grid takes taps.
            for (int i = 0; i < visuallerpingDice.Length; i++)
            {
                visuallerpingDice[i].UpdateVisualLerpDice(DeltaTime);
            }

            return DiceinDiceArrayWasSelected;

        }

        /// <summary>
        /// Rebuilds the grid for the character chosen now and tells the focused-hero controller to
        /// set its lerp for dice select mode.
        /// </summary>
        public void ActivateNewDiceSelectScreen(Player localplayer, int SelectedLocalPlayerID, Customization_FocuseHeroController FocusedHeroPositionController)
        {
            SetUpUnlockableDiceList(localplayer, SelectedLocalPlayerID);
            if (FocusedHeroPositionController == null)
            {

            }
            FocusedHeroPositionController.SetLerp(false, CustomizationMode.DiceSelect, false);
        }


        /// <summary>
        /// Makes one Dice per backup slot and lays them out five per row; after that, the three
        /// follow-up steps size their arrays from this list, so it must be built first.
        /// </summary>
        public void SetUpUnlockableDiceList(Player localplayer, int SelectedLocalPlayerID)
        {
            float scale = 3f;

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {

                CustomDiceListForSelectedCharacter = new Dice[localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length];
                VerifyDice(localplayer.heroes[SelectedLocalPlayerID].battledata);

                int _YIndex = 0;
                int _XIndex = 0;
                // Row width: the x index wraps to 0 after 5. With 7 slots, indices 0 to 4 fill row
                // 0 and indices 5 and 6 sit at x 0 and 1 on row 1.
                int _YLength = 5;

                for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
                {
                    CustomDiceListForSelectedCharacter[i] = new Dice(Game1.Rnd, 1, 6,
                        localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[i],
                        localplayer.heroes[SelectedLocalPlayerID].battledata.ElementType);
                    CustomDiceListForSelectedCharacter[i].vLocation = GetGridLocation(_XIndex, _YIndex);
                    CustomDiceListForSelectedCharacter[i].scale = scale;
                    // The grid dice are placed icons with rolling turned off.
                    CustomDiceListForSelectedCharacter[i].rolling = false;

                    _XIndex++;
                    if (_XIndex == _YLength)
                    {
                        _XIndex = 0;
                        _YIndex++;
                    }
                }
            }
            else
            {
                // If no pet monster controller is chosen yet, the last pet monster flagged
                // MonsterSelected becomes the chosen one, and that choice is written to the shared
                // CharacterSelect field.
                if (CharacterSelect.SelectedPetMonsterControllerID == -1)
                {
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.MonsterSelected == true)
                        {
                            CharacterSelect.SelectedPetMonsterControllerID = i;
                        }
                    }
                }

                VerifyDice(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata);
                // The monster's length is read after VerifyDice and CopyBackUpDiceList have run,
                // so the array matches the list those calls leave.
                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.CopyBackUpDiceList(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.TemplateCharacterArrayIndexID);

                int FullLength = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList.Length;
                CustomDiceListForSelectedCharacter = new Dice[FullLength];

                int _YIndex = 0;
                int _XIndex = 0;
                int _YLength = 5;

                for (int i = 0; i < FullLength; i++)
                {
                    CustomDiceListForSelectedCharacter[i] = new Dice(Game1.Rnd, 1, 6,
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[i],
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ElementType);
                    CustomDiceListForSelectedCharacter[i].vLocation = GetGridLocation(_XIndex, _YIndex);
                    CustomDiceListForSelectedCharacter[i].scale = scale;
                    CustomDiceListForSelectedCharacter[i].rolling = false;

                    _XIndex++;
                    if (_XIndex == _YLength)
                    {
                        _XIndex = 0;
                        _YIndex++;
                    }
                }
            }

        // Order matters: the unlock pass can turn Locked slots into PlansAvailableTobuy, so the
        // cost check that follows sees those slots and can flag them affordable in the same
        // rebuild.
        SetUpNewUnlockedDice(localplayer, SelectedLocalPlayerID);
            CheckDiceCanBePurchasedRequirements(localplayer, SelectedLocalPlayerID);
            SetUpCustomizableDiceList(localplayer, SelectedLocalPlayerID);
        }

        void VerifyDice(BattleData battledata)
        {
            battledata.VerifyDice();
        }

        /// <summary>
        /// Builds a fresh flag array each call, so flags from an earlier character or coin total
        /// never carry over. The hero branch tests only slots whose status is PlansAvailableTobuy;
        /// the monster branch compares cost with coins for each slot.
        /// </summary>
        public void CheckDiceCanBePurchasedRequirements(Player localplayer, int SelectedLocalPlayerID)
        {
            DicePurchaseRequirementsMet = new bool[CustomDiceListForSelectedCharacter.Length];

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length; i++)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableTobuy)
                    {
                        // The cost lookup takes the slot index and the dice type. Example: a cost
                        // of 300 with 300 coins counts as affordable, since the test is less than
                        // or equal.
                        if (ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(i, localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[i]) <= localplayer.Coins)
                        {
                            DicePurchaseRequirementsMet[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList.Length; i++)
                {
                    if (ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(i, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[i]) <= localplayer.Coins)
                    {
                        DicePurchaseRequirementsMet[i] = true;
                    }
                }
            }
        }

        /// <summary>
        /// A Locked slot whose default unlock level is at or below the character's current XP level
        /// is promoted to PlansAvailableTobuy and flagged as just unlocked. Because the status
        /// changes, a later rebuild finds it no longer Locked, so the "New" flag shows only in the
        /// rebuild in which the promotion happens.
        /// </summary>
        void SetUpNewUnlockedDice(Player localplayer, int SelectedLocalPlayerID)
        {
            DiceJustUnlocked = new bool[CustomDiceListForSelectedCharacter.Length];

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length; i++)
                {
                    if (DiceUnlockingCalculator.GetDefaultBackUpDiceSlotUnlockLevel(i, Game1.HeroSelectedForCustomizationRatherThanMonster,
                        localplayer.heroes[SelectedLocalPlayerID], -100) <= localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.Locked)
                        {
                            DiceJustUnlocked[i] = true;
                            if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.Locked)
                            {
                                localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus = DiceStatus.PlansAvailableTobuy;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList.Length; i++)
                {
                    if (DiceUnlockingCalculator.GetDefaultBackUpDiceSlotUnlockLevel(i, Game1.HeroSelectedForCustomizationRatherThanMonster,
                        localplayer.heroes[SelectedLocalPlayerID], -100) <= localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[i].dicestatus == DiceStatus.Locked)
                        {
                            DiceJustUnlocked[i] = true;
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[i].dicestatus == DiceStatus.Locked)
                            {
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[i].dicestatus = DiceStatus.PlansAvailableTobuy;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Column spacing is 110 and row spacing 130, starting at half the reference width and y
        /// 192. Example: x index 2, row 1 gives x = ReferenceScreenRes.X * 0.5 + 220 and y = 192 +
        /// 130 = 322.
        /// </summary>
        Vector2 GetGridLocation(float Xpos, int YRow)
        {

            Vector2 _vLocation;
            float SpacingMultiplier = 110f;
            float HeightMultiplier = 130f;
            float HeightStart = 192f;

            _vLocation = new Vector2((Game1.ReferenceScreenRes.X*0.5f) + (SpacingMultiplier * Xpos), HeightStart + (HeightMultiplier * YRow));

            return _vLocation;
        }

        /// <summary>
        /// Marks which grid dice stand for dice already in the active list, matching by type. Slots
        /// below NumberOfDiceLockedToCharacter are skipped. Each active entry claims the first
        /// unclaimed grid die of its type, so duplicate types claim separate dice.
        /// </summary>
        public void SetUpCustomizableDiceList(Player localplayer, int SelectedLocalPlayerID)
        {
            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++) {
                CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList = false;
            }


            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList.Length; i++)
                {
                    // Example: active list [A, A, B] with one locked die. Index 0 is skipped,
                    // index 1 claims the first A in the grid and index 2 claims the first B; the
                    // second A in the grid stays unclaimed.
                    if (i >= localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter) {
                        bool AssignedToArray = false;
                        for (int i2 = 0; i2 < CustomDiceListForSelectedCharacter.Length; i2++)
                        {
                            if (!AssignedToArray)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[i] == CustomDiceListForSelectedCharacter[i2].dicetype && !CustomDiceListForSelectedCharacter[i2].AlreadyAssignedToActiveDiceList)
                                {
                                    AssignedToArray = true;
                                    CustomDiceListForSelectedCharacter[i2].AlreadyAssignedToActiveDiceList = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList.Length; i++)
                {
                    if (i >= localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter) {
                        bool AssignedToArray = false;
                        for (int i2 = 0; i2 < CustomDiceListForSelectedCharacter.Length; i2++)
                        {
                            if (!AssignedToArray)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[i] == CustomDiceListForSelectedCharacter[i2].dicetype && !CustomDiceListForSelectedCharacter[i2].AlreadyAssignedToActiveDiceList)
                                {
                                    AssignedToArray = true;
                                    CustomDiceListForSelectedCharacter[i2].AlreadyAssignedToActiveDiceList = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws only the selectable grid and any flights in progress; the HUD sheet argument is
        /// not passed further here.
        /// </summary>
        public void DrawCustomizeSelectDiceController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Game1 Game1Instance, Player localplayer, int SelectedPlayerID, int selectedPetMonsterControllerID, bool HeroSelectedRatherThanMonster)
        {
            DrawUnlockableDiceList(pointspritebatch, SpriteSheet, GameFont, Game1Instance, localplayer, SelectedPlayerID, selectedPetMonsterControllerID, HeroSelectedRatherThanMonster);
        }

        public void DrawUnlockableDiceList(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance,
            Player localplayer, int SelectedPlayerID, int SelectedMonsterIDFromPetMonsterControllers, bool HeroSelectedRatherThanMonster)
        {

            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
            {
                int _NormalInDiceList_Selected = 0;
                DiceStatus _dicestatus = DiceStatus.Locked;
                bool _lockedBool = false;
                // Dice of type InactiveDice_LockedForever get no frame, icon or text.
                if (CustomDiceListForSelectedCharacter[i].dicetype != DiceType.InactiveDice_LockedForever){
                      
                    if (HeroSelectedRatherThanMonster == true)
                    {
                        GetIntAndBoolForDrawingDiceFrame(localplayer.heroes[SelectedPlayerID].battledata, i, out _NormalInDiceList_Selected, out _lockedBool, out _dicestatus);
                    }
                    else
                    {
                        // In monster mode with an index of -1 the defaults stay in place, so the
                        // die is drawn as Locked with frame 0.
                        if (SelectedMonsterIDFromPetMonsterControllers > -1)
                        {
                            GetIntAndBoolForDrawingDiceFrame(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedMonsterIDFromPetMonsterControllers].petmonster.battledata, i, out _NormalInDiceList_Selected, out _lockedBool, out _dicestatus);
                        }
                    }


                    // The third DrawFrame argument follows the status: 2 for Locked, 1 for either
                    // plans state and 0 otherwise. A die selected for swap uses 2 as the second
                    // argument in place of the assigned or normal value. The frame scale is the
                    // die scale times 3 times the screen ratio, so a scale of 3 gives 9 times that
                    // ratio.
                    if (_dicestatus == DiceStatus.Locked)
                    {
                        if (CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap == true)
                        {
                            CharacterSelectIcon.DrawFrame(false, 2, 2, pointspritebatch, SpriteSheet,
                                    CustomDiceListForSelectedCharacter[i].vLocation + DiceSelectOffsetManager.Offset +
                                    DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i], (CustomDiceListForSelectedCharacter[i].scale * 3.0f) * Game1.ScreenRationReductionMultiplier.Y);
                        }
                        else
                        {
                            CharacterSelectIcon.DrawFrame(false, _NormalInDiceList_Selected, 2, pointspritebatch, SpriteSheet,
                                    CustomDiceListForSelectedCharacter[i].vLocation + DiceSelectOffsetManager.Offset + 
                                DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i], (CustomDiceListForSelectedCharacter[i].scale * 3.0f) * Game1.ScreenRationReductionMultiplier.Y);
                        }
                    }
                    else if (_dicestatus == DiceStatus.PlansAvailableTobuy)
                    {
                        CharacterSelectIcon.DrawFrame(false, _NormalInDiceList_Selected, 1, pointspritebatch, SpriteSheet,
                                CustomDiceListForSelectedCharacter[i].vLocation + DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i], (CustomDiceListForSelectedCharacter[i].scale * 3.0f) * Game1.ScreenRationReductionMultiplier.Y);

                        CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, 
                            CustomDiceListForSelectedCharacter[i].vLocation 
                            + DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i].scale, 0f, true, PlansInShopRect,
                            CharacterSelect.AlphaOverrideForIcons.fAlpha * 1f, Color.White, new Vector2(PlansInShopRect.Width * 0.5f, PlansInShopRect.Height * 0.5f));
                    }
                    else if (_dicestatus == DiceStatus.Unlocked_PlansPurchased)
                    {
                        CharacterSelectIcon.DrawFrame(false, _NormalInDiceList_Selected, 1, pointspritebatch, SpriteSheet,
                                CustomDiceListForSelectedCharacter[i].vLocation + DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i], (CustomDiceListForSelectedCharacter[i].scale * 3.0f) * Game1.ScreenRationReductionMultiplier.Y);



                        CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation 
                            + DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i].scale,
                            0f, true, PlansPurchasedRect, CharacterSelect.AlphaOverrideForIcons.fAlpha, 
                            Color.White, new Vector2((PlansPurchasedRect.Width - 1) * 0.5f, PlansPurchasedRect.Height * 0.5f));
                    }
                    else
                    {
                        if (CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap == true)
                        {
                            CharacterSelectIcon.DrawFrame(false, 2, 0, pointspritebatch, SpriteSheet,
                                    CustomDiceListForSelectedCharacter[i].vLocation + DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i], (CustomDiceListForSelectedCharacter[i].scale * 3.0f) * Game1.ScreenRationReductionMultiplier.Y);
                        }
                        else
                        {
                            CharacterSelectIcon.DrawFrame(false, _NormalInDiceList_Selected, 0, pointspritebatch, SpriteSheet,
                                    CustomDiceListForSelectedCharacter[i].vLocation + DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, CustomDiceListForSelectedCharacter[i], (CustomDiceListForSelectedCharacter[i].scale * 3.0f) * Game1.ScreenRationReductionMultiplier.Y);
                        }

                        // Slots promoted in this rebuild draw their die at half alpha.
                        float alpha = 1f;
                        if (DiceJustUnlocked[i] == true)
                        {
                            alpha = 0.5f;
                        }

                        CustomDiceListForSelectedCharacter[i].DrawDice(pointspritebatch, SpriteSheet, GameFont, DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset, alpha, false, false, Game1Instance, 65f, true);
                    }


                    if (DiceJustUnlocked[i] == true)
                    {
                        DrawNewOnDice(i, pointspritebatch, SpriteSheet, GameFont, CustomDiceListForSelectedCharacter[i], DiceSelectOffsetManager.Offset + DicopediaButton.VerticalDiceopediaOffset);
                    }


                    if (_dicestatus == DiceStatus.PlansAvailableTobuy)
                    {
                        // Both plans states draw two lines of shop text, highlighted when the cost
                        // check found enough coins.
                        DrawCustomTextOnDice(i, GameFont, pointspritebatch, true, false, DicePurchaseRequirementsMet[i], CustomDiceListForSelectedCharacter[i].vLocation);
                    }
                    else if (_dicestatus == DiceStatus.Unlocked_PlansPurchased)
                    {
                        DrawCustomTextOnDice(i, GameFont, pointspritebatch, false, true, DicePurchaseRequirementsMet[i], CustomDiceListForSelectedCharacter[i].vLocation);
                    }

                }
            }

            // Flights are drawn only while the customization controller is in dice select mode,
            // though they advance every update.
            if (CharacterSelect.customizationController.customizationMode == CustomizationMode.DiceSelect)
            {
                for (int i = 0; i < visuallerpingDice.Length; i++)
                {
                    visuallerpingDice[i].DrawVisualLerpDice(pointspritebatch, SpriteSheet);
                }
            }

            
        }

        /// <summary>
        /// Draws a dark box behind the word "New" above the die's upper left, with the text's
        /// goldenrod tint scaled by the fast flashing value so it pulses. Nothing is drawn when
        /// dice customization is disabled or any tutorial is running. Offset is passed in, unlike
        /// the text helper below, which adds the shared offsets itself.
        /// </summary>
        internal static void DrawNewOnDice(int DiceIndex, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Dice dice, Vector2 Offset)
        {
            if (Game1.Feature_Customization_DiceCustomizationDisabled == false)
            {
                if (Game1.tutorialmode == ActiveTutorialMode.None)
                {

                    Vector3 NewTextColour = BasicFunctions.ConvertXNAColourToVector3(Color.Goldenrod);

                    //Box too
                    dice.Draw(pointspritebatch, SpriteSheet,
                                        dice.vLocation + Offset + new Vector2(-54f, -55.0f), new Vector2(53, 30.00f), 0f, true,
                                        Game1.WhitePixelRect, 0.9f, new Color(30, 30, 30), new Vector2(0, 0));

                    TextFunctions.DrawTextWithDropShadow(AllGameText.New, 3f, dice.vLocation + Offset
                        + new Vector2(-50f, -50.0f),
                        new Color(NewTextColour.X * CharacterSelect.FastFlashingForSelect.fRed, NewTextColour.Y * CharacterSelect.FastFlashingForSelect.fRed, NewTextColour.Z * CharacterSelect.FastFlashingForSelect.fRed), 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                }
            }
        }
        
        /// <summary>
        /// Draws two lines of text 25 units apart, 40 right of the die. The plans text is used
        /// unless BuildDice is set. When ReadyForAction is false the text is white at 0.4 alpha;
        /// when true it is goldenrod scaled by the mid flashing value at full alpha.
        /// </summary>
        internal static void DrawCustomTextOnDice(int DiceIndex, SpriteFont GameFont, SpriteBatch pointspritebatch, bool NewPlansAvailable, bool BuildDice, bool ReadyForAction, Vector2 _vLocation)
        {
            string string1 = AllGameText.DiceShopPlansAvailable;
            string string2 = AllGameText.DiceShopPlansAvailableTwo;

            if (BuildDice == true)
            {
                string1 = AllGameText.DiceShopBuildDice;
                string2 = AllGameText.DiceShopBuildDiceTwo;
            }

            Vector3 Multiplier = new Vector3(1, 1, 1);
            float alpha = 0.4f;
            float UsedAlpha = 1f;

            if (ReadyForAction == true)
            {
                alpha = 1f;
                Multiplier = BasicFunctions.ConvertXNAColourToVector3(Color.Goldenrod);
                UsedAlpha = CharacterSelect.MidFlashingForSelect.fRed;
            }

            TextFunctions.DrawTextWithDropShadow(string1, 2.3f, _vLocation + DiceSelectOffsetManager.Offset + new Vector2(40f, 5.0f) + DicopediaButton.VerticalDiceopediaOffset ,
                new Color(Multiplier.X * UsedAlpha, Multiplier.Y * UsedAlpha, Multiplier.Z * UsedAlpha),
                alpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);

            TextFunctions.DrawTextWithDropShadow(string2, 2.3f, _vLocation + DiceSelectOffsetManager.Offset + new Vector2(40f, 30.0f) + DicopediaButton.VerticalDiceopediaOffset , 
                new Color(Multiplier.X * UsedAlpha, Multiplier.Y * UsedAlpha, Multiplier.Z * UsedAlpha),
                alpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
        }

        /// <summary>
        /// Needs the dice list to exist; clears every swap flag in the grid.
        /// </summary>
        public void DeselectDice()
        {
            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
            {
                CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap = false;
            }
        }

        /// <summary>
        /// Puts the selected grid die into the active slot mapped from the last pressed swap button
        /// and updates the character's BattleData. The slot index comes from that button mapping,
        /// not from the selection scan. With PutDiceRatherThanSwap false, the die that held the
        /// slot before is found, sent back with a flight and set to no slot; the call then needs
        /// some status to already reference that slot, or the index stays -1.
        /// </summary>
        public void AssignNewDice(Dice[] PrimaryDiceList, Player localplayer, int SelectedLocalPlayerID, int SelectedPetMonsterControllerID, int ButtonIndexPressed, bool PutDiceRatherThanSwap, out int SelectedPrimaryDice)
        {
            SelectedPrimaryDice = -1;
            int SelectedSecondaryID = -1;


            GetSelectedDiceIndexes(PrimaryDiceList, out SelectedPrimaryDice, out SelectedSecondaryID);

            SelectedPrimaryDice = Customization_DiceSwapButtons.IDofDiceinChatracterListForThisButtonID[Customization_DiceSwapButtons.LastButtonPressed];


            int _number_Dice_Locked_To_Character = 0;

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                _number_Dice_Locked_To_Character = localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter;
            }
            else
            {
                _number_Dice_Locked_To_Character = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter;
            }


            int _NewDiceListID = -1;

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus.Length; i++)
                {
                    // If more than one status references the slot, the last match wins.
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].SlotAssignedTo == SelectedPrimaryDice)
                    {
                        _NewDiceListID = i;
                    }
                }
            }
            else
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus.Length; i++)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[i].SlotAssignedTo == SelectedPrimaryDice)
                    {
                        _NewDiceListID = i;
                    }
                }
            }


            bool newLerp = false;
            ////if Using hub rather than put only, get the dice, and then set it as the lerp. then apply what you need.
            if (PutDiceRatherThanSwap == false) {
                for (int i = 0; i < visuallerpingDice.Length; i++)
                {
                    if (newLerp == false)
                    {
                        // Swap only: a flight between the slot's die and the grid entry that held
                        // the slot.
                        newLerp = visuallerpingDice[i].SetUpNewLerpingDice(PrimaryDiceList[SelectedPrimaryDice], CustomDiceListForSelectedCharacter[_NewDiceListID]);
                    }
                }
            }
            

            // Reset so the second flight also goes to the first free pool entry.
            newLerp = false;
            for (int i = 0; i < visuallerpingDice.Length; i++)
            {
                if (newLerp == false)
                {
                    newLerp = visuallerpingDice[i].SetUpNewLerpingDice(CustomDiceListForSelectedCharacter[SelectedSecondaryID], PrimaryDiceList[SelectedPrimaryDice]);
                }
            }

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                // The selected grid entry now owns the slot; the active list is then rebuilt from
                // sDiceStatus, so the written slot assignments decide the result.
                localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[SelectedSecondaryID].SlotAssignedTo = SelectedPrimaryDice;

                //Hub:
                if(PutDiceRatherThanSwap==false) { 
                localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[_NewDiceListID].SlotAssignedTo = -1;
                }
                localplayer.heroes[SelectedLocalPlayerID].battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
            }
            else
            {
                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[SelectedSecondaryID].SlotAssignedTo = SelectedPrimaryDice;

                //Hub:
                if (PutDiceRatherThanSwap == false)
                {
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[_NewDiceListID].SlotAssignedTo = -1;
                }
                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
            }

            // An empty slot gets no SetAlpha call.
            if (PrimaryDiceList[SelectedPrimaryDice].dicetype != DiceType.EmptySlot) {
                PrimaryDiceList[SelectedPrimaryDice].SetAlpha(false, 5f, 0f, 1f);
            }

        }



        /// <summary>
        /// Returns the last flagged index in each list, or -1 when none is flagged.
        /// </summary>
        private void GetSelectedDiceIndexes(Dice[] PrimaryDiceList, out int SelectedPrimaryDice, out int SelectedSecondaryID)
        {
            SelectedPrimaryDice = -1;
            SelectedSecondaryID = -1;

            for (int i = 0; i < PrimaryDiceList.Length; i++)
            {
                if (PrimaryDiceList[i].DiceSelectedForSwap == true)
                {
                    SelectedPrimaryDice = i;
                }
            }

            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
            {
                if (CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap == true)
                {
                    SelectedSecondaryID = i;
                }
            }
        }

        /// <summary>
        /// Empties the active slot mapped from the first swap button: the status that references it
        /// becomes Unlocked_And_Built with no slot, the active list is rebuilt and the slot's die
        /// is set to EmptySlot. Some status must reference that slot, because the found index is
        /// used directly.
        /// </summary>
        public void UnassignActiveDice(Dice[] PrimaryDiceList, Player localplayer, int SelectedLocalPlayerID, int SelectedPetMonsterControllerID)
        {
            int SelectedSecondaryDice = -1;

            int ID_FromDiceShop = -1;

            int _number_Dice_Locked_To_Character = 0;

          

            // Both outputs are replaced before use: the slot comes from the button mapping and the
            // grid index from the status search.
            GetSelectedDiceIndexes(PrimaryDiceList, out  SelectedSecondaryDice, out  ID_FromDiceShop);

            SelectedSecondaryDice = Customization_DiceSwapButtons.IDofDiceinChatracterListForThisButtonID[0];
            
            
                if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                {
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus.Length; i++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].SlotAssignedTo == SelectedSecondaryDice)
                        {
                            ID_FromDiceShop = i;
                        }
                    }

                    localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[ID_FromDiceShop].dicestatus = DiceStatus.Unlocked_And_Built;
                    localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[ID_FromDiceShop].SlotAssignedTo = -1;
                    localplayer.heroes[SelectedLocalPlayerID].battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
                    _number_Dice_Locked_To_Character = localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter;
                }
                else
                {
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus.Length; i++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[i].SlotAssignedTo == SelectedSecondaryDice)
                        {
                            ID_FromDiceShop = i;
                        }
                    }

                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[ID_FromDiceShop].dicestatus = DiceStatus.Unlocked_And_Built;
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[ID_FromDiceShop].SlotAssignedTo = -1;
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
                    _number_Dice_Locked_To_Character = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter;
                }
            

            PrimaryDiceList[SelectedSecondaryDice].dicetype = DiceType.EmptySlot;

            bool newLerp = false;
            for (int i = 0; i < visuallerpingDice.Length; i++) {
                if (newLerp == false) {
                    // The flight pairs the now-empty slot with the grid entry the die came from.
                    newLerp = visuallerpingDice[i].SetUpNewLerpingDice( PrimaryDiceList[SelectedSecondaryDice], CustomDiceListForSelectedCharacter[ID_FromDiceShop]);
                }
            }


        }

        /// <summary>
        /// Gives the frame value 1 when the slot is assigned to an active position and 0 otherwise;
        /// Locked is true only for an unassigned slot whose status is Locked.
        /// </summary>
        private void GetIntAndBoolForDrawingDiceFrame(BattleData battledata, int X, out int Normal_InDiceList_HotSelected, out bool Locked, out DiceStatus dicestatus)
        {
            Locked = false;
            dicestatus = battledata.sDiceStatus[X].dicestatus;
            Normal_InDiceList_HotSelected = 0;

            if (battledata.sDiceStatus[X].SlotAssignedTo > -1)
            {
                Normal_InDiceList_HotSelected = 1;
            }
            else
            {
                if (battledata.sDiceStatus[X].dicestatus == DiceStatus.PlansAvailableTobuy)
                {

                }
                else if (battledata.sDiceStatus[X].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                {

                }
                else if (battledata.sDiceStatus[X].dicestatus == DiceStatus.Locked)
                {
                    Locked = true;
                }
            }
        }

    }
}
