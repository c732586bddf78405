/*
 * Builds the text panel for one selected upgrade-tree entry and applies that entry's purchase. The
 * constructor gets the entry's effect text from GetDescription. If the entry's status says it
 * cannot be bought yet, that text is replaced by a trophy-dice or purchase-order message, and the
 * result goes into a TutorialBox. The update and draw methods then only forward to that box.
 * BuyUprade records a purchase by raising a static ladder progress value on Player (or by applying
 * a monster slot) and logging a metric; it never touches coins, which the caller deducts. Status
 * is read only once, at construction, so a panel built before a purchase keeps its earlier text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_UpgradeTree
{
    class UpgradeInfoDescription
    {
        /// <summary>
        /// Holds the final display text chosen in the constructor; every update and draw call goes
        /// through it.
        /// </summary>
        TutorialBox tutbox;
        /// <summary>
        /// Supplies the class, upgrade type, index and status that drive both the text and the
        /// purchase; BuyUprade reads the same object the constructor did.
        /// </summary>
        UpgradeTreeEntry treeentry;

        public UpgradeInfoDescription(UpgradeTreeEntry _treeentry, SpriteFont GameFont)
        {
            // Must be assigned before GetDescription runs, because that method reads the class and
            // upgrade type from this field.
            treeentry = _treeentry;
            // Starts from the effect text; the status checks below may overwrite it so a locked
            // entry explains its lock instead of its effect.
            string displayDescription = GetDescription();

            // Tested before the purchase-order case, so an entry lacking dice shows the dice
            // requirement even when earlier tiers are also unbought, which matches the order of
            // checks in UpgradeTreeEntry.GetState.
            if (_treeentry.status == UpgradeTree_EntryState.Locked_NotEnoughTrophyDice)
            {
                // Required dice grow linearly with tier: with a per-tier cost of 5, index 3 needs
                // 15 and index 0 needs 0.
                int CostInTrophyDice = GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir*_treeentry.EntryIndex;
                // Index 0 yields 0, but GetState also demands more than zero dice, so the shown
                // requirement is raised to 1 to agree with it.
                if (CostInTrophyDice == 0)
                {
                    CostInTrophyDice = 1;
                }

                // The number sits between two separate text pieces, so the wording can surround it
                // on both sides.
                displayDescription = AllGameText.MoreTrophyDiceRequired + CostInTrophyDice + AllGameText.MoreTrophyDiceRequired2;
            }
            else if (_treeentry.status == UpgradeTree_EntryState.Locked_PreviousMustBePurchasedFirst)
            {
                // Reached when the dice suffice but the entry is more than one step past its
                // ladder's progress.
                displayDescription = AllGameText.PurchasePrevious;
            }
            // Locked, Unlockd and Unlocked_NotEnoughTrophyDice entries keep the effect text from
            // GetDescription.
            tutbox = new TutorialBox();
            // Only the text and font vary per entry; every other argument is the same constant for
            // all description boxes.
            tutbox.SetUpTutorial(displayDescription, GameFont, ActiveTutorialMode.None, true, new Vector2(700, 200), "XXXXXXXXXXXXXXXXXXX", 3, false);
        }

        /// <summary>
        /// Progress values count bought entries per ladder, so writing EntryIndex + 1 marks this
        /// entry bought and makes the next index the one GetState reports as Locked (buyable). The
        /// price is only passed on to the metric here.
        /// </summary>
        public void BuyUprade(Player localplayer, int Cost)
        {
            // A class with no case here, such as Defence, changes no progress and logs no metric.
            switch (treeentry.UpgradeClass)
            {
                case PVP_UpgradeTree_Class.Attack:
                    // Assigned rather than incremented: buying index 2 sets the ladder to 3
                    // whatever it held before. The byte cast wraps, so an index of 255 would store
                    // 0.
                    Player.Progress_PVP_Tree_Ladder0 = (byte)(treeentry.EntryIndex + 1);
                    // Logged after progress is set, using the cost computed by the caller.
                    PrilaTro.Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PVPUpgradeTree_T1_BetterRolls, Cost, localplayer);
                    break;
                case PVP_UpgradeTree_Class.Investment:
                    // Same rule as the attack ladder, applied to the second progress value.
                    Player.Progress_PVP_Tree_Ladder1 = (byte)(treeentry.EntryIndex + 1);
                    PrilaTro.Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PVPUpgradeTree_T2_Discounts, Cost, localplayer);
                    break;
                // Monster-slot purchases set no ladder value here; the validator applies the slot,
                // and UpgradeTreeEntry later calls the same validator without applying to decide
                // whether the entry counts as unlocked.
                case PVP_UpgradeTree_Class.MonsterSlot:
                    //UNLOCK SOMETHING IN THE LIST OF ELEMENT
                    UpgradeTreeVallidator_MonsterSlots.CheckMonsterSlot_OrApply(treeentry.EntryIndex, localplayer, true);
                    PrilaTro.Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PVPUpgradeTree_T3_MonsterSlots, Cost, localplayer);
                    break;
            }
        }

        public void updateInfoDescription(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            // Tap handling runs before the timed update in each frame.
            tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawinfoDescription(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Vector2 HorizontalOffset)
        {
            // All drawing is delegated to the tutorial box, which keeps the position it was set up
            // with.
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
        }

        /// <summary>
        /// Maps the entry's class and upgrade type to effect text with a nested switch: the outer
        /// switch picks the class, the inner one the type. An unmatched case falls through to the
        /// empty default. That covers a class with no case (such as Defence), a type listed only
        /// under another class, or an unlisted type. The constructor then shows empty text unless a
        /// lock message replaces it.
        /// </summary>
        string GetDescription()
        {
            // This empty default is what the caller receives for any combination not matched
            // below; no case throws.
            string tmpeff = string.Empty;
            switch (treeentry.UpgradeClass)
            {
                case PVP_UpgradeTree_Class.Attack:
                    // Only types listed under the attack class are matched; an investment or
                    // monster-slot type on an attack entry yields empty text.
                    switch (treeentry.upgradetype)
                    {
                        case PVP_UpgradeType.Attack_20PercentLessRollAOneOnFirstDiceForAllHeroes:
                            tmpeff = AllGameText.Attack_20PercentLessRollAOneOnFirstDiceForAllHeroes;
                            break;
                        case PVP_UpgradeType.Attack_Adventurer_2percentLessChanceOfRollingAOne:
                            tmpeff = AllGameText.Attack_Adventurer_2percentLessChanceOfRollingAOne;
                            break;
                        case PVP_UpgradeType.Attack_Adventurer_PermanentlyIncreaseXPBonusOfPetMonsters2Percent:
                            tmpeff = AllGameText.Attack_Adventurer_PermanentlyIncreaseXPBonusOfPetMonsters2Percent;
                            break;
                        case PVP_UpgradeType.Attack_AllPetMonsters_40percentChanceOfNotRollingAOneOnFirstDice:
                            tmpeff = AllGameText.Attack_AllPetMonsters_20percentChanceOfNotRollingAOneOnFirstDice;
                            break;
                        case PVP_UpgradeType.Attack_Hunter_20PercentLesschanceOfRollingAOneOnFirstDiceForPetMonsters:
                            tmpeff = AllGameText.Attack_Hunter_40PercentLesschanceOfRollingAOneOnFirstDiceForPetMonsters;
                            break;
                        case PVP_UpgradeType.Attack_Hunter_ElementalMonsters_increasedXP_3percent:
                            tmpeff = AllGameText.Attack_Hunter_ElementalMonsters_increasedXP_3percent;
                            break;
                        case PVP_UpgradeType.Attack_Ninja_50percentlesschanceofrollingaonewithfirstdiceforNinja:
                            tmpeff = AllGameText.Attack_Ninja_50percentlesschanceofrollingaonewithfirstdiceforNinja;
                            break;
                        case PVP_UpgradeType.Attack_Ninja_NinjaGains_4PercentExtraXPInPVP:
                            tmpeff = AllGameText.Attack_Ninja_NinjaGains_4PercentExtraXPInPVP;
                            break;
                        case PVP_UpgradeType.Attack_Wizard_ElementalMonstersHPBonus_5percentFromoverroll:
                            tmpeff = AllGameText.Attack_Wizard_ElementalMonstersHPBonus_5PercentFromOverroll;
                            break;
                        case PVP_UpgradeType.Attack_Wizard_HPBonusFromOverroll_IncreasedBy3percent:
                            tmpeff = AllGameText.Attack_Wizard_HPBonusFromOverroll_IncreasedBy3percent;
                            break;
                        case PVP_UpgradeType.Attack_Adventurer_ElementalMonsters5percentLMoreHealthFromOverroll:
                            tmpeff = AllGameText.Attack_Adventurer_ElementalMonsters5percentLMoreHealthFromOverroll;
                            break;
                        case PVP_UpgradeType.Attack_Wizard_PermanentlyIncreaseXPBonusOfPetMonsters3Percent:
                            tmpeff = AllGameText.Attack_Wizard_PermanentlyIncreaseXPBonusOfPetMonsters3Percent;
                            break;
                        case PVP_UpgradeType.Attack_HunterGains_4PercentExtraXPInPVP:
                            tmpeff = AllGameText.Attack_HunterGains_4PercentExtraXPInPVP;
                            break;
                        case PVP_UpgradeType.Attack_Ninja_gain5percentmorehalthfromoverroll:
                            tmpeff = AllGameText.Attack_Ninja_gain5percentmorehalthfromoverroll;
                            break;
                        case PVP_UpgradeType.Attack_AllPetMonsters_70percentChanceOfNotRollingAOneOnFirstDice:
                            tmpeff = AllGameText.Attack_AllPetMonsters_70percentChanceOfNotRollingAOneOnFirstDice;
                            break;
                        case PVP_UpgradeType.Attack_Adventurer_3PercentExtraXPInPVP:
                            tmpeff = AllGameText.Attack_Adventurer_3PercentExtraXPInPVP;
                            break;
                        case PVP_UpgradeType.Attack_Wizard_40percentlesschanceofrollingaonewithfirstdice:
                            tmpeff = AllGameText.Attack_Wizard_40percentlesschanceofrollingaonewithfirstdice;
                            break;
                        case PVP_UpgradeType.Attack_Hunter_HPBonusFromOverroll_IncreasedBy3percent:
                            tmpeff = AllGameText.Attack_Hunter_HPBonusFromOverroll_IncreasedBy3percent;
                            break;
                        case PVP_UpgradeType.Attack_Ninja_2percentLessChanceOfRollingAOne:
                            tmpeff = AllGameText.Attack_Ninja_2percentLessChanceOfRollingAOne;
                            break;
                        case PVP_UpgradeType.Attack_AllPetMonsters_Gains_3PercentExtraXP:
                            tmpeff = AllGameText.Attack_AllPetMonsters_Gains_3PercentExtraXP;
                            break;
                    }
                    // Leaves the outer case, so the investment and monster-slot switches are never
                    // consulted for attack entries.
                    break;
                case PVP_UpgradeTree_Class.Investment:
                    // Investment entries resolve the same way, through their own list of types.
                    switch (treeentry.upgradetype)
                    {
                        case PVP_UpgradeType.Investment_2percentgreaterchanceofdicesharddrop:
                            tmpeff = AllGameText.Investment_2percentgreaterchanceofdicesharddrop;
                            break;
                        case PVP_UpgradeType.Investment_XPFocus5percentCostReduction:
                            tmpeff = AllGameText.Investment_XPFocus5percentCostReduction;
                            break;
                        case PVP_UpgradeType.Investment_Adventurer10PercentMoreCoinsOnKillingMonsters:
                            tmpeff = AllGameText.Investment_Adventurer10PercentMoreCoinsOnKillingMonsters;
                            break;
                        case PVP_UpgradeType.Investment_Wizard10PercentMoreCoinsFromTreasureChests:
                            tmpeff = AllGameText.Investment_Wizard10PercentMoreCoinsFromTreasureChests;
                            break;
                        case PVP_UpgradeType.Investment_Hunter_XPShield_5percentcostreduction:
                            tmpeff = AllGameText.Investment_Hunter_XPShield_5percentcostreduction;
                            break;
                        case PVP_UpgradeType.Investment_Ninja_2percentreductioninxpmultipliers:
                            tmpeff = AllGameText.Investment_Ninja_2percentreductioninxpmultipliers;
                            break;
                        case PVP_UpgradeType.Investment_4percentgreaterchanceofdicesharddrop:
                            tmpeff = AllGameText.Investment_4percentgreaterchanceofdicesharddrop;
                            break;
                        case PVP_UpgradeType.Investment_Wizard_10percentmorecoins_onkillingmonster:
                            tmpeff = AllGameText.Investment_Wizard_10percentmorecoins_onkillingmonster;
                            break;
                        case PVP_UpgradeType.Investment_Hunter_15percentcostreductionforXPFocus:
                            tmpeff = AllGameText.Investment_Hunter_15percentcostreductionforXPFocus;
                            break;
                        case PVP_UpgradeType.Investment_Adventurer_10percentcostreductionformonstercatcherrental:
                            tmpeff = AllGameText.Investment_Adventurer_10percentcostreductionformonstercatcherrental;
                            break;
                        case PVP_UpgradeType.Investment_ninja_15percentmorecoinsonkillingamonster:
                            tmpeff = AllGameText.Investment_ninja_15percentmorecoinsonkillingamonster;
                            break;
                        case PVP_UpgradeType.Investment_10percentgreaterchanceofuncutdicedrop:
                            tmpeff = AllGameText.Investment_10percentgreaterchanceofuncutdicedrop;
                            break;
                        case PVP_UpgradeType.Investment_adventurer_20percentreductionincostofXPshield:
                            tmpeff = AllGameText.Investment_adventurer_20percentreductionincostofXPshield;
                            break;
                        case PVP_UpgradeType.Investment_hunter_15percentreductionincostofmonstercatcher:
                            tmpeff = AllGameText.Investment_hunter_15percentreductionincostofmonstercatcher;
                            break;
                        case PVP_UpgradeType.Investment_8percentgreaterchanceofdicesharddrop:
                            tmpeff = AllGameText.Investment_8percentgreaterchanceofdicesharddrop;
                            break;
                        case PVP_UpgradeType.Investment_Wizard_10percentreductionincostofmonstercatcher:
                            tmpeff = AllGameText.Investment_Wizard_10percentreductionincostofmonstercatcher;
                            break;
                        case PVP_UpgradeType.Investment_Ninja_10PercentMoreCoinsFromTreasureChests:
                            tmpeff = AllGameText.Investment_Ninja_10PercentMoreCoinsFromTreasureChests;
                            break;
                        case PVP_UpgradeType.Investment_4percentreductioninxpmultipliers:
                            tmpeff = AllGameText.Investment_4percentreductioninxpmultipliers;
                            break;
                        case PVP_UpgradeType.Investment_10percentgreaterchanceofdicesharddrop:
                            tmpeff = AllGameText.Investment_10percentgreaterchanceofdicesharddrop;
                            break;
                        case PVP_UpgradeType.Investment_20percentgreaterchanceofuncutdicedrop:
                            tmpeff = AllGameText.Investment_20percentgreaterchanceofuncutdicedrop;
                            break;
                    }
                    break;
                case PVP_UpgradeTree_Class.MonsterSlot:
                    // The text here depends only on the type, not on EntryIndex; the index matters
                    // for monster slots only when purchasing, through the slot validator.
                    switch (treeentry.upgradetype)
                    {
                        case PVP_UpgradeType.MonsterSlot_Adventurer_Slot1:
                            tmpeff = AllGameText.MonsterSlot_Adventurer_Slot1;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Adventurer_Slot2:
                            tmpeff = AllGameText.MonsterSlot_Adventurer_Slot2;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Hunter_Slot1_Wizard_Slot1:
                            tmpeff = AllGameText.MonsterSlot_Hunter_Slot1_Wizard_Slot1;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Adventurer_Slot3:
                            tmpeff = AllGameText.MonsterSlot_Adventurer_Slot3;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Wizard_Slot2:
                            tmpeff = AllGameText.MonsterSlot_Wizard_Slot2;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Hunter_Slot2:
                            tmpeff = AllGameText.MonsterSlot_Hunter_Slot2;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Ninja_Slot1_Ninja_Slot2:
                            tmpeff = AllGameText.MonsterSlot_Ninja_Slot1_Ninja_Slot2;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Wizard_Slot3:
                            tmpeff = AllGameText.MonsterSlot_Wizard_Slot3;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Hunter_Slot3:
                            tmpeff = AllGameText.MonsterSlot_Hunter_Slot3;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Adventurer_Slot4:
                            tmpeff = AllGameText.MonsterSlot_Adventurer_Slot4;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Ninja_Slot3:
                            tmpeff = AllGameText.MonsterSlot_Ninja_Slot3;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Ninja_Slot4:
                            tmpeff = AllGameText.MonsterSlot_Ninja_Slot4;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Hunter_Slot4_Wizard_Slot4:
                            tmpeff = AllGameText.MonsterSlot_Hunter_Slot4_Wizard_Slot4;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Hunter_Slot5_Wizard_Slot5_Ninja_Slot5_Adventurer_Slot5:
                            tmpeff = AllGameText.MonsterSlot_Hunter_Slot5_Wizard_Slot5_Ninja_Slot5_Adventurer_Slot5;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Adventuer_Slot6_Hunter_Slot6:
                            tmpeff = AllGameText.MonsterSlot_Adventuer_Slot6_Hunter_Slot6;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Wizard_Slot6:
                            tmpeff = AllGameText.MonsterSlot_Wizard_Slot6;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Hunter_Slot7_Ninja_Slot6:
                            tmpeff = AllGameText.MonsterSlot_Hunter_Slot7_Ninja_Slot6;
                            break;
                        case PVP_UpgradeType.MonsterSlot_AdventurerSlot7:
                            tmpeff = AllGameText.MonsterSlot_AdventurerSlot7;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Wizard_Slot7_Ninja_Slot7:
                            tmpeff = AllGameText.MonsterSlot_Wizard_Slot7_Ninja_Slot7;
                            break;
                        case PVP_UpgradeType.MonsterSlot_Hunter_Slot8_Wizard_Slot8_Ninja_Slot8_AdventurerSlot8:
                            tmpeff = AllGameText.MonsterSlot_Hunter_Slot8_Wizard_Slot8_Ninja_Slot8_AdventurerSlot8;
                            break;
                    }
                    break;
            }
            // Returned unchanged to the constructor, which may still replace it with a lock
            // message.
            return tmpeff;
        }



    }
}
