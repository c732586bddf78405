/*
 * Runs one customisation overlay of the menu. The constructor picks the pet to edit and runs the
 * setup for the chosen mode. Each frame, UpdateUpgradeOverlay handles input for that mode and
 * DrawUpgradeOverLayScreen draws it, and both branch on UpgradeOverLayType. In dice mode, tapping
 * a die in the character's custom list does one of three things: it replaces the die marked for
 * swap in the active list (saving if autosave is on), or it opens a purchase screen for a locked
 * slot or a locked die. The monster modes hand selection and drawing to Game1. Picking an empty
 * unlocked backup slot on the bonded-monster screen switches to BondNewMonster and creates the
 * scroll bar that mode reads. SelectedPlayerID and SelectedPetMonsterID, set in the constructor,
 * choose which hero and pet every later call reads and writes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    /// <summary>
    /// Holds the state of one overlay session. A new instance is built per mode, and the caller
    /// then drives it through the update and draw methods each frame.
    /// </summary>
    class UpgradeOverlay
    {
        /// <summary>
        /// Created only in SwitchToBondingScreen, in the same call that sets BondNewMonster. The
        /// BondNewMonster branches of the update and draw methods read it, so they rely on that
        /// switch having run first.
        /// </summary>
        ScrollBar monsterscrollbar;
        /// <summary>
        /// Chooses the branch taken by SetUpByType, SetPerksButtonAlphas, UpdateUpgradeOverlay and
        /// DrawUpgradeOverLayScreen. It is public and can change mid-session, as
        /// SwitchToBondingScreen shows.
        /// </summary>
        public UpgradeBtnResult UpgradeOverLayType;
        /// <summary>
        /// Title drawn at the top when Game1.DrawCustomizationName is set. The health, appearance
        /// and items setups assign it, and SetUpParagraphText assigns it for dice. The monster swap
        /// setup leaves it empty.
        /// </summary>
        string UpgradeString;
        /// <summary>
        /// Type of the die found by SetUpParagraphText as marked for swap. GetDescriptionString
        /// reads only this field. If no die is marked, it keeps whatever value it held before.
        /// </summary>
        DiceType selecteddicetype;
        /// <summary>
        /// Main text block. In dice mode it holds the die description; in appearance mode it holds
        /// the help text.
        /// </summary>
        ParagraphTeletext paragraph;
        /// <summary>
        /// Second text block, shown only in dice mode. It says whether the die being swapped is a
        /// locked slot, is locked to the character, or can be changed freely.
        /// </summary>
        ParagraphTeletext SwapDiceParagraph;
        /// <summary>
        /// Index into the selected hero's PetMonsters. Every pet branch in this class indexes with
        /// it, so it must stay in range for that array.
        /// </summary>
        public int SelectedPetMonsterID;
        /// <summary>
        /// Index into localplayer.heroes. It is copied from the constructor argument before the pet
        /// search reads it.
        /// </summary>
        private int SelectedPlayerID;
        /// <summary>
        /// Only used when the mode is Items: it is set up, updated and drawn there.
        /// </summary>
        public ItemViewerPage itemviewerpage;
        /// <summary>
        /// Static, so it is shared by every overlay instance. DeactivateMonsterScreen clears it
        /// when leaving from the monster screen.
        /// </summary>
        public static bool MonsterSelectionViewActive = false;

	/// <summary>
	/// Builds the overlay for one customisation mode. The pet index is found first because the
	/// setup methods below read it. If no pet is marked for swap, pet 0 is marked and used.
	/// </summary>
	public UpgradeOverlay (UpgradeBtnResult result, Game1 game1instance, Player localplayer, Dice[] dice, SpriteFont GameFont, 
                               UpgradeButton[] upgradebuttons, GameObject[] GameobjectsForTextAlpha, FramedButton[] PerksButtons,
                               PurchaseScreen purchasescreen, bool HeroSelectedForCustomizationRatherThanMonster,
                               MonsterCustomizationController[] monstercustomizationControler, ActiveTutorialMode tutorialmode, 
                               int SelectedLocalPlayerID,FramedButton[] MonsterSwapButtons, bool CameFromBonScreenBackToBondedMonsters)
    {
            itemviewerpage = new ItemViewerPage();
            paragraph = new ParagraphTeletext(false);
            SwapDiceParagraph = new ParagraphTeletext(false);
            SelectedPlayerID = SelectedLocalPlayerID;
            // 60000 marks "no pet is marked for swap". It is checked before setup runs.
            SelectedPetMonsterID = 60000;
            // The loop does not stop at the first match. If several pets are marked for swap, the
            // one with the highest index is used.
            for (int i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters.Length; i++)
            {
                if (localplayer.heroes[SelectedPlayerID].PetMonsters[i].SelectedForSwap)
                {
                    SelectedPetMonsterID = i;
                }
            }
            
            // This fallback runs before SetUpByType, so the setup steps that index PetMonsters by
            // SelectedPetMonsterID never see 60000.
            if (SelectedPetMonsterID == 60000)
            {
                SelectedPetMonsterID = 60000;
                // When no pet is marked, PetMonsters must have at least one entry. Marking pet 0
                // as well as choosing index 0 keeps the pet's flag consistent with
                // SelectedPetMonsterID.
                localplayer.heroes[SelectedPlayerID].PetMonsters[0].SelectedForSwap = true;
                SelectedPetMonsterID = 0;
            }
            // Stored before SetUpByType runs, because SetUpByType and SetPerksButtonAlphas branch
            // on this field rather than on the argument.
            UpgradeOverLayType = result;
            UpgradeString = string.Empty;
            SetUpByType(result, game1instance, localplayer, dice, GameFont, upgradebuttons, GameobjectsForTextAlpha, 
                        PerksButtons, purchasescreen, HeroSelectedForCustomizationRatherThanMonster, monstercustomizationControler,
                        tutorialmode, SelectedLocalPlayerID, MonsterSwapButtons);
    }
    /// <summary>
    /// Calls one setup method per mode. SwapExistingMonster and AssignBondedMonsters share the swap
    /// setup. Any other value, including BondNewMonster, gets no setup here and leaves the screen
    /// as it was.
    /// </summary>
    private void SetUpByType(UpgradeBtnResult result, Game1 game1instance, Player localplayer, Dice[] dice, SpriteFont GameFont,
                             UpgradeButton[] upgradebuttons, GameObject[] GameobjectsForTextAlpha, FramedButton[] PerksButtons, 
                             PurchaseScreen purchasescreen, bool HeroSelectedForCustomizationRatherThanMonster, 
                             MonsterCustomizationController[] monstercustomizationControler, ActiveTutorialMode tutorialmode,
                             int SelectedLocalPlayerID, FramedButton[] MonsterSwapButtons)
    {
        if (UpgradeOverLayType == UpgradeBtnResult.HealthUpgrade)
        {
            SetUpScreenForHealthUpgrade(PerksButtons,game1instance, result, localplayer,HeroSelectedForCustomizationRatherThanMonster, 
                                        MonsterSwapButtons, monstercustomizationControler);
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence)
        {
            SetUpScreenForCustomizeAppearance(PerksButtons,game1instance, result, upgradebuttons, GameFont,
                                              HeroSelectedForCustomizationRatherThanMonster, MonsterSwapButtons, monstercustomizationControler);
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
        {
            SetUpScreenForDice(PerksButtons,game1instance, result, localplayer, GameFont, upgradebuttons,
                               HeroSelectedForCustomizationRatherThanMonster, dice, GameobjectsForTextAlpha, 
                               purchasescreen, monstercustomizationControler, tutorialmode);
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster || UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
        {
            SetUpScreenForSwapMonster(game1instance,PerksButtons, result,upgradebuttons);
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.Items)
        {
            // Game1 is told the item screen is active before the items page is built.
            game1instance.ItemScreenActivated();
            SetUpScreenForItems(game1instance,PerksButtons, result, upgradebuttons,GameFont,localplayer,HeroSelectedForCustomizationRatherThanMonster);
        }
    }
    /// <summary>
    /// Needs at least five perks buttons. All five are first reset with zero arguments, then the
    /// buttons for the current mode are set again with 1, 1. In HealthUpgrade, for example, only
    /// index 2 gets the second call, while Items and CustomizeAppearence get indices 0 and 2. A
    /// mode not listed, such as BondNewMonster, leaves all five at zero.
    /// </summary>
    void SetPerksButtonAlphas(FramedButton[] PerksButtons)
    {
        PerksButtons[0].SetAlpha(false, 0, 0, 0);
        PerksButtons[1].SetAlpha(false, 0, 0, 0);
        PerksButtons[2].SetAlpha(false, 0, 0, 0);
        PerksButtons[3].SetAlpha(false, 0, 0, 0);
        PerksButtons[4].SetAlpha(false, 0, 0, 0);

            if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
            {
                PerksButtons[1].SetAlpha(false, 0, 1, 1);
            }
            else if (UpgradeOverLayType == UpgradeBtnResult.HealthUpgrade)
            {
            PerksButtons[2].SetAlpha(false,0,1,1);
            }
            else if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence || UpgradeOverLayType == UpgradeBtnResult.Items)
            {
                PerksButtons[2].SetAlpha(false, 0, 1, 1);
                PerksButtons[0].SetAlpha(false, 0, 1, 1);
            }
            else if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster || UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
            {
                PerksButtons[0].SetAlpha(false, 0, 1, 1);
                PerksButtons[4].SetAlpha(false, 0, 1, 1);
            }
        
    }
        
    /// <summary>
    /// Places the items help text at two reference screen widths left of the origin plus 50, at y
    /// 150. With a reference width of 1000 that is x = -1950. Scale 3 is applied after
    /// SetUpParagraph.
    /// </summary>
    private void SetUpParagraphTextForItems(SpriteFont GameFont)
    {
        paragraph.SetUpParagraph(new Vector2((Game1.ReferenceScreenRes.X * -2) + 50, 150), 10, GameFont, 4, AllGameText.UpgradeOverlay_ThisScreen1, ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHY!", true, false);
        paragraph.linemaker.scale = 3;
    }
        /// <summary>
        /// Same layout as the items text, at y 150 and scale 3, but with the appearance help
        /// string. SetUpScreenForCustomizeAppearance calls it.
        /// </summary>
        private void SetUpParagraphTextForAppearance(SpriteFont GameFont)
    {
        paragraph.SetUpParagraph(new Vector2((Game1.ReferenceScreenRes.X * -2) + 50, 150), 10, GameFont, 4, AllGameText.UpgradeOverlay_ThisScreen2, ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHY!", true, false);
        paragraph.linemaker.scale = 3;
    }

    
    
    
    /// <summary>
    /// Rebuilds both dice text blocks from the dice marked for swap. Both the dice setup and every
    /// accepted die change in the update call it, so the description follows the newly assigned
    /// type.
    /// </summary>
    private void SetUpParagraphText(Dice[] dice, Player localplayer, SpriteFont GameFont)
    {
        UpgradeString =AllGameText.UpgradeOverlay_SelectDice;
        // Default status text. It is replaced below only when a marked die is a locked slot or
        // falls inside the locked-to-character range.
        string SwapDiceString = AllGameText.Dice_Description_NOT_LockedToCharacter;
        
        // Every marked die overwrites selecteddicetype, so the last marked die decides the
        // description. SwapDiceString, by contrast, is only ever overwritten, never reset within
        // the loop.
        for (int i = 0; i < dice.Length; i++)
        {
            if (dice[i].DiceSelectedForSwap == true)
            {
                selecteddicetype = dice[i].dicetype;
                // A locked slot takes priority over the locked-to-character test, so a Locked die
                // at any index gets the pay-to-unlock text.
                if (selecteddicetype == DiceType.Locked)
                {
                    SwapDiceString = AllGameText.Dice_DescriptionLOCKED_UnlockbyPaying;
                }
                
                else if (localplayer.heroes[SelectedPlayerID].battledata.NumberOfDiceLockedToCharacter > i )
                {
                    SwapDiceString = AllGameText.Dice_DescriptionLockedToCharacter;
                }
            }
        }
        // Must follow the loop, because GetDescriptionString reads the selecteddicetype the loop
        // has just set.
        string DescriptionString = GetDescriptionString();
        
        // The description sits at y 300, below the swap-status text at y 190, at the same x as the
        // other paragraphs.
        paragraph.SetUpParagraph(new Vector2(( Game1.ReferenceScreenRes.X * -2) + 50,300), 10, GameFont, 4, DescriptionString, ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHYEAHYEAHYEA!", true, false);
        paragraph.linemaker.scale = 3;

        SwapDiceParagraph.SetUpParagraph(new Vector2((Game1.ReferenceScreenRes.X * -2) + 50, 190), 10, GameFont, 4, SwapDiceString, ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHYEAHYEAHYEA!", true, false);
        // The status block gets its own alpha call and a smaller scale, 2.5 against 3 for the
        // description.
        SwapDiceParagraph.linemaker.SetAlpha(false, 0.3f, 0, 1);
        SwapDiceParagraph.linemaker.scale = 2.5f;
    }
    /// <summary>
    /// Leaves the monster view. When the call does not come from the monster screen, the
    /// just-bonded slot is cleared to -1, so a later SetUpScreenForSwapMonster will not preselect
    /// it. From the monster screen, the slot is kept, the static view flag is cleared and Game1
    /// deselects its monsters. In both cases the monsters are lerped off and the hero gets the
    /// ReturnFromMonsterSelect layout.
    /// </summary>
    public void DeactivateMonsterScreen(Game1 Game1Instance, bool FromMonsterSCreen)
    {
        if (!FromMonsterSCreen)
            Game1Instance.MonsterSlotThatMonsterWasJustBondedTo = -1;
        Game1Instance.LerpMosnstersOnOrOffSCreen(false, false);
        if (FromMonsterSCreen)
        {
            MonsterSelectionViewActive = false;
            Game1Instance.DeselectMonstersForMonsterSCreen();
        }
        Game1Instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.ReturnFromMonsterSelect, false, SelectedPlayerID, false);
    }  
   
    
    /// <summary>
    /// Per-frame input for the current mode. Dice mode does the most work: it turns taps on the
    /// custom dice list into changes to the active dice list. The monster modes pass input to
    /// Game1, and the assign-bonded mode can switch this overlay into BondNewMonster.
    /// </summary>
    public void UpdateUpgradeOverlay(float DeltaTime, Dice[] CustomDiceListForSelectedCharacter,
                                     Player localplayer, Vector2[] MultitouchTapArray, Vector2 ScrollerOffsetForTransitions, 
                                     Dice[] dice,Random Rnd, SpriteFont GameFont, PurchaseScreen purchasescreen,
                                     Game1 Game1Instance, bool HeroSelectedForCustomizationRatherThanMonster,
                                     bool BlockDiceSwapTaps, FramedButton[] PerksButtons)
	{
        if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
        {
            for (int i = 0; i < dice.Length; i++)
            {
                dice[i].UpdateColours(DeltaTime);
            }

            // The status block is advanced with a step 50 times larger than the description's,
            // since DeltaTime is scaled by 100 rather than 2.
            paragraph.UpdateParagraphTeleText(DeltaTime * 2);
            SwapDiceParagraph.UpdateParagraphTeleText(DeltaTime * 100);
            SwapDiceParagraph.linemaker.UpdateColours(DeltaTime);
            
            // Becomes true at the first tapped candidate, so each frame acts on at most one die
            // from the custom list.
            bool temptap = false;
            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
            {
                if (!temptap)
                {
                    // Reduces to: the die is not yet in the active list, or its type is Locked.
                    // Assigned non-Locked dice are never tested for taps.
                    if (!CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList || (CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList && CustomDiceListForSelectedCharacter[i].dicetype == DiceType.Locked))
                    {
                        // The tap is checked before the tutorial filter below. A tap on a
                        // non-Health die during Menu_AssignDice2 therefore still sets temptap and
                        // stops later dice being checked this frame, but makes no change.
                        temptap = CustomDiceListForSelectedCharacter[i].CheckDiceTaps(MultitouchTapArray, ScrollerOffsetForTransitions, false, null, -1);
                        if (    Game1.tutorialmode == ActiveTutorialMode.Menu_AssignDice2  &&
                                CustomDiceListForSelectedCharacter[i].dicetype != DiceType.Health)
                        {
                            continue;
                        }
                        // When BlockDiceSwapTaps is set, the tap is still consumed by temptap but
                        // nothing is swapped or bought.
                        if (temptap && !BlockDiceSwapTaps)
                        {
                            // Despite its name, this holds NumberOfDiceLockedToCharacter. Active
                            // slots below it are skipped by the second loop, so they cannot be
                            // replaced.
                            int NumberOfDicethatCanBechanged = localplayer.heroes[SelectedPlayerID].battledata.NumberOfDiceLockedToCharacter;
                            if (HeroSelectedForCustomizationRatherThanMonster == false)
                            {
                                NumberOfDicethatCanBechanged = localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfDiceLockedToCharacter;
                            }
                            // Becomes false when a marked slot is Locked. That stops the
                            // assignment branches below, so a locked slot leads to a purchase
                            // instead of a swap.
                            bool TryToBuyNormal = true;
                            int DiceSlotNumbers = 0;

                            int ActiveDiceListLength = 0;
                            if (HeroSelectedForCustomizationRatherThanMonster)
                            {
                                ActiveDiceListLength = localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList.Length;
                            }
                            else
                            {
                                ActiveDiceListLength = localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.ActiveDiceList.Length;
                            }
                            // Walks only the first four dice, so dice must have at least four
                            // entries. DiceSlotNumbers counts marked non-locked dice before a
                            // marked locked one and picks the slot price. For example, if only die
                            // 2 is marked and it is Locked, the count is 0 and DiceSlotsCost[0] is
                            // offered.
                            for (int tempocs = 0; tempocs < 4; tempocs++)
                            {
                                if (dice[tempocs].DiceSelectedForSwap == true)
                                {
                                    if (dice[tempocs].dicetype == DiceType.Locked)
                                    {
                                        TryToBuyNormal = false;
                                        purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceSlotsCost[DiceSlotNumbers], PurchaseUpgradeType.DiceSlot, localplayer);
                                    }
                                    else
                                        DiceSlotNumbers++;
                                }
                            }
                            // Second pass over every die. Each marked slot outside the
                            // locked-to-character range either takes the tapped type or opens a
                            // purchase screen.
                            for (int tempoc = 0; tempoc < dice.Length; tempoc++)
                            {
                                if (dice[tempoc].DiceSelectedForSwap == true)
                                {
                                    // With NumberOfDiceLockedToCharacter at 1, slot 0 is left
                                    // alone and slots 1 and up can change.
                                    if (tempoc >= NumberOfDicethatCanBechanged)
                                    {
                                        if (HeroSelectedForCustomizationRatherThanMonster)
                                        {
                                            // Here i is the tapped die's position in the custom
                                            // list. With NumberOfUnlockedDice at 3, positions 0 to
                                            // 3 can be assigned and position 4 opens a purchase
                                            // priced at DiceCosts[4]. This matches the padlock
                                            // test in DrawUpgradeOverLayScreen.
                                            if (i > localplayer.heroes[SelectedPlayerID].battledata.NumberOfUnlockedDice)
                                            {
                                                purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceCosts[localplayer.heroes[SelectedPlayerID].battledata.NumberOfUnlockedDice + 1], PurchaseUpgradeType.Dice, localplayer);
                                            }
                                            else if (TryToBuyNormal)
                                            {
                                                // The visible die and the hero's saved
                                                // ActiveDiceList are updated together, so the screen
                                                // and the data stay in step.
                                                dice[tempoc].dicetype = CustomDiceListForSelectedCharacter[i].dicetype;
                                                // A new roll is set up with the arguments 1 and 6,
                                                // and an alpha call follows, so the replaced die
                                                // shows its new type at once.
                                                dice[tempoc].SetUpRoll(Rnd, 1, 6);
                                                dice[tempoc].SetAlpha(false, 0.3f, 0, 1);
                                                localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList[tempoc] = CustomDiceListForSelectedCharacter[i].dicetype;
                                                // Rebuilds the description and status text, because
                                                // selecteddicetype must now follow the newly
                                                // assigned type.
                                                SetUpParagraphText(dice, localplayer, GameFont);
                                                if (Game1.g_autoSave)
                                                {
                                                    // Saves only when Game1.g_autoSave is set. Otherwise
                                                    // the change lives only in memory until something
                                                    // else saves it.
                                                    SaveLoad.SaveScores(localplayer, 0);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Same rules for the pet, using its unlocked count and
                                            // ActiveDiceList. The price still comes from the
                                            // hero's DiceCosts, with the purchase type
                                            // MonsterDice.
                                            if (i > localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfUnlockedDice)
                                            {
                                                purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceCosts[localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfUnlockedDice + 1], PurchaseUpgradeType.MonsterDice, localplayer);
                                            }
                                            else if (TryToBuyNormal)
                                            {
                                                dice[tempoc].dicetype = CustomDiceListForSelectedCharacter[i].dicetype;
                                                dice[tempoc].SetUpRoll(Rnd, 1, 6);
                                                dice[tempoc].SetAlpha(false, 0.3f, 0, 1);
                                                localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.ActiveDiceList[tempoc] = CustomDiceListForSelectedCharacter[i].dicetype;
                                                SetUpParagraphText(dice, localplayer, GameFont);
                                                if (Game1.g_autoSave)
                                                {
                                                    SaveLoad.SaveScores(localplayer, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Runs after every tap that got past the block flag, whether or not a
                            // die changed or a purchase opened, so Game1 rebuilds the custom list
                            // and its AlreadyAssignedToActiveDiceList marks.
                            Game1Instance.SetUpCustomizableDiceList();
                        }
                    }
                }
            }
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence)
        {
            // Appearance mode only advances the help text. Its taps are not handled here.
            paragraph.UpdateParagraphTeleText(DeltaTime * 2);
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.Items)
        {
            // The page is given SelectedPetMonsterID for both of its last two arguments.
            itemviewerpage.UpdateItemviewerpage(DeltaTime,MultitouchTapArray, GameFont, localplayer, SelectedPlayerID, HeroSelectedForCustomizationRatherThanMonster, SelectedPetMonsterID, SelectedPetMonsterID);
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster || UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
        {
            // Filled by UpdateMonstersForMenu on every call, so they need no defaults.
            int monsterslot;
            bool nomonster;
            bool demomonster;
            int Slot;
            if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster)
            {
                // The swap view takes input with no scroll offset.
                Game1Instance.UpdateMonstersForMenu(false, out nomonster, out monsterslot, out demomonster, out Slot,Vector2.Zero);
            }
            else
            {

                // The bonding view shifts input by the negated scroll offset, so taps line up with
                // monsters that have been scrolled.
                Game1Instance.UpdateMonstersForMenu(false, out nomonster, out monsterslot, out demomonster, out Slot, 
                    -monsterscrollbar.OffsetForInputsAndDrawingOfScrolledObjects);
            }
            // Index 3 of the perks buttons is raised only when the hit monster is reported as a
            // demo monster.
            if (nomonster == false)
            {
                if (demomonster == true)
                {
                    PerksButtons[3].SetAlpha(false, 0, 1, 1);
                }
            }
            if (UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
            {
                // Updated after the monsters take input, so this frame's input uses the offset
                // from the previous frame's scroll update.
                monsterscrollbar.UpdateScrollBar(DeltaTime);
            }
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
        {
            UpdateBomndedMonsterSelectionScreen(Game1Instance, localplayer, PerksButtons);
        }
    }
        /// <summary>
        /// Handles the bonded-monster slot view. Picking an empty slot below the unlocked backup
        /// slot count marks that slot and moves this overlay to BondNewMonster. A demo monster
        /// brings back perks button 3.
        /// </summary>
        public void UpdateBomndedMonsterSelectionScreen(Game1 Game1Instance, Player localplayer,FramedButton[] PerksButtons)
    {
            int monsterslot;
            bool nomonster;
            bool demomonster;
            int Slot;
            Game1Instance.UpdateMonstersForMenu(false, out nomonster, out monsterslot, out demomonster, out Slot,Vector2.Zero);
           
            // Both conditions are needed: nomonster must be reported, and the slot index must be
            // below NumberOfBackUpMonsterSlotsUnlocked. For example, with two slots unlocked, only
            // slots 0 and 1 lead to bonding.
            if (nomonster && monsterslot < localplayer.heroes[SelectedPlayerID].NumberOfBackUpMonsterSlotsUnlocked)
            {
                for (int i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters.Length; i++)
                {
                    // Every pet's bonding flag is cleared first, so exactly one slot is marked
                    // afterwards.
                    localplayer.heroes[SelectedPlayerID].PetMonsters[i].BondingSlotSelectedForSwap = false;
                }
                localplayer.heroes[SelectedPlayerID].PetMonsters[monsterslot].BondingSlotSelectedForSwap = true;
                // Button 3 is reset before the switch, so it does not stay shown on the bonding
                // view.
                PerksButtons[3].SetAlpha(false, 0, 0, 0);
                // Changes UpgradeOverLayType. From the next frame on, update and draw take the
                // BondNewMonster branches.
                SwitchToBondingScreen(Game1Instance);
            }
            else if (demomonster == true)
            {
                // Only raised when its target alpha is 0, so the call is made once rather than
                // every frame the demo monster stays hit.
                if (PerksButtons[3].fTargetAlpha == 0)
                {
                    PerksButtons[3].SetAlpha(false, 0, 1, 1);
                }
            }
    }
    /// <summary>
    /// Enters the bonding view. It sets the mode, asks Game1 to lay out the monster list, and sizes
    /// a new scroll bar to the length Game1 returns.
    /// </summary>
    void SwitchToBondingScreen(Game1 game1instance)
    {
                UpgradeOverLayType = UpgradeBtnResult.BondNewMonster;
                float monsterlistLength = game1instance.SetUpMonstersForMenu(2,false, false);
                monsterscrollbar = new ScrollBar(new Vector2(225, 200), 350, monsterlistLength, 100, 20);
                // The bar is only active when the list is longer than 200. A length of 180 leaves
                // it inactive; a length of 600 activates it, fades it in and sets its draw limit
                // with offset -25.
                if (monsterlistLength > 200)
                {
                    monsterscrollbar.bActive = true;
                    monsterscrollbar.FadeIn(true);
                    monsterscrollbar.DoNotDrawAbove_Offset = -25;
                    monsterscrollbar.SetDoNotDraw();
                }
                else
                {
                    monsterscrollbar.bActive = false;
                }
    }
    /// <summary>
    /// Shows the upgrade price as Cost plus 5. The health draw passes the current health as Cost,
    /// so a health of 20 shows 25.
    /// </summary>
    public void DrawUpgradeCost(int Cost,SpriteBatch pointspritebatch, Vector2 ScrollerOffsetForTransitions, SpriteFont GameFont, Player localplayer)
    {
        
    
            Color tempcolour = Color.Goldenrod;
            // Red when the shown price exceeds the coins. With a price of 25, 24 coins gives red
            // and 25 coins gives goldenrod.
            if (Cost+5 > localplayer.Coins)
            {
                tempcolour = Color.Red;
            }
            // Drawn at 240 left of the scroll offset minus one reference screen width, at y 225.
            TextFunctions.DrawJustifiedText(AllGameText.UpgradeOverlay_BuyHP + (Cost+5) + AllGameText.UpgradeOverlay_Coins, 2.5f, new Vector2(ScrollerOffsetForTransitions.X-Game1.ReferenceScreenRes.X -240, 225), tempcolour, 1, GameFont, pointspritebatch, false, true);
       
    }

        /// <summary>
        /// Draws the current mode. Every branch reads the same UpgradeOverLayType the update used,
        /// so a switch to BondNewMonster changes both in the same way.
        /// </summary>
        public void DrawUpgradeOverLayScreen(Vector2 ScrollerOffsetForTransitions, 
                                             SpriteBatch pointspritebatch, SpriteFont GameFont, Player localplayer, 
                                             Texture2D SpriteSheet, Dice[] CustomDiceListForSelectedCharacter,
                                             GameObject MiniDiceFrame, GameObject MiniDiceSwapTextBox,Texture2D HUDSheet, Game1 Game1Instance, bool HeroSelectedForCustomizationRatherThanMonster)
    {
            // The title sits at -1.5 reference screen widths and 17% of the reference height,
            // moved by the scroll offset.
            if (Game1Instance.DrawCustomizationName)
            {
                TextFunctions.DrawJustifiedText(UpgradeString, 5, new Vector2(Game1.ReferenceScreenRes.X*-1.5f, (Game1.ReferenceScreenRes.Y * 0.17f))+ScrollerOffsetForTransitions, Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                
            }

        if (UpgradeOverLayType == UpgradeBtnResult.HealthUpgrade)
        {
            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                localplayer.heroes[SelectedPlayerID].DrawOnCustomizationScreen(pointspritebatch, SpriteSheet, ScrollerOffsetForTransitions - new Vector2(Game1.ReferenceScreenRes.X, 0), GameFont, 2, true, HUDSheet);
            
                // The hero's price is based on its own current health.
                DrawUpgradeCost(localplayer.heroes[SelectedPlayerID].battledata.Health, pointspritebatch, ScrollerOffsetForTransitions, GameFont, localplayer);
            }
            else
            {
                // The pet's health bar is drawn through its PetMonsters entry, and the price is
                // based on the pet's own health.
                localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].DrawPetMonsterHealthBarOnMenu(ScrollerOffsetForTransitions - new Vector2(Game1.ReferenceScreenRes.X, 0),
                                                                                                     pointspritebatch, SpriteSheet, GameFont, true, HUDSheet);

                DrawUpgradeCost(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.Health, pointspritebatch,
                                 ScrollerOffsetForTransitions, GameFont, localplayer);
            }
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
        {
            // Set at the first die, so the text box frame is drawn once, at the first custom die's
            // location, and only while Game1.DrawDiceDescriptions is on.
            bool tempbool = false;
            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
            {
                if (!tempbool)
                {
                    if (Game1Instance.DrawDiceDescriptions)
                    {
                        tempbool = true;
                        MiniDiceSwapTextBox.DrawCustomColourNonUniform(pointspritebatch, HUDSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, new Vector2(MiniDiceFrame.scale, MiniDiceFrame.scale), Color.Black, 1, 0, true);
                    
                    }
                }
                MiniDiceFrame.DrawCustomColourNonUniform(pointspritebatch, HUDSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, new Vector2(MiniDiceFrame.scale, MiniDiceFrame.scale), Color.Black, 1, 0, true);
                // The padlock threshold here is NumberOfUnlockedDice, not the locked-to-character
                // count the update uses for active slots.
                int NumberOfDicethatCanBechanged = localplayer.heroes[SelectedPlayerID].battledata.NumberOfUnlockedDice;
                if (HeroSelectedForCustomizationRatherThanMonster == false)
                {
                    NumberOfDicethatCanBechanged = localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfUnlockedDice;
                }
                // With NumberOfUnlockedDice at 3, dice 4 and up are drawn dimmed with a padlock on
                // top, matching the update, which opens a purchase for those positions.
                if (i > NumberOfDicethatCanBechanged)
                {
                    // A dark grey tint at alpha 0.5, then the padlock sprite at alpha 0.6, both at
                    // the die's location and scale.
                    CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, CustomDiceListForSelectedCharacter[i].DrawRect, .5f, new Color(.2f, .2f, .2f));
                    CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, Dice.PadlockRect, .6f, Color.White);
                }
                else
                {
                    CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions
                        , CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
                    // Dice already in the active list get an extra sprite overlay at the die's own
                    // alpha.
                    if (CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList)
                    {
                        CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, new Rectangle(288, 68, 30, 33), CustomDiceListForSelectedCharacter[i].fAlpha, Color.White);
                    }

                }
            }
            // Both text blocks follow the same flag as the text box frame, so they appear and
            // disappear together.
            if (Game1Instance.DrawDiceDescriptions)
            {
                paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, ScrollerOffsetForTransitions);
                SwapDiceParagraph.DrawParagraphTeletext(GameFont, pointspritebatch, ScrollerOffsetForTransitions);
                
            }
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.Items)
        {
            itemviewerpage.DrawItemsPage(pointspritebatch, SpriteSheet, MiniDiceFrame, GameFont, localplayer, SelectedPlayerID, HeroSelectedForCustomizationRatherThanMonster, SelectedPetMonsterID, HUDSheet);
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence)
        {
            paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, ScrollerOffsetForTransitions);
           
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster)
        {
            // The swap view is drawn entirely by Game1.
            Game1Instance.DrawMonstersformenu(false, false, true,1,false);
            
        }
        else if (UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
        {
            Game1Instance.DrawMonstersforBondingScreen(false, false, false,
                monsterscrollbar);
            // The scroll bar is drawn 2048 to the left of the scroll offset.
            monsterscrollbar.DrawScrollBar(pointspritebatch, HUDSheet, ScrollerOffsetForTransitions - new Vector2(2048,0));

        }
        else if (UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
        {
            // The bonded-slot view is drawn entirely by Game1.
            Game1Instance.DrawBondingScreenMonstersformenu();
        }
    }
    /// <summary>
    /// Maps selecteddicetype to its description, one branch per type. The first match returns; no
    /// case falls through.
    /// </summary>
    private string GetDescriptionString()
    {
        // Returned for any type with no branch below, so a new DiceType shows this placeholder
        // until a branch is added.
        string DescriptionString = "NULL DESCRIPTION";
        // The basic, multiplier, greater-than and health families take their text from
        // AllGameText.
        if (selecteddicetype == DiceType.GreyDice)
        {
            DescriptionString = AllGameText.Dice_DescriptionNormal;
        }
        else if (selecteddicetype == DiceType.Attack_Multiplier1_2)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_1_2;
        }
        else if (selecteddicetype == DiceType.Attack_Multiplier1_3)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_1_3;
        }
        else if (selecteddicetype == DiceType.Attack_Multiplier1_4)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_1_4;
        }
        else if (selecteddicetype == DiceType.Attack_Multiplier1_5)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_1_5;
        }
        else if (selecteddicetype == DiceType.Attack_Multiplier1_6)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_1_6;
        }

        else if (selecteddicetype == DiceType.Attack_Multiplier_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_GreaterThanOne;
        }
        else if (selecteddicetype == DiceType.Attack_Multiplier_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_GreaterThanTwo;
        }
        else if (selecteddicetype == DiceType.Attack_Multiplier_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionMultiplier_GreaterThanThree;
        }
        else if (selecteddicetype == DiceType.Attack_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionGreaterThanOne;
        }
        else if (selecteddicetype == DiceType.Attack_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionGreaterThanTwo;
        }
        else if (selecteddicetype == DiceType.Attack_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionGreaterThanThree;
        }
        else if (selecteddicetype == DiceType.Health)
        {
            DescriptionString = AllGameText.Dice_Description_Health;
        }
        else if (selecteddicetype == DiceType.Health_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_Description_HealthGreaterThanOne;
        }
        else if (selecteddicetype == DiceType.Health_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_Description_HealthGreaterThanTwo;
        }
        else if (selecteddicetype == DiceType.Health_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_Description_HealthGreaterThanThree;
        }
        else if (selecteddicetype == DiceType.HealthMult1_2)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult1_2;
        }
        else if (selecteddicetype == DiceType.HealthMult1_3)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult1_3;
        }
        else if (selecteddicetype == DiceType.HealthMult1_4)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult1_4;
        }
        else if (selecteddicetype == DiceType.HealthMult1_5)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult1_5;
        }
        else if (selecteddicetype == DiceType.HealthMult1_6)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult1_6;
        }
        else if (selecteddicetype == DiceType.HealthMult_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult_GreaterThanOne;
        }
        else if (selecteddicetype == DiceType.HealthMult_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult_GreaterThanTwo;
        }
        else if (selecteddicetype == DiceType.HealthMult_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_Description_HealthMult_GreaterThanThree;
        }
        else if (selecteddicetype == DiceType.DigitDiceA)
        {
            // Only DigitDiceA has a branch among the digit dice.
            DescriptionString = AllGameText.Dice_Description_DigitDice;
        }


        else if (selecteddicetype == DiceType.PoisonDice)
        {
            // The poison family uses the type names as written, PoisonDieceTimesSix included.
            DescriptionString = AllGameText.Dice_Description_Poison;
         
        }
        else if (selecteddicetype == DiceType.PoisonDiceTimesTwo)
        {
            DescriptionString = AllGameText.Dice_Description_PoisonTimesTwo;
          
        }
        else if (selecteddicetype == DiceType.PoisonDiceTimesThree)
        {
            DescriptionString = AllGameText.Dice_Description_PoisonTimesThree;
         
        }
        else if (selecteddicetype == DiceType.PoisonDiceTimesFour)
        {
            DescriptionString = AllGameText.Dice_Description_PoisonTimesFour;
         
        }
        else if (selecteddicetype == DiceType.PoisonDiceTimesFive)
        {
            DescriptionString = AllGameText.Dice_Description_PoisonTimesFive;
         
        }
        else if (selecteddicetype == DiceType.PoisonDieceTimesSix)
        {
            DescriptionString = AllGameText.Dice_Description_PoisonTimesSix;
         
        }
        else if (selecteddicetype == DiceType.AttackDiceTimestwo)
        {
            DescriptionString = AllGameText.Dice_Description_AttackTimesTwo;
         
        }
        else if (selecteddicetype == DiceType.AttackDiceTimesThree)
        {
            DescriptionString = AllGameText.Dice_Description_AttackTimesThree;
         
        }
        else if (selecteddicetype == DiceType.AttackDiceTimesFour)
        {
              DescriptionString = AllGameText.Dice_Description_AttackTimesFour;
         
        }
        else if (selecteddicetype == DiceType.AttackDiceTimesFive)
        {
            DescriptionString = AllGameText.Dice_Description_AttackTimesFive;
         
        }
        else if (selecteddicetype == DiceType.AttackDiceTimesSix)
        {
            DescriptionString = AllGameText.Dice_Description_AttackTimesSix;
         
        }
        else if (selecteddicetype == DiceType.Fire_At)
        {
            // The fire, forest and water families repeat the same pattern: plain, greater-than,
            // multiplier-greater-than, multiplier 1_2 to 1_6, and times two to six.
            DescriptionString = AllGameText.Dice_DescriptionFire;
          
        }
        else if (selecteddicetype == DiceType.Fire_At_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireGreaterThanOne;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireGreaterThanTwo;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireGreaterThanThree;
          
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_GreaterThanOne;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_GreaterThanTwo;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_GreaterThanThree;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier1_2)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_1_2;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier1_3)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_1_3;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier1_4)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_1_4;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier1_5)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_1_5;
         
        }
        else if (selecteddicetype == DiceType.Fire_At_Multiplier1_6)
        {
            DescriptionString = AllGameText.Dice_DescriptionFireMultiplier_1_6;
         
        }
        else if (selecteddicetype == DiceType.Fire_AtDiceTimestwo)
        {
            DescriptionString = AllGameText.Dice_Description_FireAttackTimesTwo;
         
        }
        else if (selecteddicetype == DiceType.Fire_AtDiceTimesThree)
        {
            DescriptionString = AllGameText.Dice_Description_FireAttackTimesThree;
         
        }
        else if (selecteddicetype == DiceType.Fire_AtDiceTimesFour)
        {
            DescriptionString = AllGameText.Dice_Description_FireAttackTimesFour;
      
        }
        else if (selecteddicetype == DiceType.Fire_AtDiceTimesFive)
        {
            DescriptionString = AllGameText.Dice_Description_FireAttackTimesFive;
      
        }
        else if (selecteddicetype == DiceType.Fire_AtDiceTimesSix)
        {
            DescriptionString = AllGameText.Dice_Description_FireAttackTimesSix;
      
        }
        else if (selecteddicetype == DiceType.Forest_At)
        {
            DescriptionString = AllGameText.Dice_DescriptionForest;
          
        }
        else if (selecteddicetype == DiceType.Forest_At_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestGreaterThanOne;
         
        }
        else if (selecteddicetype == DiceType.Forest_At_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestGreaterThanTwo;
         
        }
        else if (selecteddicetype == DiceType.Forest_At_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestGreaterThanThree;
         
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_GreaterThanOne;
        
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_GreaterThanTwo;
        
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_GreaterThanThree;
         
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier1_2)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_1_2;
         
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier1_3)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_1_3;
         
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier1_4)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_1_4;
       
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier1_5)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_1_5;
         
        }
        else if (selecteddicetype == DiceType.Forest_At_Multiplier1_6)
        {
            DescriptionString = AllGameText.Dice_DescriptionForestMultiplier_1_6;
         
        }
        else if (selecteddicetype == DiceType.Forest_AtDiceTimestwo)
        {
            DescriptionString = AllGameText.Dice_Description_ForestAttackTimesTwo;
         
        }
        else if (selecteddicetype == DiceType.Forest_AtDiceTimesThree)
        {
            DescriptionString = AllGameText.Dice_Description_ForestAttackTimesThree;
         
        }
        else if (selecteddicetype == DiceType.Forest_AtDiceTimesFour)
        {
            DescriptionString = AllGameText.Dice_Description_ForestAttackTimesFour;
        
        }
        else if (selecteddicetype == DiceType.Forest_AtDiceTimesFive)
        {
            DescriptionString = AllGameText.Dice_Description_ForestAttackTimesFive;
         
        }
        else if (selecteddicetype == DiceType.Forest_AtDiceTimesSix)
        {
            DescriptionString = AllGameText.Dice_Description_ForestAttackTimesSix;
         
        }
        else if (selecteddicetype == DiceType.Water_At)
        {
            DescriptionString = AllGameText.Dice_DescriptionWater;
          
        }
        else if (selecteddicetype == DiceType.Water_At_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterGreaterThanOne;
          
        }
        else if (selecteddicetype == DiceType.Water_At_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterGreaterThanTwo;
         
        }
        else if (selecteddicetype == DiceType.Water_At_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterGreaterThanThree;
         
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier_GreaterThanOne)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_GreaterThanOne;
         
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier_GreaterThanTwo)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_GreaterThanTwo;
        
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier_GreaterThanThree)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_GreaterThanThree;
         
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier1_2)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_1_2;
         
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier1_3)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_1_3;
         
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier1_4)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_1_4;
         
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier1_5)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_1_5;
         
        }
        else if (selecteddicetype == DiceType.Water_At_Multiplier1_6)
        {
            DescriptionString = AllGameText.Dice_DescriptionWaterMultiplier_1_6;
         
        }
        else if (selecteddicetype == DiceType.Water_AtDiceTimestwo)
        {
            DescriptionString = AllGameText.Dice_Description_WaterAttackTimesTwo;
         
        }
        else if (selecteddicetype == DiceType.Water_AtDiceTimesThree)
        {
            DescriptionString = AllGameText.Dice_Description_WaterAttackTimesThree;
         
        }
        else if (selecteddicetype == DiceType.Water_AtDiceTimesFour)
        {
            DescriptionString = AllGameText.Dice_Description_WaterAttackTimesFour;
         
        }
        else if (selecteddicetype == DiceType.Water_AtDiceTimesFive)
        {
            DescriptionString = AllGameText.Dice_Description_WaterAttackTimesFive;
         
        }
        else if (selecteddicetype == DiceType.Water_AtDiceTimesSix)
        {
            DescriptionString = AllGameText.Dice_Description_WaterAttackTimesSix;
         
        }
        else if (selecteddicetype == DiceType.Locked)
        {
            // A locked die gets this text. SetUpParagraphText gives the same die a separate
            // pay-to-unlock status line.
            DescriptionString = AllGameText.Dice_DescriptionLOCKED;
          
        }

        else if (selecteddicetype == DiceType.MultiHealth)
        {
            // From here on, the Multi types take their text from TransitionalText instead of
            // AllGameText.
            DescriptionString = TransitionalText.Dice_Description_MultiHealth;
        }
        else if (selecteddicetype == DiceType.MultiHealthResult3_6)
        {
            DescriptionString = TransitionalText.Dice_Description_MultiHealthResult3_6;

        }
        else if (selecteddicetype == DiceType.MultiHealthResult4_6)
        {
            DescriptionString = TransitionalText.Dice_Description_MultiHealthResult4_6;

        }      
        else if (selecteddicetype == DiceType.MultiHealthTimes_2)
        {
            DescriptionString = TransitionalText.Dice_Description_MultiHealthTimes_2;
        }
        else if (selecteddicetype == DiceType.MultiHealthTimes_3)
        {

            DescriptionString = TransitionalText.Dice_Description_MultiHealthTimes_3;
        }
        else if (selecteddicetype == DiceType.MultiHealthTimes_4)
        {

            DescriptionString = TransitionalText.Dice_Description_MultiHealthTimes_4;
        }
        else if (selecteddicetype == DiceType.MultiHealthTimes_5)
        {

            DescriptionString = TransitionalText.Dice_Description_MultiHealthTimes_5;
        }
        else if (selecteddicetype == DiceType.MultiHealthTimes_6)
        {

            DescriptionString = TransitionalText.Dice_Description_MultiHealthTimes_6;
        }
        else if (selecteddicetype == DiceType.MultiAttack)
        {

            // Multi attack and each element repeat a nine-step pattern: plain, greater than 1 to
            // 3, and times 2 to 6.
            DescriptionString = TransitionalText.DiceDescription_MultiAttack;
        }
        else if (selecteddicetype == DiceType.MultiAttackGreaterThan1)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiAttackGreaterThan1;

        }
        else if (selecteddicetype == DiceType.MultiAttackGreaterThan2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiAttackGreaterThan2;
        }
        else if (selecteddicetype == DiceType.MultiAttackGreaterThan3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiAttackGreaterThan3;
        }
        else if (selecteddicetype == DiceType.MultiAttackTimes2)
        {
            DescriptionString = TransitionalText.DiceDescription_MultiAttackTimes_2;
        }
        else if (selecteddicetype == DiceType.MultiAttackTimes3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiAttackTimes_3;
        }
        else if (selecteddicetype == DiceType.MultiAttackTimes4)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiAttackTimes_4;
        }
        else if (selecteddicetype == DiceType.MultiAttackTimes5)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiAttackTimes_5;
        }
        else if (selecteddicetype == DiceType.MultiAttackTimes6)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiAttackTimes_6;
        }
        else if (selecteddicetype == DiceType.MultiFire_Attack)
        {
            DescriptionString = TransitionalText.DiceDescription_MultiFireAttack;
        }
        else if (selecteddicetype == DiceType.MultiFire_AttackGreaterThan1)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackGreaterThan1;

        }
        else if (selecteddicetype == DiceType.MultiFire_AttackGreaterThan2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackGreaterThan2;
        }
        else if (selecteddicetype == DiceType.MultiFire_AttackGreaterThan3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackGreaterThan3;
        }
        else if (selecteddicetype == DiceType.MultiFire_AttackTimes2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackTimes_2;
        }
        else if (selecteddicetype == DiceType.MultiFire_AttackTimes3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackTimes_3;
        }
        else if (selecteddicetype == DiceType.MultiFire_AttackTimes4)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackTimes_4;
        }
        else if (selecteddicetype == DiceType.MultiFire_AttackTimes5)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackTimes_5;
        }
        else if (selecteddicetype == DiceType.MultiFire_AttackTimes6)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiFireAttackTimes_6;
        }
        else if (selecteddicetype == DiceType.MultiForest_Attack)
        {
            DescriptionString = TransitionalText.DiceDescription_MultiForestAttack;
        }
        else if (selecteddicetype == DiceType.MultiForest_AttackGreaterThan1)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackGreaterThan1;

        }
        else if (selecteddicetype == DiceType.MultiForest_AttackGreaterThan2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackGreaterThan2;
        }
        else if (selecteddicetype == DiceType.MultiForest_AttackGreaterThan3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackGreaterThan3;
        }
        else if (selecteddicetype == DiceType.MultiForest_AttackTimes2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackTimes_2;
        }
        else if (selecteddicetype == DiceType.MultiForest_AttackTimes3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackTimes_3;
        }
        else if (selecteddicetype == DiceType.MultiForest_AttackTimes4)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackTimes_4;
        }
        else if (selecteddicetype == DiceType.MultiForest_AttackTimes5)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackTimes_5;
        }
        else if (selecteddicetype == DiceType.MultiForest_AttackTimes6)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiForestAttackTimes_6;
        }
        else if (selecteddicetype == DiceType.MultiWater_Attack)
        {
            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttack;
        }
        else if (selecteddicetype == DiceType.MultiWater_AttackGreaterThan1)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackGreaterThan1;

        }
        else if (selecteddicetype == DiceType.MultiWater_AttackGreaterThan2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackGreaterThan2;
        }
        else if (selecteddicetype == DiceType.MultiWater_AttackGreaterThan3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackGreaterThan3;
        }
        else if (selecteddicetype == DiceType.MultiWater_AttackTimes2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackTimes_2;
        }
        else if (selecteddicetype == DiceType.MultiWater_AttackTimes3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackTimes_3;
        }
        else if (selecteddicetype == DiceType.MultiWater_AttackTimes4)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackTimes_4;
        }
        else if (selecteddicetype == DiceType.MultiWater_AttackTimes5)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackTimes_5;
        }
        else if (selecteddicetype == DiceType.MultiWater_AttackTimes6)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiWaterAttackTimes_6;
        }
        else if(selecteddicetype == DiceType.MultiPoison)
        {
            // Multi poison uses the same nine steps, with the Times names written without an
            // underscore.
            DescriptionString = TransitionalText.DiceDescription_MultiPoison;
        }
        else if (selecteddicetype == DiceType.MultiPoisonGreaterThan1)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonGreaterThan1;

        }
        else if (selecteddicetype == DiceType.MultiPoisonGreaterThan2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonGreaterThan2;
        }
        else if (selecteddicetype == DiceType.MultiPoisonGreaterThan3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonGreaterThan3;
        }
        else if (selecteddicetype == DiceType.MultiPoisonTimes2)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonTimes2;
        }
        else if (selecteddicetype == DiceType.MultiPoisonTimes3)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonTimes3;
        }
        else if (selecteddicetype == DiceType.MultiPoisonTimes4)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonTimes4;
        }
        else if (selecteddicetype == DiceType.MultiPoisonTimes5)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonTimes5;
        }
        else if (selecteddicetype == DiceType.MultiPoisonTimes6)
        {

            DescriptionString = TransitionalText.DiceDescription_MultiPoisonTimes6;
        }
        // Always returns a non-null string, because every path starts from the placeholder.
        return DescriptionString;
    }
    /// <summary>
    /// Builds the items mode. The sub menu is lerped off, the customisation HUD is switched off,
    /// the items page is set up for the current hero or pet, and every upgrade button is told to
    /// fade out unless it matches this mode.
    /// </summary>
    private void SetUpScreenForItems(Game1 game1instance, FramedButton[] PerksButtons, UpgradeBtnResult result, UpgradeButton[] upgradebuttons,
                                         SpriteFont GameFont, Player localplayer, bool HeroSelectedForCustomizationRatherThanMonster)
        {
            SetPerksButtonAlphas(PerksButtons);
            game1instance.LerpSubMenuOffScreen(false,false, false,true);
            game1instance.SetCustomizationHUD(false, false, false);

            UpgradeOverLayType = result;
            // Reads SelectedPetMonsterID, which the constructor fixed before SetUpByType ran.
            itemviewerpage.SetUpItemsScreen(localplayer, SelectedPlayerID,HeroSelectedForCustomizationRatherThanMonster, SelectedPetMonsterID);
            UpgradeString = AllGameText.OverlaySetup_SelectItems;
            SetPerksButtonAlphas(PerksButtons); 
            for (int i = 0; i < upgradebuttons.Length; i++)
            {
                // Each button receives the current mode and decides for itself whether to fade.
                upgradebuttons[i].FadeOutAllButThis(UpgradeOverLayType);
            }                            
        }
    /// <summary>
    /// Builds the monster swap view, which the assign-bonded mode also uses. Game1 lays out the
    /// monsters, upgrade buttons 0 and 3 are hidden, and the hero is placed for this mode.
    /// </summary>
    private void SetUpScreenForSwapMonster(Game1 game1instance, FramedButton[] PerksButtons, UpgradeBtnResult result, UpgradeButton[] upgradebuttons)
        {
            game1instance.LerpSubMenuOffScreen(false, false, false, true);
            
            // The returned list length is not needed here. Unlike SwitchToBondingScreen, this view
            // creates no scroll bar.
            float temp1 = game1instance.SetUpMonstersForMenu(2, false, true);

            // Needs at least four upgrade buttons. Only 0 and 3 are touched.
            upgradebuttons[0].SetAlpha(false, 0, 0, 0);
            upgradebuttons[3].SetAlpha(false, 0, 0, 0);
            SetPerksButtonAlphas(PerksButtons);
            game1instance.SetMenuHero_ScaleAndOffset(false, false, result, false, SelectedPlayerID, false);
            // A slot kept from an earlier bonding, which DeactivateMonsterScreen leaves in place
            // when called from the monster screen, is preselected in column 0 with the
            // confirm-switch perks buttons shown. When the slot is -1, nothing is preselected.
            if (game1instance.MonsterSlotThatMonsterWasJustBondedTo != -1)
            {
                game1instance.Monsters[game1instance.MonsterSlotThatMonsterWasJustBondedTo, 0].MonsterSelected = true;
                game1instance.SetNewPerksButtons(ButtonResult.ConfirmSwitchMonster,true);
            }
            
        }
    /// <summary>
    /// Builds the health upgrade for the hero or the current pet. The chosen character's health bar
    /// is switched to its upgrade-screen display, so the draw method shows it with the price from
    /// DrawUpgradeCost.
    /// </summary>
    private void SetUpScreenForHealthUpgrade(FramedButton[] PerksButtons, Game1 game1instance, UpgradeBtnResult result,
                                             Player localplayer, bool HeroSelectedForCustomizationRatherThanMonster, FramedButton[] MonsterSwapButtons
                                             , MonsterCustomizationController[] monstercustomizationControler)
    {
        SetPerksButtonAlphas(PerksButtons);
        game1instance.SetCustomizationHUD(false, false, false);
        game1instance.LerpSubMenuOffScreen(false,false, false,true);
        UpgradeString = AllGameText.OverlaySetup_UpgradeHealth;
        if (HeroSelectedForCustomizationRatherThanMonster)
        {
            game1instance.SetMenuHero_ScaleAndOffset(false, false, result, false, SelectedPlayerID, false);
            localplayer.heroes[SelectedPlayerID].battledata.characterhealthbar.SetMultipliedHealthForUpgradeScree();
        }
        else
        {
            // For a pet, the hero is placed with the SwapExistingMonster layout rather than this
            // mode's own, and monster controller 0 is moved to its health upgrade position.
            game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapExistingMonster, false, SelectedPlayerID, false);
            monstercustomizationControler[0].LerpMonsterToHealthUpgrade();

            // Reads the pet chosen in the constructor, so that index must still be valid here.
            localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.characterhealthbar.SetMultipliedHealthForUpgradeScree();
            // Needs at least two monster swap buttons. Both are lerped off while the pet is shown.
            MonsterSwapButtons[0].LerpOffScreen();
            MonsterSwapButtons[1].LerpOffScreen();
        }
    }
        
	
	/// <summary>
	/// Builds the appearance mode. It sets the help text and title, fades the other upgrade
	/// buttons, and places the hero or pet. The pet uses the same controller move as the health
	/// upgrade.
	/// </summary>
	private void SetUpScreenForCustomizeAppearance(FramedButton[] PerksButtons, Game1 game1instance, UpgradeBtnResult result,
                                                   UpgradeButton[] upgradebuttons,SpriteFont GameFont, bool HeroSelectedForCustomizationRatherThanMonster,
                                                   FramedButton[] MonsterSwapButtons, MonsterCustomizationController[] monstercustomizationControler)
    {
        SetPerksButtonAlphas(PerksButtons);
        game1instance.LerpSubMenuOffScreen(false,false, false,true);
        game1instance.SetCustomizationHUD(false, false, false);

        UpgradeOverLayType = result;
        // Must run before the first update, which advances this paragraph every frame in this
        // mode.
        SetUpParagraphTextForAppearance(GameFont);
        UpgradeString = AllGameText.OverlaySetup_CustomiseAppearance;
        SetPerksButtonAlphas(PerksButtons); 
        for (int i = 0; i < upgradebuttons.Length; i++)
        {
            // Called after UpgradeOverLayType is stored, so each button compares against this
            // mode.
            upgradebuttons[i].FadeOutAllButThis(UpgradeOverLayType);
        }
        if (HeroSelectedForCustomizationRatherThanMonster)
        {
            game1instance.SetMenuHero_ScaleAndOffset(false, false, result, false, SelectedPlayerID, false);
        }
        else
        {
            // The pet layout matches the health upgrade: the hero takes the SwapExistingMonster
            // placement and both swap buttons leave.
            game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapExistingMonster, false, SelectedPlayerID, false);
            monstercustomizationControler[0].LerpMonsterToHealthUpgrade();
            MonsterSwapButtons[0].LerpOffScreen();
            MonsterSwapButtons[1].LerpOffScreen();
        }
    }
        
   
	
	/// <summary>
	/// Builds the dice mode. It writes the text, fades the other buttons, and places the hero or
	/// moves the pet with LerpMonsterToDiceSelect. If the die marked for swap is a locked slot, a
	/// purchase screen opens at once, before any tap.
	/// </summary>
	private void SetUpScreenForDice(FramedButton[] PerksButtons, Game1 game1instance, UpgradeBtnResult result, Player localplayer,
                                    SpriteFont GameFont, UpgradeButton[] upgradebuttons, bool HeroSelectedForCustomizationRatherThanMonster,
                                    Dice[] dice, GameObject[] GameobjectsForTextAlpha, PurchaseScreen purchasescreen,
                                    MonsterCustomizationController[] monstercustomizationControler, ActiveTutorialMode tutorialmode)
    {
        SetPerksButtonAlphas(PerksButtons);
        game1instance.LerpSubMenuOffScreen(false,false, false,true);

        UpgradeOverLayType = result;
        // Needs UpgradeOverLayType and SelectedPlayerID set, and fills selecteddicetype and both
        // text blocks that the update and draw methods read.
        SetUpParagraphText(dice, localplayer, GameFont);
        for (int i = 0; i < upgradebuttons.Length; i++)
        {
            upgradebuttons[i].FadeOutAllButThis(UpgradeOverLayType);
        }
        if (HeroSelectedForCustomizationRatherThanMonster)
        {
            game1instance.SetMenuHero_ScaleAndOffset(false, false, result, false, SelectedPlayerID, false);
        }
        else
        {
            game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapExistingMonster, false, SelectedPlayerID, false);
            monstercustomizationControler[0].LerpMonsterToDiceSelect();
        }
        // Needs at least three entries. Indices 1 and 2 get the same alpha call, and index 0 is
        // left alone.
        GameobjectsForTextAlpha[1].SetAlpha(true, .2f, 0, 0);
        GameobjectsForTextAlpha[2].SetAlpha(true, .2f, 0, 0);

        // dice is indexed up to the active list's length, so it must be at least that long.
        if (HeroSelectedForCustomizationRatherThanMonster)
        {
            for (int i = 0; i < localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList.Length; i++)
            {
                if (dice[i].DiceSelectedForSwap)
                {// this one is being changed

                    if (dice[i].dicetype == DiceType.Locked)
                    {// someone wants to add another dice to the active dice list
                        // Counts the hero's active slots that are not Locked to pick the next slot
                        // price. For example, an active list of Grey, Health, Locked, Locked gives
                        // 2, so DiceSlotsCost[2] is offered.
                        int ActiveDiceAmount = 0;
                        for (int tempoc = 0; tempoc < localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList.Length; tempoc++)
                        {
                            if (localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList[tempoc] != DiceType.Locked)
                            {
                                ActiveDiceAmount++;
                            }
                        }
                        purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceSlotsCost[ActiveDiceAmount], PurchaseUpgradeType.DiceSlot, localplayer);
                        if (tutorialmode == ActiveTutorialMode.Menu_SelectDice)
                        {
                            // This check uses the tutorialmode argument, not the static
                            // Game1.tutorialmode that the update reads. During Menu_SelectDice,
                            // the first purchase button is disabled.
                            purchasescreen.purchasbuttons[0].SetDisabled();
                        }
                    }
                }
            }
        }
        else
        {
            // The loop walks the pet's active list, but the locked-slot count below still reads
            // the hero's ActiveDiceList.
            for (int i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.ActiveDiceList.Length; i++)
            {
                if (dice[i].DiceSelectedForSwap)
                {// this one is being changed

                    if (dice[i].dicetype == DiceType.Locked)
                    {// someone wants to add another dice to the active dice list
                        int ActiveDiceAmount = 0;
                        for (int tempoc = 0; tempoc < localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList.Length; tempoc++)
                        {
                            if (localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList[tempoc] != DiceType.Locked)
                            {
                                ActiveDiceAmount++;
                            }
                        }
                        // The pet's slot price comes from the hero's DiceCosts at the hero's
                        // non-locked count, under the MonsterDiceSlot purchase type. The tutorial
                        // disable is not applied on this branch.
                        purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceCosts[ActiveDiceAmount], PurchaseUpgradeType.MonsterDiceSlot, localplayer);
                    }
                }
            }
        }
    }
}
}
