/*
 * Runs the battle side of the game loop: it draws the dice HUD with its totals, fills the shared
 * monsters array for a room, updates monsters each frame, works out who attacks whom and starts
 * the attack animations, turns a killed monster's overkill into coins and loot, and handles
 * monster capture and Phoenix revival. Most methods share the monsters array, the selected hero
 * localplayer.heroes[SelectedLocalPlayerID] and the CurrentAttackValue and
 * CurrentPoisonAttackValue fields. SetUpAttackInfo reads the monster selection that UpdateMonsters
 * maintains and clears it through DeselectMonsters once the attacks have started.
 * UpdatePlayerAttack is then polled until AttackController reports that no attack is still
 * running.
 */
using System;
using static PrilaTro.CharacterSelect;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PrilaTro.attack;
using PrilaTro.PVP_UpgradeTree;
using MusicManagement = PrilaTro;
using StringsAndLocalisation = PrilaTro;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws every die, then, once the reroll slide has settled, draws up to four columns of
        /// numbers. Dice-only totals sit at x 460, item totals at 630 with an Items header at 540,
        /// and the split column at 674 and 693. Rows are placed relative to the last die's
        /// position: headers at Y-60, attack at Y-30, poison at Y, and health at Y or Y+30.
        /// </summary>
        public void DrawDice()
        {
            // Holds the location returned by the last die drawn, so all the text columns line up
            // with that die. If Gamedice is empty it stays at zero and the text is drawn relative
            // to the origin.
            Vector2 diceLocation = Vector2.Zero;
            float YOffset = 60f;

            //AttackPoints
            for (int i = 0; i < Gamedice.Length; i++)
            {
                // Each die draws itself and returns a location, and each iteration overwrites the
                // previous value.
                diceLocation = Gamedice[i].DrawDice(pointspritebatch, SpriteSheet, GameFont, DiceHudOffset + EnemyTurnOffSet, 1f, false, false, this, YOffset);
            }

            // The totals are drawn only when ReRollOffset has reached its target, so no numbers
            // appear while the dice are still sliding into place.
            if (Dice.ReRollOffset == Dice.TargetReRollOffset)
            {
                float XOffSet = 460f;
                TextFunctions.DrawJustifiedText(StringsAndLocalisation.AllGameText.GameLoopFunctions_Total, 2f
                , new Vector2(XOffSet, diceLocation.Y - YOffset) + EnemyTurnOffSet, Color.White, 1f, GameFont, pointspritebatch);

                bool drawPoison = true;
                bool drawHealth = true;
                drawPoison = false;
                drawHealth = false;
                // On the player's turn the poison and health rows follow the selected hero's dice
                // flags. On an enemy turn the flags are ORed across every monster that is
                // attacking, so one attacker carrying a poison die is enough to show the poison
                // row.
                if (PlayerTakingTurn)
                {

                    if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.HasPosionDice)
                    {
                        drawPoison = true;
                    }
                    if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.HasHealthDice)
                    {
                        drawHealth = true;
                    }

                }
                else
                {
                    //Look at all monsters which are attacking
                    if (this.monsters != null)
                    {
                        // A null monsters array leaves both rows hidden. Monsters that are not
                        // attacking do not count.
                        for (int i = 0; i < this.monsters.Length; i++)
                        {
                            if (this.monsters[i].Attacking)
                            {
                                if (this.monsters[i].battledata.HasPosionDice)
                                {
                                    drawPoison = true;
                                }
                                if (this.monsters[i].battledata.HasHealthDice)
                                {
                                    drawHealth = true;
                                }
                            }
                        }
                    }

                }


                // The dice-only attack total is always drawn, in white, one row below the Total
                // header.
                TextFunctions.DrawJustifiedText("" + CurrentRollingAttackDiceValue_JustDice, 2f
                , new Vector2(XOffSet, diceLocation.Y - 30) + EnemyTurnOffSet, Color.White, 1f, GameFont, pointspritebatch);

                if (drawPoison)
                {
                    TextFunctions.DrawJustifiedText("" + CurrentRollingPoisonDiceValue_JustDice, 2f
                    , new Vector2(XOffSet, diceLocation.Y) + EnemyTurnOffSet, Color.MediumPurple, 1f, GameFont, pointspritebatch);
                }
                // The health row moves up into the poison slot when there is no poison row, so the
                // rows stay packed. With health alone it is drawn at Y, and with both it is drawn
                // at Y+30.
                if (drawHealth)
                {
                    if (!drawPoison)
                    {
                        TextFunctions.DrawJustifiedText("" + CurrentRollingHealthBonusValue_JustDice, 2f
                        , new Vector2(XOffSet, diceLocation.Y) + EnemyTurnOffSet, Color.Green, 1f, GameFont, pointspritebatch);
                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText("" + CurrentRollingHealthBonusValue_JustDice, 2f
                        , new Vector2(XOffSet, diceLocation.Y + 30) + EnemyTurnOffSet, Color.Green, 1f, GameFont, pointspritebatch);

                    }
                }

                // The items column repeats the same row layout, but each value is the dice part
                // plus the item part.
                if (DrawItemsForPlayer)
                {
                    XOffSet = 540f;
                    TextFunctions.DrawJustifiedText(StringsAndLocalisation.AllGameText.GameLoopFunctions_Items, 2f
                    , new Vector2(XOffSet, diceLocation.Y - YOffset) + EnemyTurnOffSet, Color.White, 1f, GameFont, pointspritebatch);

                    XOffSet = 630f;
                    TextFunctions.DrawJustifiedText(StringsAndLocalisation.AllGameText.GameLoopFunctions_Total, 2f
                    , new Vector2(XOffSet, diceLocation.Y - YOffset) + EnemyTurnOffSet, Color.White, 1f, GameFont, pointspritebatch);

                    // The item-adjusted attack figure appears only while the damage-percent
                    // overlay is showing or when exactly one monster is left alive. Otherwise that
                    // row of the column stays blank.
                    if (CharacterDamagePercentOverlay.DisplayingPercentage || this.CurrentNumberOfMonstersAlive == 1)
                    {
                        TextFunctions.DrawJustifiedText("" + ItemEffectsCalculator.ConvertAttackPointsToValueWithItems
                        (CurrentAttackValue), 2f
                        , new Vector2(XOffSet, diceLocation.Y - 30) + EnemyTurnOffSet, Color.White, 1f, GameFont, pointspritebatch);
                    }

                    if (drawPoison)
                    {
                        // The poison total adds the item-derived amount to the dice-only amount.
                        // For example, 2 from items and 3 from dice draws 5.
                        TextFunctions.DrawJustifiedText("" + (CurrentRollingPoisonValue_WithItems + CurrentRollingPoisonDiceValue_JustDice), 2f
                        , new Vector2(XOffSet, diceLocation.Y) + EnemyTurnOffSet, Color.MediumPurple, 1f, GameFont, pointspritebatch);
                    }
                    if (drawHealth)
                    {
                        if (!drawPoison)
                        {
                            TextFunctions.DrawJustifiedText("" + (CurrentRollingHealthValue_WithItems + CurrentRollingHealthBonusValue_JustDice), 2f
                            , new Vector2(XOffSet, diceLocation.Y) + EnemyTurnOffSet, Color.Green, 1f, GameFont, pointspritebatch);
                        }
                        else
                        {
                            TextFunctions.DrawJustifiedText("" + (CurrentRollingHealthValue_WithItems + CurrentRollingHealthBonusValue_JustDice), 2f
                            , new Vector2(XOffSet, diceLocation.Y + 30) + EnemyTurnOffSet, Color.Green, 1f, GameFont, pointspritebatch);

                        }
                    }



                }

                // The split column writes a fixed 1 on each of the attack, poison and health rows,
                // in the colours those rows use, under a Split header.
                if (DrawSplitForPlayer)
                {
                    XOffSet = 693f;
                    TextFunctions.DrawJustifiedText(StringsAndLocalisation.AllGameText.GameLoopFunctions_Split, 2f
                    , new Vector2(XOffSet, diceLocation.Y - YOffset) + EnemyTurnOffSet, Color.White, 1f, GameFont, pointspritebatch);

                    XOffSet = 674f;
                    TextFunctions.DrawJustifiedText("" + 1, 2f
                    , new Vector2(XOffSet, diceLocation.Y - 30) + EnemyTurnOffSet, Color.White, 1f, GameFont, pointspritebatch);
                    TextFunctions.DrawJustifiedText("" + 1, 2f
                    , new Vector2(XOffSet, diceLocation.Y) + EnemyTurnOffSet, Color.MediumPurple, 1f, GameFont, pointspritebatch);
                    TextFunctions.DrawJustifiedText("" + 1, 2f
                    , new Vector2(XOffSet, diceLocation.Y + 30) + EnemyTurnOffSet, Color.Green, 1f, GameFont, pointspritebatch);


                }
            }
        }


        /// <summary>
        /// Picks how the monsters array gets filled for a new room. The tutorial rooms, PVP and
        /// boss rooms take precedence, and otherwise a random count of ordinary monsters is
        /// spawned. The SoldeTix branch leaves the array untouched.
        /// </summary>
        public void SetUpMonsters() //Spawn new set of enemies to battle
        {
            // The tutorial fight applies to room 1 of level 1 before any level in the first area
            // is completed, and to rooms 1 and 2 of level 2 when exactly one level there is
            // completed.
            if ((CurrentRoom == 1 && ActiveLevel == 1 && Player.CompletedLevelsPerArea[0] == 0) || (CurrentRoom == 1 && ActiveLevel == 2 && Player.CompletedLevelsPerArea[0] == 1) || (CurrentRoom == 2 && ActiveLevel == 2 && Player.CompletedLevelsPerArea[0] == 1))
            {
                setUpMonstersForTutorial();
            }
            else if (PVP_Active)
            {
                // Passed by ref, so the PVP manager replaces the monsters array with the
                // opponent's objects.
                PVP_GameManager.SetUpOpponentSmartObjectsForPVP(ref monsters);
            }
            else if (SoldeTixActive)
            {

            }
            else
            {
                // The last room of a level, or any room while the Risky Tower is active, is a boss
                // fight.
                if (CurrentRoom == MaximumRoomsOnThisLevel || RiskyTowerActive)
                {
                    SetUpBossMonster();

                    // When hyper monsters are enabled, the boss is then scaled against the
                    // selected hero.
                    if (!Feature_HypperMonstersDisabled)
                        LevelMatched_MonsterAdjuster.ModifyBoss(monsters, localplayer.heroes[SelectedLocalPlayerID]);

                }
                else
                {
                    // With SkipResetOfDungeon set, the previous monsters array and its alive count
                    // are kept as they are.
                    if (Dungeon.SkipResetOfDungeon)
                    {
                        //Dont do anything
                    }
                    else
                    {
                        // Makes sure the range handed to Rnd.Next has a maximum at least as large
                        // as the minimum. For example, Min 3 and Max 2 becomes Min 3 and Max 4.
                        if (MaxMOnstersPerRoom < MinMonstersPerRoom)
                        {
                            //Issue
                            MaxMOnstersPerRoom = MinMonstersPerRoom + 1;
                            System.Console.WriteLine("Min was maore than Mx - daily dungeon string bug");
                        }

                        NumberOfMonsters = Rnd.Next(this.MinMonstersPerRoom, this.MaxMOnstersPerRoom);

                        // When hyper monsters are enabled, the adjuster's count for the hero
                        // replaces the random count, still within the same minimum and maximum
                        // passed in.
                        if (!Feature_HypperMonstersDisabled)
                            NumberOfMonsters =
                                LevelMatched_MonsterAdjuster.GetEnemyCountModifier(
                                    localplayer.heroes[SelectedLocalPlayerID], MinMonstersPerRoom, MaxMOnstersPerRoom);

                        int NumberOfMonstersOverRide = -1;
                        if (NumberOfMonstersOverRide > -1)
                        {
                            monsters = new SmartObject[NumberOfMonstersOverRide];
                        }
                        else
                        {
                            // The array length is the final monster count, and
                            // CurrentNumberOfMonstersAlive starts at that same number.
                            monsters = new SmartObject[this.NumberOfMonsters];
                        }

                        CurrentNumberOfMonstersAlive = NumberOfMonsters;

                        for (int i = 0; i < monsters.Length; i++)
                        {
                            // Each monster receives its slot index and the hero's current XP
                            // level, and all of them share the game's Rnd.
                            monsters[i] = new Monster(Rnd, 0, i, false,
                                localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel);

                            if (!Feature_HypperMonstersDisabled)
                                LevelMatched_MonsterAdjuster.SetAIHyperMonsterForLevel(monsters[i],
                                    localplayer.heroes[SelectedLocalPlayerID]);
                        }

                        // Adds to the round's running total of enemies encountered, which is not
                        // reset here.
                        NewEnemiesEncounteredThisRound += monsters.Length;
                    }
                }
            }
            // Cleared on every path, including PVP and the soldetix, so setup runs once per
            // request.
            GameLoop_SetUpNewMonsters = false;
        }

        /// <summary>
        /// Replaces the monsters array with a single boss built for ActiveLevel. The zoom value
        /// returned by SetBossData becomes the dungeon's default zoom. When SkipResetOfDungeon is
        /// set the existing array is kept, and the encountered count and alive count are left
        /// unchanged.
        /// </summary>
        public void SetUpBossMonster()
        {
            //use for boss
            if (!Dungeon.SkipResetOfDungeon)
            {
                monsters = new Monster[1];
                monsters[0] = new Monster(Rnd, -1, ActiveLevel, false, 0);
                Dungeon.DefaultDungeonZoom = (monsters[0] as Monster).SetBossData(ActiveLevel, Rnd, this);
                this.NewEnemiesEncounteredThisRound += monsters.Length;
                CurrentNumberOfMonstersAlive = 1;
            }
        }

        /// <summary>
        /// Updates every monster each frame except in a treasure room. When UpdateOpponents returns
        /// true for a monster, the item calculator is pointed at that monster's element and the
        /// percentage overlay reacts.
        /// </summary>
        public void UpdateMonsters() //Update enemies in battle
        {
            if (!TreasureRoomActiveNow)
            for (int i = 0; i < monsters.Length; i++)
            {
                bool hasBuff;
                // UpdateOpponents receives the whole monsters array and the current selection, so
                // one monster's update can change what the others see. hasBuff is filled in by the
                // call.
                bool DeSelectOtherEnemies = monsters[i].UpdateOpponents(DeltaTime, MultiTouchTapArray, monsters, MonsterSelected, gameroundstate, Rnd, out hasBuff);

                if (DeSelectOtherEnemies)
                {
                    //ITEM EFFECTS
                    ItemEffectsCalculator.SetDefenderEnemyElement(monsters[i]);
                    ItemEffectsCalculator.GetTotalPercentModifier();

                    // For a buffed monster the damage overlay slides off screen. Otherwise, only
                    // during the player's dice roll, the overlay is told that a new enemy was
                    // tapped.
                    if (hasBuff)
                    {
                        CharacterDamagePercentOverlay.LerpOffScreen();
                    }
                    else if (gameroundstate == GameRoundState.PlayerDiceRolling)
                    {
                        CharacterDamagePercentOverlay.newEnemyTapped();
                    }
                }
            }
        }

        /// <summary>
        /// Decides the attacker, the defender and the screen points of a dice attack, then starts
        /// one or more sequences through AttackController. The defaults are the selected hero as
        /// attacker and a point 3*PixelScale above the hero. On the player side the target comes
        /// from the monster selection. On the enemy side it comes from the HasBeenTargetted flags
        /// on the hero and the pets.
        /// </summary>
        public void SetUpAttackInfo(bool PlayerAttacking)
        {
            Vector2 AttackLocation = Vector2.Zero;//Start Location
            Vector2 DefenderLocation = new Vector2(localplayer.heroes[SelectedLocalPlayerID].vLocation.X, localplayer.heroes[this.SelectedLocalPlayerID].vLocation.Y - 3f * PixelScale);
            SmartObject Attacker = localplayer.heroes[this.SelectedLocalPlayerID];//Default is player

            SmartObject Defender = null;

            //For attack dice rolls
            if (PlayerAttacking)
            {
                //We first need to find out what the player is attacking and from where
            }
            else
            {
                //Get from monsters. As their isnt any selection there will be one enemy to find which is attacking.
                if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player)
                {
                    // When an enemy has targeted the hero, the hero is both the attack point and
                    // the Defender.
                    AttackLocation = DefenderLocation;
                    Defender = Attacker;
                }
                //Check pet monsters
                else
                {
                    // PetMonstersAssignToParty_IndexFromPetMonsters holds PetMonsters indices,
                    // with -1 for an empty slot. If several targeted pets are found, the last one
                    // in the loop wins.
                    for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 &&
                            localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player)
                        {
                            AttackLocation = new Vector2(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation.X,
                                localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation.Y - (3f * PixelScale));
                            Defender = localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster;
                        }
                    }
                }
            }
            // A zero AttackLocation means no target point has been set yet. When the hero is not
            // the one taking its turn, a pet whose turn it is becomes the Attacker.
            // DefenderLocation then holds that pet's origin point: its centre on X and half its
            // scaled head height above vLocation on Y.
            if (PlayerAttacking && AttackLocation == Vector2.Zero)
            {
                //Player is the attacker
                if (!localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 &&
                            localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
                        {
                            DefenderLocation = localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation;
                            DefenderLocation.X += localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterWidth * localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * 0.5f;
                            DefenderLocation.Y -= localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.HeadHeight * localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * 0.5f;
                            Attacker = localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster;
                        }
                    }
                }
            }

            //Check for each monster if they had been selected/hidden selected
            for (int i = 0; i < monsters.Length; i++)
            {
                if (PlayerAttacking)
                {
                    // Only the selected monster keeps HiddenSelectedForAttack set; every other
                    // monster is cleared. If more than one monster is selected, the last one
                    // becomes the Defender.
                    if (monsters[i].MonsterSelected)
                    {
                        monsters[i].HiddenSelectedForAttack = true;
                        AttackLocation = monsters[i].vLocation;
                        // The target point is raised to the head, at (HeadHeight - 2) * PixelScale
                        // above the monster's location. For example, HeadHeight 20 with PixelScale
                        // 4 gives 72 pixels.
                        AttackLocation.Y -= (monsters[i].HeadHeight - 2) * PixelScale;
                        Defender = monsters[i];
                    }
                    else
                    {
                        monsters[i].HiddenSelectedForAttack = false;
                    }
                }
                else
                {
                    //Look for attacker
                    if (monsters[i].Attacking)
                    {
                        // On an enemy turn the attacking monster becomes the Attacker and its head
                        // becomes the origin point. If several monsters are attacking, the last
                        // one wins.
                        DefenderLocation = monsters[i].vLocation;
                        DefenderLocation.Y -= (monsters[i].HeadHeight - 2) * PixelScale;
                        Attacker = monsters[i];
                    }

                }

            }

            // Fallback used when nothing was selected. Only in a boss fight, and only on the
            // player's attack, the first monster that is not dead is chosen automatically.
            if (Defender == null)
            {
                bool TargetExists = false;
                if (BossActiveNow)
                {
                    if (PlayerAttacking)
                    {
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            // TargetExists stops the search after the first living monster, so
                            // later monsters keep whatever HiddenSelectedForAttack they had.
                            if (!TargetExists)
                            {
                                if (!monsters[i].battledata.Dead)
                                {
                                    TargetExists = true;
                                    monsters[i].HiddenSelectedForAttack = true;
                                    AttackLocation = monsters[i].vLocation;
                                    AttackLocation.Y -= (monsters[i].HeadHeight - 2) * PixelScale;
                                    Defender = monsters[i];
                                }
                            }
                        }
                    }
                }

            }

            // The tower's MASSIVE DAMAGE boost: the party's first hit on a floor's boss, still at
            // its starting health, also deals that share of its starting health.
            if (PlayerAttacking && RiskyTowerActive && RiskyTowerItems.MassiveDamageActive && Defender != null
                && CurrentAttackValue > 0 && Defender.battledata.Health == Defender.battledata.MaxHealth)
            {
                // The bonus is a fraction of MaxHealth truncated to an int. For example, a boss
                // with 1000 health and a power of 0.1 adds 100 to the hit. It applies only while
                // Health still equals MaxHealth and the hit already does some damage.
                CurrentAttackValue += (int)(Defender.battledata.MaxHealth * RiskyTowerItems.MassiveDamagePower_PercentageOfBossStartingHealth);
            }

            if (PlayerAttacking)
            {
                // Multi-target mode sends a separate sequence to every living monster when the
                // poison die or the attack die has multi-target set and a positive value.
                if ((MultiTargetDicePoison && CurrentPoisonAttackValue > 0)
                    ||
                    (MultiTargetDiceAttack && CurrentAttackValue > 0))
                {
                    // A monster is hit only if it is not flagged dead and its health is above
                    // zero.
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (!monsters[i].battledata.Dead && monsters[i].battledata.Health > 0)
                        {
                            AttackLocation = monsters[i].vLocation;
                            AttackLocation.Y -= (monsters[i].HeadHeight - 2) * PixelScale;
                            int NewAttack = CurrentAttackValue;
                            int NewDice = CurrentPoisonAttackValue;

                            // Non-primary targets receive only the parts that are multi-target.
                            // For example, with poison multi-target, attack not multi-target,
                            // attack 8 and poison 3, the Defender takes 8 and 3 while every other
                            // monster takes 0 and 3. When poison is 0, all monsters take the full
                            // attack.
                            if (CurrentPoisonAttackValue > 0)
                            {
                                if (monsters[i] != Defender)
                                {
                                    if (MultiTargetDicePoison && CurrentPoisonAttackValue > 0)
                                    {
                                    }
                                    else
                                    {
                                        NewDice = 0;
                                    }
                                    if (MultiTargetDiceAttack && CurrentAttackValue > 0)
                                    {
                                    }
                                    else
                                    {
                                        NewAttack = 0;
                                    }
                                }
                            }

                            // The animation sequence is looked up from the attacker's template
                            // index, whether it is a Hero, whether it flies and its element.
                            var s = GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID,
                                Attacker is Hero,
                                Attacker.Flying, Attacker.battledata.ElementType);

                            PrilaTro.attack.AttackController.StartAttack(s, Attacker, monsters[i], NewAttack, NewDice);
                        }
                    }
                }
                else
                {
                    // Single-target case: one sequence against the resolved Defender, carrying the
                    // full attack and poison values, including any massive-damage bonus.
                    var s = GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID,
                        Attacker is Hero,
                        Attacker.Flying, Attacker.battledata.ElementType);

                    PrilaTro.attack.AttackController.StartAttack(s, Attacker, Defender, CurrentAttackValue, CurrentPoisonAttackValue);
                }
            }
            else if (!PlayerAttacking)
            {
                // The tower's BLOCK boost: a monster's attack on the party does BlockMultiplier of
                // its damage (0.75 at level 1: 25% deflected).
                int AttackOnParty = CurrentAttackValue;
                // Only the damage value is reduced; poison passes through unchanged. For example,
                // an attack of 10 with a multiplier of 0.75 becomes 7 after truncation.
                if (RiskyTowerActive && RiskyTowerItems.BlockActive)
                {
                    AttackOnParty = (int)(CurrentAttackValue * RiskyTowerItems.BlockMultiplier);
                }
                // A multi-target enemy attack hits the hero and every assigned pet that exists and
                // has health above zero. Each target gets the same reduced damage and the full
                // poison.
                if ((MultiTargetDicePoison && CurrentPoisonAttackValue > 0)
                    ||
                    (MultiTargetDiceAttack && CurrentAttackValue > 0))
                {
                    var s = GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID,
                        Attacker is Hero,
                        Attacker.Flying, Attacker.battledata.ElementType);

                    PrilaTro.attack.AttackController.StartAttack(s, Attacker, localplayer.heroes[this.SelectedLocalPlayerID], AttackOnParty, CurrentPoisonAttackValue);

                    for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 &&
                            localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster != null &&
                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                        {
                            // Each pet hit uses the attacker's own sequence, looked up the same
                            // way as the hit on the hero.
                            var petSequence = GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID,
                                Attacker is Hero,
                                Attacker.Flying, Attacker.battledata.ElementType);

                            PrilaTro.attack.AttackController.StartAttack(petSequence, Attacker, localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster,
                                AttackOnParty, CurrentPoisonAttackValue);
                        }
                    }
                }
                else
                {
                    var s = GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID,
                        Attacker is Hero,
                        Attacker.Flying, Attacker.battledata.ElementType);

                    PrilaTro.attack.AttackController.StartAttack(s, Attacker, Defender, AttackOnParty, CurrentPoisonAttackValue);
                }
            }

            // Capture setup runs only after the player's attack and uses CurrentAttackValue as it
            // stands, including any massive-damage bonus.
            if (PlayerAttacking)
            {
                //If enemie was split/spared, on an enemy turn then start from here
                SetUpMonsterCapture(CurrentAttackValue, false);
            }

            // Clears the selection so the next turn starts without a chosen target.
            DeselectMonsters();
        }

        /// <summary>
        /// Returns the screen locations of party members that an enemy has targeted. It makes two
        /// passes over the same conditions, one to count and one to fill an array of exactly that
        /// size. A targeted hero returns only the hero's location, and the pets are not checked.
        /// With nothing targeted it returns an empty array.
        /// </summary>
        internal Vector2[] GetTargetedEnemyLocationsFromHeroAndMonsters(Hero thishero)
        {
            int thishero_ctr = 0;
            if (thishero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player)
            {
                thishero_ctr++;
            }
            else
            {
                for (int i = 0; i < thishero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    // The checks run in order, so an empty slot (-1) or a null PetMonsters list
                    // stops evaluation before the pet is indexed.
                    if (thishero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 &&
                        thishero.PetMonsters != null && thishero.PetMonsters[thishero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player)
                    {
                        thishero_ctr++;
                    }
                }
            }
            // The counter is reused as the write index for the second pass, so both passes must
            // keep identical conditions or the array size will not match the writes.
            Vector2[] DefenderLocations = new Vector2[thishero_ctr];
            thishero_ctr = 0;
            if (thishero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player)
            {
                DefenderLocations[thishero_ctr] = thishero.vLocation;
                thishero_ctr++;
            }
            else
            {
                for (int i = 0; i < thishero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (thishero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 &&
                        thishero.PetMonsters != null && thishero.PetMonsters[thishero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player)
                    {
                        DefenderLocations[thishero_ctr] = thishero.PetMonsters[thishero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation;
                        thishero_ctr++;
                    }
                }
            }
            return DefenderLocations;
        }

        /// <summary>
        /// Turns the overkill on a dead monster into coins. The count is minus its health, so
        /// Health -7 gives 7 coins, and health at 0 or above spawns nothing. The count is then
        /// capped, adjusted by the PVP upgrade tree, and zeroed for the tutorial kill or a caught
        /// monster. A loot drop limits the coins and adds one spawn for each loot duplicate.
        /// </summary>
        public void CreateCoins(int MonsterIndex) //Spawns enemy coins
        {
            int num_coins = -monsters[MonsterIndex].battledata.Health;
            if (num_coins > 0)
            {
                bool MonsterDroppedLoot = false;

                // Loot is generated before the tutorial and caught checks, which then discard the
                // result by clearing MonsterDroppedLoot.
                MonsterDroppedLoot = GameBalancing_LootDrop.GenerateLootDrop(monsters[MonsterIndex], this.localplayer, this.SelectedLocalPlayerID, ref this.LootObjForLootDrop, this);

                //ITEM EFFECTS
                num_coins = System.Math.Min(num_coins, GameBalanceStats.MaxCoinDropOnKill);

                num_coins = PVP_UpgradeTree_EventChecker.CheckCoinDropFromMonster(num_coins, this, localplayer);

                // Coins appear at the monster's head, (HeadHeight - 4) * scale above its location.
                Vector2 spawntargetLocation = monsters[MonsterIndex].vLocation - new Vector2(0f, ((monsters[MonsterIndex].HeadHeight - 4) * monsters[MonsterIndex].scale));

                // Killing a boss switches the music: random battle music in the tower, where the
                // climb goes on, and the victory tune elsewhere.
                if (BossActiveNow)
                {
                    if (RiskyTowerActive)
                    {
                        MusicManagement.MusicManager.playsong(SongTitle.RandomBattleMusic, ref MusicMngr, true);
                    }
                    else
                    {
                        MusicManagement.MusicManager.playsong(SongTitle.VictoryTune, ref MusicMngr, true);
                    }
                }
                // The tutorial kill in room 1 of level 5, with four levels of the first area
                // completed, drops neither coins nor loot while a tutorial mode is active.
                if (Player.CompletedLevelsPerArea[0] == 4 && ActiveLevel == 5 && CurrentRoom == 1 && tutorialmode != ActiveTutorialMode.None)
                {
                    num_coins = 0;
                    MonsterDroppedLoot = false;
                }

                if (monsters[MonsterIndex].HasBeenCaught)
                {

                    num_coins = 0;
                    MonsterDroppedLoot = false;
                }

                if (!MonsterDroppedLoot)
                {
                    SpawnGameCoinsWithValues(num_coins, spawntargetLocation);
                }
                else
                {
                    // When loot drops, five or fewer coins are kept as they are. A larger amount
                    // is replaced by a random value from Rnd.Next(0, 5).
                    if (num_coins > 5)
                    {
                        num_coins = Rnd.Next(0, 5);//Early leave odds
                        SpawnGameCoinsWithValues(num_coins, spawntargetLocation);
                    }

                    // Each loot duplicate is spawned as its own coin carrying the loot object.
                    for (int i = 0; i < LootObjForLootDrop.NumberOfDuplicates; i++)
                    {
                        SpawnGameCoinsWithValues(1, spawntargetLocation, LootObjForLootDrop);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the whole coin pool and asks each slot to spawn a coin until the requested value
        /// is used up. GetCoinType picks a denomination for the amount left, and a successful spawn
        /// subtracts 1, 10 or 25 from both CoinsFound and CascadeCoinsWaitingToBeSpawned. The
        /// result is true when at least one coin spawned. Any value left when the pool runs out is
        /// not spawned.
        /// </summary>
        public bool SpawnGameCoinsWithValues(int CoinsFound, Vector2 Location, LootObject lootObject = null)
        {
            bool SpawnedGameCoin = false;
            for (int i = 0; i < coins.Count; i++)
            {
                // Once CoinsFound reaches zero or below, the remaining slots are skipped, but the
                // loop still runs to the end of the pool.
                if (CoinsFound > 0)
                {
                    int CoinClassification = GetCoinType(CoinsFound);
                    // SpawnCoins can refuse, for example for a slot already in use. A refused slot
                    // does not reduce the remaining value.
                    bool coinspawned = this.coins[i].SpawnCoins(Location, Rnd, CoinClassification, TreasureRoomActiveNow, lootObject);
                    if (coinspawned)
                    {
                        SpawnedGameCoin = true;
                        if (CoinClassification == 0)
                        {
                            CoinsFound--;
                            CascadeCoinsWaitingToBeSpawned--;
                        }
                        else if (CoinClassification == 1)
                        {
                            CoinsFound -= 10;
                            CascadeCoinsWaitingToBeSpawned -= 10;
                        }
                        else if (CoinClassification == 2)
                        {
                            CoinsFound -= 25;
                            CascadeCoinsWaitingToBeSpawned -= 25;
                        }
                    }
                }
            }
            return SpawnedGameCoin;
        }

        /// <summary>
        /// Starts the capture transition for monster X and returns true when the game should wait
        /// in the capture state. Non-Monster objects and monsters that are not caught return false.
        /// </summary>
        public bool CaptureEnemy(int X)
        {
            if (!(monsters[X] is Monster))
                return false;
            bool InColourWaitingState = false;
            bool DoSilentCapture = false;
            // With the monster catcher item active, a monster whose health lies between 0 and
            // minus the overroll allowance qualifies for a silent capture. For example, with an
            // allowance of 3, health 0 to -3 qualifies.
            if (Player.ShopItems_MonsterCatcherActive && monsters[X].battledata.Health <= 0 && monsters[X].battledata.Health >= -Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture())
            {
                DoSilentCapture = true;
            }
            // The capture needs HasBeenCaught in both cases. Without the catcher item, health must
            // be exactly 0.
            if ((monsters[X].battledata.Health == 0 && monsters[X].HasBeenCaught) || (DoSilentCapture && monsters[X].HasBeenCaught))
            {
                // The health bar fades out and the monster's alpha is set, while the index and
                // special level are stored for the later SubdueSuccess call.
                monsters[X].battledata.characterhealthbar.SetAlpha(true, .3f, monsters[X].battledata.characterhealthbar.fAlpha, 0f);
                monsters[X].SetAlpha(false, 0f, 1f, 1f);
                MonsterID_ForMonsterinCapture = X;
                SpecialLevelOfMonsterJustCaptured = monsters[X].battledata.SpecialMonsterLevel;

                turnbanner.SetTurnBannerTransition(true, true);

                InColourWaitingState = true;//Manage capture should become true
                HUDFrame.SetOffSCreen();
            }
            return InColourWaitingState;
        }

        /// <summary>
        /// Records a successful capture and starts the capture cutscene. Tallies are kept in
        /// temporary per-template arrays that are applied only after the fight, because the last
        /// monster to die removes the enemies from the screen. If the capture game was lost,
        /// nothing is tallied and the camera is not moved, but the sequence and the music fade
        /// still run.
        /// </summary>
        public void SubdueSuccess(int SubduedEnemyIndex, int SpecialLevelOfMonsterJustCaptured)
        {
            MonsterCatcherRoundHasBeenActivated = true;

            QuestTracker.questtracker.MonsterCaptured(SubduedEnemyIndex, SpecialLevelOfMonsterJustCaptured, localplayer.heroes[this.SelectedLocalPlayerID]);

            int ActiveMonsterIndex = SubduedEnemyIndex;
            EnemiesCapturedThisRound++;
            // The backup-slot check gets the round's pending captures, so monsters caught earlier
            // in the same round count toward a full slot.
            bool MonsterCapturedInBackUpSlot = localplayer.heroes[this.SelectedLocalPlayerID].CheckIfBackUpMonsterSlotsAreFull(MonstersCapturedThisRound_Temp);

            //These effects need to be waited for UNTIL all monsters are dead, so lets create temportaries that are then copied over at the end
            //(Last to die removes the enemies from the screen)

            if (MonsterCapturedInBackUpSlot && !CaptureDiceManager.PlayerLostCaptureGameGame)
            {
                // MonstersCapturedThisRound_Temp is indexed by template ID. The secondary colour
                // and the ID are appended together, so the two lists stay paired by position.
                MonstersCapturedThisRound_Temp[((monsters[ActiveMonsterIndex] as Monster).TemplateCharacterArrayIndexID)]++;
                if (monsters[ActiveMonsterIndex] is Monster)
                {
                    MonstersCapturedSecondaryColours_Temp.Add(monsters[ActiveMonsterIndex].battledata.SecondaryColour);
                    IDForMonstersCaptured_SecondaryColour.Add(monsters[ActiveMonsterIndex].TemplateCharacterArrayIndexID);
                }
            }
            else if (!CaptureDiceManager.PlayerLostCaptureGameGame)
            {
                // Captures that did not fit are counted separately by template ID.
                MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[((monsters[ActiveMonsterIndex] as Monster).TemplateCharacterArrayIndexID)]++;
            }


            gameroundstate = GameRoundState.MonsterCapturedSetUp;
            // The zoom fits the monster's full height to 250 scaled screen units. For example,
            // HeadHeight 40, FlightHeight 10, scale 2 and a Y ratio of 1 give 250 / 100 = 2.5.
            float ZoomToValue = ((250f * ScreenRationReductionMultiplier.Y) / ((monsters[ActiveMonsterIndex].HeadHeight + monsters[ActiveMonsterIndex].FlightHeight) * monsters[ActiveMonsterIndex].scale));

            // A fresh sequence object is made for every capture, so no state carries over from an
            // earlier one.
            capturedenemysequence = new CapturedEnemySequence();
            capturedenemysequence.SetUpNewCaptureSequence((monsters[ActiveMonsterIndex] as Monster), ZoomToValue, MonsterCapturedInBackUpSlot, localplayer, SelectedLocalPlayerID);

            if (!CaptureDiceManager.PlayerLostCaptureGameGame)
            {
                // The camera pans to the monster's X over 0.6 while keeping the target Y and
                // zooming to the computed value.
                SetWorldOriginAndScale(WorldOriginandScale, new Vector3(monsters[ActiveMonsterIndex].vLocation.X, TargetWorldOriginandScale.Y, ZoomToValue), 0.6f);
                if (!MusicManagement.MusicManager.CustomSoundtrack)
                {
                    PlaySpecificSoundEffect(SoundEffectType.InGameMonsterCaptured);
                }
            }

            // Music fades out over 0.4, and PlayingCaptureGameMusic marks that capture music
            // should follow.
            MusicManagement.MusicManager.BeginFadeOut(0.4f);
            MusicManagement.MusicManager.PlayingCaptureGameMusic = true;//Only one we actually need to handle
        }

        public void SubdueFailure()
        {
        }

        /// <summary>
        /// Advances every running attack sequence by the frame's DeltaTime. CompletedAttack becomes
        /// true once the controller has nothing running, so the caller polls this each frame until
        /// then.
        /// </summary>
        public void UpdatePlayerAttack(out bool CompletedAttack)
        {
            PrilaTro.attack.AttackController.Update(DeltaTime);
            CompletedAttack = !PrilaTro.attack.AttackController.IsAttackOngoing();

        }

        public void DrawPlayerAttack()
        {
             AttackController.Draw();

            // On enemy turns in the Risky Tower with Block active, a flashing notice shows the
            // block and its deflection percentage on the player-facing batch.
            if (!PlayerTakingTurn && RiskyTowerActive &&
                (RiskyTowerItems.BlockActive
                 )
                )
            {
                TextFunctions.DrawJustifiedText(StringsAndLocalisation.AllGameText.GameLoopPlayerAttack_BlockActive, 6, new Vector2(512, 170f), Color.GreenYellow, FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer);

                TextFunctions.DrawJustifiedText(StringsAndLocalisation.AllGameText.GameLoopPlayerAttack_DeflectionAt + RiskyTowerItems.GetBlockPercent() + " %",
                    6, new Vector2(512, 220f), Color.GreenYellow, FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer);

            }

            return;
        }

        /// <summary>
        /// Only moves the selected hero back onto the screen; the monsters and rooms are not
        /// touched.
        /// </summary>
        public void SetUpNewDungeon()
        {
            localplayer.heroes[this.SelectedLocalPlayerID].SetTransitionOnToScreen();
        }

        /// <summary>
        /// GetDiceValues writes both values through out parameters, so the initial 1s are always
        /// replaced. The two values are passed on together with the character's active dice list
        /// and element.
        /// </summary>
        private void SetUpHeroDice(SmartObject thishero, int CurrentAttackValueJustDice)
        {
            int diceValue1 = 1;
            int diceValue2 = 1;
            thishero.GetDiceValues(out diceValue1, out diceValue2, Rnd, CurrentAttackValueJustDice, this);
            SetUpNewDice(diceValue1, diceValue2, thishero.battledata.ActiveDiceList, thishero.battledata.ElementType);
        }

        /// <summary>
        /// Applies a declined Phoenix revival to either the hero or the pet named by
        /// MonsterOrHeroID. A character whose health is above zero again is left alone, so a
        /// character that recovered in the meantime is never killed here. A pet also has its
        /// waiting-for-revival message cleared and a poison death effect spawned.
        /// </summary>
        public void PermamnentlyKillRevivalCharacter()
        {
            if (PheonixUpPopUpButton.HeroNotMonster)
            {
                //Player Revival?

                //MAKE SURE NOT TO KILL YOURSELF TWICE FROM POSION
                //WE NEED TO MAKE SURE NO DYING IS OVERRIDDEN HERE UNDER ANY
                //CIRCUMSTANCES - THIS IS JUST AN ALERT TO THAT MISTAKE...

                bool checkedAlive = false;

                if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health > 0)
                {
                    checkedAlive = true;
                }

                if (!checkedAlive)
                {
                    localplayer.heroes[this.SelectedLocalPlayerID].battledata.ReviveRejected_NowPermanentlyDead = true;
                    localplayer.heroes[this.SelectedLocalPlayerID].SetKillFade();
                }
            }
            else
            {
                //Monster revival
                bool checkedAlive = false;

                // MonsterOrHeroID is used directly as an index into PetMonsters, not through the
                // party slot table.
                if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.battledata.Health > 0)
                {
                    checkedAlive = true;
                }

                if (!checkedAlive)
                {
                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID]
                        .petmonster.battledata.ReviveRejected_NowPermanentlyDead = true;
                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID]
                        .petmonster.SetKillFade();
                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID]
                        .petmonster.CharacterIsWaitingForRevivalFromPoisonMessage = false;

                    //Needs to be for the monster and not the element!
                    poisoneffect.SpawnPosionDeathEffect(
                        localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID]
                            .petmonster.vLocation +
                        new Vector2(0f,
                            localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID]
                                .petmonster.DrawRect.Height *
                            localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID]
                                .petmonster.scale));
                }
            }
        }

        /// <summary>
        /// Revives the hero or the pet chosen by the Phoenix popup, then updates the metric and the
        /// stored item count.
        /// </summary>
        public void RevivePlayerOrMonster()
        {
            if (PheonixUpPopUpButton.HeroNotMonster)
            {
                //Revive the player character
                localplayer.heroes[this.SelectedLocalPlayerID].revive();
            }
            else
            {
                localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID]
                    .petmonster.revive();
            }
            // The usage metric counts every revival, for hero or pet alike; a free one leaves the
            // stored items as they are.
            AttackPowerCalculator.metrics_PhoenixUpUsed++;
            if (!pheonixUpPopUp.FreePheonixes)
            {
                Player.ShopItems_PhoenixUpItemsStored--;
            }
        }
    }
}
