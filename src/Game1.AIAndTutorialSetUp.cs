/*
 * Runs the monsters' turn and scripts the tutorials by fixing dice results. UpdateAI runs each
 * attacking monster's controller. It then has the AI stop one rolling die, deals new dice with one
 * more roll per attacker, or moves the round to AIAttackingSetUp. CheckTutorial advances a
 * per-level tutorialIndex when gameroundstate and the case code passed in match a step, sets
 * tutorialmode, then calls ForceDice and/or SetUpTutorial; both branch on tutorialmode, so it has
 * to be assigned before they run. setUpMonstersForTutorial replaces the monsters array with fixed
 * encounters and spreads them across the screen. All of this works through shared Game1 fields
 * such as monsters, Gamedice, Rnd, tutorialmode, tutorialIndex and gameroundstate.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using PrilaTro;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Ionic.Crc;
#endregion
namespace PrilaTro
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Called while the monsters act. The two flags reported by the monster controllers pick
        /// one of three outcomes: stop a die, deal new dice, or start an attack on the selected
        /// hero.
        /// </summary>
        public void UpdateAI()
        {
            // Both flags are overwritten by each attacking monster's controller in turn, so the
            // last attacking monster in the array decides the outcome; with no attacker both stay
            // false and only the tutorial check runs.
            bool AllMonstersAttacked = false;
            bool OnlyOneMonsterAttacked = false;
            // Ends as the highest index whose Attacking is set; the single-attack branch uses it
            // to pick the monster that moves and frames the camera.
            int AttackingMonster = 0;
            for (int i = 0; i < monsters.Length; i++)
            {
                if (monsters[i].Attacking)
                {
                    AttackingMonster = i;
                    // Each controller receives the selected hero, the current attack, poison and
                    // health-bonus values, and its own monster's health, max health and template
                    // index.
                    monsters[i].monsterAIcontroller.UpdateAIController(DeltaTime, Rnd, out AllMonstersAttacked, out OnlyOneMonsterAttacked, localplayer.heroes[SelectedLocalPlayerID], CurrentAttackValue, CurrentPoisonAttackValue, CurrentHealthBonusValue, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].TemplateCharacterArrayIndexID);
                }
            }
            // Level 1's lesson keeps the first monster's rolls at 5 while its box shows.
            CheckMonstersForTutorial(AllMonstersAttacked);
            // The controllers report that every attacking monster is done with the current dice,
            // so the dice are either stopped one at a time or replaced.
            if (AllMonstersAttacked)
            {
                // Counts only dice still rolling, so the random pick below can land on a die that
                // can still be stopped.
                int DicePotentialToStop = 0;
                for (int i = 0; i < Gamedice.Length; i++)
                {
                    if (Gamedice[i].rolling) { DicePotentialToStop++; }
                }
                if (DicePotentialToStop > 0)
                {
                    // Rnd.Next excludes its upper bound, so the pick is 0 to count-1. For example,
                    // with three rolling dice and a pick of 1, the second rolling die in array
                    // order is flagged.
                    int DiceIndexToStop = Rnd.Next(0, DicePotentialToStop);//random number from zero to dicepotential
                    for (int i = 0; i < Gamedice.Length; i++)
                    {
                        if (Gamedice[i].rolling)
                        {
                            // The counter drops once per rolling die and reaches zero on exactly
                            // one of them, so only that die gets the flag; dice that are not
                            // rolling do not consume the count.
                            if (DiceIndexToStop == 0) { Gamedice[i].ReadyToBeStoppedByAI = true; }
                            DiceIndexToStop--;
                        }
                    }
                }
                else
                {
                    // No die is left rolling, so a fresh set is dealt and each attacking monster
                    // is given one more roll to make on it.
                    BringOnNewDIce();
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].Attacking)
                        {
                            monsters[i].monsterAIcontroller.NumberOfDiceRollsToMake++;

                        }
                    }
                }
            }
            else if (OnlyOneMonsterAttacked)
            {
                // Re-checks Attacking before choosing a target, because the controller update in
                // this same call may have changed it.
                if (monsters[AttackingMonster].Attacking)
                {
                    monsters[AttackingMonster].monsterAIcontroller.SelectTargetEnemy(Rnd, localplayer.heroes[SelectedLocalPlayerID]);
                }
                // Frames the attacking monster together with the character picked as the attack
                // target of the selected hero.
                CameraControllerForGame.SetCameraForTwoSmartObjects(monsters[AttackingMonster], CameraControllerForGame.GetCharacterSelectedForAttackTarget(localplayer.heroes[SelectedLocalPlayerID]));
                // Moves the round into attack set-up; later frames handle the attack itself, not
                // this method.
                gameroundstate = GameRoundState.AIAttackingSetUp;
            }
        }
        /// <summary>
        /// Deals the dice an opponent rolls with. A Monster uses its own active dice list and
        /// element type; any other SmartObject is treated as the PVP opponent and the PVP hero's
        /// list and element are used instead.
        /// </summary>
        void SetUpMonsterDice(SmartObject thismonster)
        {
            int ChosenDiceMin, ChosenDiceMax;
            // Default faces run from 1 to 6; only a PVP match lets the opponent supply its own
            // range.
            ChosenDiceMin = 1; ChosenDiceMax = 6;
            if (PVP_Active) { thismonster.GetDiceValues(out ChosenDiceMin, out ChosenDiceMax, Rnd, 0, this); }
            if (thismonster is Monster)
            {
                SetUpNewDice(ChosenDiceMin, ChosenDiceMax, thismonster.battledata.ActiveDiceList, thismonster.battledata.ElementType);
            }
            else
            {
                SetUpNewDice(ChosenDiceMin, ChosenDiceMax, PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList, PVP_GameManager.PVPOpponentHero.battledata.ElementType);
            }
        }
        /// <summary>
        /// Builds the loot screen state: one TreasureChest per count returned for the current room,
        /// each constructed with its position in the array.
        /// </summary>
        public void SetUpLootScreen()
        {
            bool TreasureRoomActive;
            bool EnableRoomChestAlways;
            // The room check also returns flags through out parameters; only the chest count is
            // used here. A count of zero leaves an empty chest array.
            int amountofchests = TreasureChest.GetIfRoomIsTreasureRoom_AndChestCount(localplayer, out TreasureRoomActive, out EnableRoomChestAlways);
            treasurechests = new TreasureChest[amountofchests];
            for (int i = 0; i < treasurechests.Length; i++) { treasurechests[i] = new TreasureChest(i); }
            // Sends the selected hero to 20% of the reference screen width at height 0.
            localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition = new Vector2(ReferenceScreenRes.X * 0.2f, 0);
        }
        public void UpdateLootScreen()
        {

        }
        public void DrawLootSCreen()
        {

        }
        /// <summary>
        /// Advances the scripted tutorials. The argument is a case code from the caller (0 to 5 are
        /// tested here), and tutorialIndex records how far the active tutorial has got. Each step
        /// fires only when the level, progress counts, round state, index and, for some steps, the
        /// code all match, so a call with nothing matching changes nothing.
        /// </summary>
        public void CheckTutorial(int NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles)
        {
            // Level 1 tutorial: applies only while area 0 has exactly one unlocked and no
            // completed levels, so it runs only on the first play-through.
            if (ActiveLevel == 1 && Player.UnlockedLevelsPerArea[0] == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                // The first three steps are separate ifs, not an else-if chain, so one call can
                // fire more than one step. For example, index 1 in PlayerTurnSetUp with code 2
                // goes 1 to 2 and then straight to 3.
                if (CurrentRoom == 1 && gameroundstate == GameRoundState.DungeonIntro && NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 1 && tutorialIndex == 0)
                {
                    tutorialmode = ActiveTutorialMode.Welcome_ThisIsYourHero;
                    tutorialIndex++; SetUpTutorial();
                }
                if (gameroundstate == GameRoundState.PlayerTurnSetUp
                    && tutorialIndex == 1)
                {
                    tutorialmode = ActiveTutorialMode.Welcome_TheseAreTheEnemies;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                // The steps from index 3 to 5 wait for tutorialmode to be back at None, which
                // means the previous message is no longer active.
                if (NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 2 && tutorialIndex == 2)
                {
                    tutorialmode = ActiveTutorialMode.StopTheDice;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 3 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None)
                {
                    tutorialmode = ActiveTutorialMode.SelectTheEnemy;///tutorial - select which enemy to attack
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 4 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None)
                {
                    // Turns the attack display on before the first attack lesson.
                    drawattack = true;
                    tutorialmode = ActiveTutorialMode.PerformTheFirstAttack;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 5 && gameroundstate == GameRoundState.AITurnSetUp && tutorialmode == ActiveTutorialMode.None)
                {
                    tutorialmode = ActiveTutorialMode.EnemyFirstAttackOnPlayer;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 6 && NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 3)
                {
                    // This step does not advance tutorialIndex, so each call with code 3 at index
                    // 6 sets the mode again and re-runs SetUpTutorial.
                    tutorialmode = ActiveTutorialMode.EnemyRollAsManyDice;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 7 && NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 4)
                {
                    tutorialmode = ActiveTutorialMode.EnemyRollsAOne;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                // Needs the player's own rolling phase so ForceDice can set the two faces before
                // the message shows.
                if (gameroundstate == GameRoundState.PlayerDiceRolling && tutorialIndex == 8 && NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 5)
                {//tutorial where you roll doubles
                    tutorialmode = ActiveTutorialMode.PlayerRollsDouble;
                    // ForceDice runs first so the pair of sixes is in place. SetUpTutorial then
                    // runs with the index at 9, and the step leaves it at 10.
                    ForceDice(); tutorialIndex++; SetUpTutorial(); tutorialIndex++;
                }
            }
            else if (ActiveLevel == -2 && Player.CompletedLevelsPerArea[0] == 2)///tutorial for health dice
            {
                // Health dice tutorial, for when area 0 has two completed levels. Several steps
                // only fix dice and show no message.
                if (gameroundstate == GameRoundState.PlayerDiceRolling && CurrentRoom == 1 && tutorialIndex == 0)
                {
                    // The mode is set only long enough for ForceDice to choose the player's 3 and
                    // 1, then reset to None; no message box is set up for this step.
                    tutorialmode = ActiveTutorialMode.HealthDice_ForceDice;
                    ForceDice();
                    tutorialIndex++;
                    tutorialmode = ActiveTutorialMode.None;
                }
                else if (gameroundstate == GameRoundState.AIDiceRollingSetUp && CurrentRoom == 1 && tutorialIndex == 1)
                {
                    // The same pattern for the monster's roll: ForceDice gives monster 0 a single
                    // roll and sets its die to 5.
                    tutorialmode = ActiveTutorialMode.HealthDice_ForceAI;
                    ForceDice();
                    tutorialIndex++;
                    tutorialmode = ActiveTutorialMode.None;
                }
                else if (gameroundstate == GameRoundState.PlayerTurnSetUp && tutorialIndex == 2)
                {
                    // A message-only step in the player's set-up phase.
                    tutorialmode = ActiveTutorialMode.HealthDice_TakeDamage;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (gameroundstate == GameRoundState.PlayerDiceRolling && tutorialIndex == 3)
                {
                    // Fixes three dice to 4, 2 and 5 before SetUpTutorial places an arrow over
                    // each of them; both need at least three entries in Gamedice.
                    tutorialmode = ActiveTutorialMode.HealthDice_RollTheDice;
                    ForceDice();
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (gameroundstate == GameRoundState.PlayerAttack && tutorialIndex == 4)
                {
                    // Shown once the player reaches the attack state after the health dice roll.
                    tutorialmode = ActiveTutorialMode.HealthDice_HealthGet;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (gameroundstate == GameRoundState.PlayerDiceRolling && CurrentRoom == 1 && tutorialIndex == 5)
                {
                    // The index is not advanced, so every player roll in room 1 at index 5 is
                    // fixed again from one of the six pairs in ForceDice.
                    tutorialmode = ActiveTutorialMode.ForceDiceSoPlayerKills;
                    ForceDice();
                    tutorialmode = ActiveTutorialMode.None;
                }
            }
            else if (ActiveLevel == 2 && Player.CompletedLevelsPerArea[0] == 1)///this is the catching dice tutorial
            {
                // Catching tutorial on level 2, for when area 0 has one completed level; its
                // room-1 steps mirror the level 1 pattern.
                if (gameroundstate == GameRoundState.DungeonIntro && CurrentRoom == 1 && tutorialIndex == 0)
                {
                    tutorialmode = ActiveTutorialMode.CaptureMonsters;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                if (gameroundstate == GameRoundState.PlayerDiceRolling && tutorialIndex == 1)
                {
                    // Fixes the player's dice to 4 and 6, then moves the index from 1 past 2 to 3.
                    // SetUpTutorial sees index 2.
                    tutorialmode = ActiveTutorialMode.CaptureMonsters2;
                    ForceDice();
                    tutorialIndex++;
                    SetUpTutorial();
                    tutorialIndex++;
                }
                else if (tutorialIndex == 2 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None)
                {
                    tutorialmode = ActiveTutorialMode.CaptureTheMonsters03;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 3 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None && CurrentRoom == 1)
                {
                    // This branch requires room 1, so in room 2 with index 3 control falls through
                    // to the room-2 branch below.
                    tutorialmode = ActiveTutorialMode.CaptureTheMonsters04;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (CurrentRoom == 2)
                {
                    // In room 2 no message is shown. Each player roll is handed to ForceDice,
                    // where the room-2 catching rules choose the faces while monster 0 can be
                    // caught.
                    tutorialmode = ActiveTutorialMode.None;
                    if (gameroundstate == GameRoundState.PlayerDiceRolling)
                    {
                        ForceDice();
                    }
                }
            }
            else if (ActiveLevel == 5 && Player.CompletedLevelsPerArea[0] == 4)
            {
                // Level 5 poison lesson, for when area 0 has four completed levels: one message
                // when the AI roll set-up first comes round.
                if (gameroundstate == GameRoundState.AIDiceRollingSetUp && tutorialIndex == 0)
                {
                    tutorialmode = ActiveTutorialMode.PoisonDice01;
                    tutorialIndex++;
                    SetUpTutorial();
                }
            }

        }
        /// <summary>
        /// Replaces the monsters array for tutorial encounters and sets the counters used to track
        /// them. The last branch builds a single monster from template 3 for any case the two
        /// tutorial levels don't match.
        /// </summary>
        void setUpMonstersForTutorial()
        {
            // Level 1 first play-through: two fixed monsters looked up by display name.
            if (ActiveLevel == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                // The same constant is assigned on every branch, so every tutorial encounter
                // starts with this overall percent bonus.
                ItemEffectsCalculator.OverAllPercentBonus = IdentifierUncutDice_Pack_hardcoded_price3;
                NumberOfMonsters = 2;
                monsters = new Monster[2];
                int GetIndex = 0;
                // The name search keeps the last match. If no template has the name, GetIndex
                // keeps its earlier value: 0 for the first monster, or the first monster's
                // template for the second.
                for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++) { if (MonsterData.monstersdataobjects[i].Name == AllGameText.MonsterName_ResidentEye) { GetIndex = i; } }
                monsters[0] = new Monster(Rnd, 0, GetIndex, false, 0);
                (monsters[0] as Monster).SetMonsterData(GetIndex, Rnd);
                // The health bar is built from the template's starting health, so it matches the
                // template chosen above.
                monsters[0].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[GetIndex].StartingHealth);
                (monsters[0] as Monster).TemplateCharacterArrayIndexID = GetIndex;
                for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++) { if (MonsterData.monstersdataobjects[i].Name ==  AllGameText.MonsterName_GreenTerror) { GetIndex = i; } }
                monsters[1] = new Monster(Rnd, 0, GetIndex, false, 0);
                (monsters[1] as Monster).SetMonsterData(GetIndex, Rnd);
                monsters[1].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[GetIndex].StartingHealth);
                (monsters[1] as Monster).TemplateCharacterArrayIndexID = GetIndex;
                // Two monsters are counted as newly met and as alive, matching the array size.
                NewEnemiesEncounteredThisRound = 2;
                CurrentNumberOfMonstersAlive = 2;
            }
            else if (ActiveLevel == 2 && CurrentRoom == 1 && Player.CompletedLevelsPerArea[0] == 1)///this is the catching dice tutorial
            {

                // The name search runs before the array is rebuilt. With no match, template 0 is
                // used.
                int GetIndex = 0;
                for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++) { if (MonsterData.monstersdataobjects[i].Name == AllGameText.MonsterName_Buzzo) { GetIndex = i; } }

                ItemEffectsCalculator.OverAllPercentBonus = IdentifierUncutDice_Pack_hardcoded_price3;
                NumberOfMonsters = 1;
                monsters = new Monster[1];
                monsters[0] = new Monster(Rnd, 0, GetIndex, false, 0);
                (monsters[0] as Monster).SetMonsterData(GetIndex, Rnd);

                monsters[0].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[GetIndex].StartingHealth);
                (monsters[0] as Monster).TemplateCharacterArrayIndexID = GetIndex;
                NewEnemiesEncounteredThisRound = 1;
                CurrentNumberOfMonstersAlive = 1;
            }
            else
            {
                ItemEffectsCalculator.OverAllPercentBonus = IdentifierUncutDice_Pack_hardcoded_price3;
                NumberOfMonsters = 1;
                monsters = new Monster[1];
                // The constructor receives template index 0 while SetMonsterData, the health bar
                // and TemplateCharacterArrayIndexID all use 3; MonsterData.monstersdataobjects
                // must have at least four entries.
                monsters[0] = new Monster(Rnd, 0, 0, false, 0);
                (monsters[0] as Monster).SetMonsterData(3, Rnd);
                monsters[0].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[3].StartingHealth);
                (monsters[0] as Monster).TemplateCharacterArrayIndexID = 3;
                NewEnemiesEncounteredThisRound = 2;
                CurrentNumberOfMonstersAlive = 1;
            }
        
            // Spreads the monsters horizontally from their constructed positions; monster 0 is
            // never moved.
            for (int i = 0; i < monsters.Length; i++)
            {
                // Offset = (half the reference width - 2 x scale) / NumberOfMonsters x i. For
                // example, with a width of 1000, scale 10 and two monsters, monster 1 moves right
                // by (500 - 20) / 2 = 240.
                monsters[i].vLocation.X += (ReferenceScreenRes.X * 0.5f - monsters[i].scale * 2) * (1 / (float)NumberOfMonsters) * i;
            }
        }
        /// <summary>
        /// Prepares the message box, arrows and flags for the current tutorialmode. The two general
        /// set-up calls run for every mode; then at most one branch below matches, and a mode with
        /// no branch gets only those calls.
        /// </summary>
        void SetUpTutorial()
        {

            // Runs first so the mode-specific settings below are applied after the reset and are
            // not cleared by it.
            ResetTutorialVariables();
            SetUpFirstTutorial_UntilEnemyFirstTurn();
            SetUpMonsterCatchingTutorial();
            if (tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
            {
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_RollTwoDice, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
                // Changes the world origin and scale so the two dice in the doubles lesson are
                // framed.
                SetWorldOriginAndScale(WorldOriginandScale, new Vector3(IdentifierUncutDice_Pack_hardcoded_price5, WorldOriginandScale.Y, 1.2f), 1);
                DrawTutorialArrow = true;
                // One arrow per die for the first two dice, drawn at 75% of screen height instead
                // of each die's own height; Gamedice needs at least two entries.
                for (int i = 0; i < 2; i++)
                {
                    TutorialArrow t = new TutorialArrow(false);
                    t.vLocation = Gamedice[i].vLocation;
                    t.DrawOrigin.Y = 9;
                    t.vLocation.Y = ReferenceScreenRes.Y * 0.75f;
                    tutorialarrows.Add(t);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.EarnHealth)
            {
                // Dice taps are turned off while these messages show.
                AllowDiceTaps = false;
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_EarnHealth, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
            }
            else if (tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack)
            {
                AllowDiceTaps = false;
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_SelectEnemiesNowDoubleIsRolled, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_TakeDamage)
            {
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_HealtDiceYouGotHit, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);

            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice)
            {///here you roll health dice
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_HealtDiceRollEm, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
                DrawTutorialArrow = true;
                // Three arrows, one over each of the first three dice, drawn 46.2 units above the
                // die at pixel scale.
                for (int i = 0; i < 3; i++)
                {
                    TutorialArrow t = new TutorialArrow(false);
                    t.vLocation = Gamedice[i].vLocation;
                    t.DrawOrigin.Y = 9;
                    t.scale = PixelScale;
                    t.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(t);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.healthForcePlayerToAttack)
            {
                // Enemy attacks are held back while the player is pushed to attack; the single
                // arrow sits at 83% width and 75% height.
                AllowEnemiesToAttack = false;
                DrawTutorialArrow = false;
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_HealtDiceAttack, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
                DrawTutorialArrow = true;
                TutorialArrow t = new TutorialArrow(false);
                t.vLocation = new Vector2(ReferenceScreenRes.X * 0.83f, ReferenceScreenRes.Y * 0.75f);
                t.scale = PixelScale;
                t.DrawOrigin.Y = 9;
                tutorialarrows.Add(t);
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_HealthGet)
            {
                AllowEnemiesToAttack = false;
                DrawTutorialArrow = false;
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_EarnedBackHealth, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_SafeDice)
            {
                AllowEnemiesToAttack = false;

                DrawTutorialArrow = false;
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_HealtDiceSafetyDice, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
            }
            else if (tutorialmode == ActiveTutorialMode.PoisonDice01)
            {
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_Poison01, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
                // Each poison message also restarts TutorialTimer at 0.2.
                TutorialTimer = 0.2f;
            }
            else if (tutorialmode == ActiveTutorialMode.PoisonDice02)
            {
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_Poison02, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
                TutorialTimer = 0.2f;
            }
            else if (tutorialmode == ActiveTutorialMode.PoisonDice03)
            {
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_Poison03, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
                TutorialTimer = 0.2f;
            }
            else if (tutorialmode == ActiveTutorialMode.PoisonDice04)
            {
                tutorialbox.SetUpTutorial(AllGameText.Tutorial_Poison04, GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
                TutorialTimer = 0.2f;
            }
        }
        /// <summary>
        /// Overwrites dice results for the active tutorial step. Every change sets RollResult and
        /// then rebuilds DrawRect from that result, so the face drawn matches the forced number.
        /// Assignments made later in the method replace earlier ones on the same die.
        /// </summary>
        public void ForceDice()
        {
            Vector2 Garbagevec2;
            // Holds the unused position output of GetRandomDrawRectangle.
            if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer ||//tutorial turn 2
                tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice)//tutorial turn 3
            {
                // The lesson needs two dice; with fewer, the tutorial is switched off and no
                // results are forced.
                if (Gamedice.Length < 2) { DeactivateTutorial(); }
                else
                {
                    // Rnd.Next(2, 7) returns 2 to 6, so no 1 can appear on these enemy rolls.
                    Gamedice[0].RollResult = Rnd.Next(2, 7);//numbers 2 and greater only
                    Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                    bool gopublicbit = true;
                    // Die 1 is re-rolled until it differs from die 0, which rules out doubles;
                    // four other values are always available.
                    while (gopublicbit)
                    { Gamedice[1].RollResult = Rnd.Next(2, 7); if (Gamedice[1].RollResult != Gamedice[0].RollResult) { gopublicbit = false; } }
                    Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[1].RollResult);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.EnemyRollsAOne ||
               tutorialmode == ActiveTutorialMode.EnemyRollsAOneHold)
            {
                // Uses monsters[1], so at least two monsters must exist. While that monster still
                // has more than one roll to make, die 0 shows 2 to 6; on its last roll, or if it
                // is not attacking, die 0 shows a 1.
                if (monsters[1].Attacking && monsters[1].monsterAIcontroller.NumberOfDiceRollsToMake > 1)
                {
                    Gamedice[0].RollResult = Rnd.Next(2, 7);
                    Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                }
                else
                {
                    // Switching to the Hold mode keeps this branch active on later calls, so the 1
                    // can be forced again.
                    tutorialmode = ActiveTutorialMode.EnemyRollsAOneHold;
                    Gamedice[0].RollResult = 1;
                    Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
            {
                Gamedice[0].RollResult = 4;
                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                Gamedice[1].RollResult = 6;
                Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[1].RollResult);
            }
            // A separate check on level 2 room 2 of the catching tutorial that runs whatever the
            // mode is, as long as monster 0 can be caught.
            if (ActiveLevel == 2 && Player.CompletedLevelsPerArea[0] == 1 && CurrentRoom == 2 && monsters[0].CanBeCaught)
            {
                // Picks one of four pairs: 0 and 1 both give 6 and 5, 2 gives 6 and 6, 3 gives 5
                // and 6.
                int ChosenDice = Rnd.Next(0, 4);
                int FirstRoll = 6; int SecondRoll = 5;//4 scenarios
                if (ChosenDice == 1) { FirstRoll = 6; SecondRoll = 5; }
                else if (ChosenDice == 2) { FirstRoll = 6; SecondRoll = 6; }
                else if (ChosenDice == 3) { FirstRoll = 5; SecondRoll = 6; }
                // Below 10 health the pick is overridden. For example, health 7 (more than 2)
                // gives 2 and 2, and health 2 gives 6 and 5; health of 10 or more keeps the random
                // pair.
                if (monsters[0].battledata.Health < 10)
                {
                    if (monsters[0].battledata.Health > 2)
                    {
                        FirstRoll = 2; SecondRoll = 2;
                    }
                    else { FirstRoll = 6; SecondRoll = 5; }
                }
                Gamedice[0].RollResult = FirstRoll;
                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                Gamedice[1].RollResult = SecondRoll;
                Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[1].RollResult);
            }
            // This chain runs after the checks above, so for a matching mode its results are the
            // ones left on the dice.
            if (tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
            {
                Gamedice[0].RollResult = 6;
                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                Gamedice[1].RollResult = 6;
                Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[1].RollResult);
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_ForceDice)
            {
                Gamedice[0].RollResult = 3;
                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                Gamedice[1].RollResult = 1;
                Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[1].RollResult);
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_ForceAI)
            {
                // The monster is cut to one roll so that the single forced 5 is its whole roll.
                monsters[0].monsterAIcontroller.NumberOfDiceRollsToMake = 1;
                Gamedice[0].RollResult = 5;
                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice)
            {
                // The three-die lesson writes Gamedice[2], so it needs at least three dice.
                Gamedice[0].RollResult = 4;
                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                Gamedice[1].RollResult = 2;
                Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[1].RollResult);
                Gamedice[2].RollResult = 5;
                Gamedice[2].DrawRect = Gamedice[2].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[2].RollResult);
            }
            else if (tutorialmode == ActiveTutorialMode.ForceDiceSoPlayerKills)
            {
                // Rnd.Next(0, 6) selects one of the six pairs below, which include doubles (5-5,
                // 6-6, 1-1) and pairs with a single 1.
                int SetInitialMonsterHealth = Rnd.Next(0, 6);
                int[] ForcedResults = new int[2];
                switch (SetInitialMonsterHealth)
                {
                    case 0: { ForcedResults[0] = 5; ForcedResults[1] = 6; break; }
                    case 1: { ForcedResults[0] = 5; ForcedResults[1] = 5; break; }
                    case 2: { ForcedResults[0] = 1; ForcedResults[1] = 6; break; }
                    case 3: { ForcedResults[0] = 5; ForcedResults[1] = 1; break; }
                    case 4: { ForcedResults[0] = 6; ForcedResults[1] = 6; break; }
                    case 5: { ForcedResults[0] = 1; ForcedResults[1] = 1; break; }
                }
                Gamedice[0].RollResult = ForcedResults[0];
                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[0].RollResult);
                Gamedice[1].RollResult = ForcedResults[1];
                Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out Garbagevec2, new Vector2(-1, -1), Gamedice[1].RollResult);
            }
        }
        /// <summary>
        /// Runs on every UpdateAI call after the controllers have updated. While the
        /// EnemyRollAsManyDice lesson is active and the controllers have not reported all monsters
        /// done, it sets monster 0's roll count back to 5, which overwrites any change the
        /// controller made in that call.
        /// </summary>
        void CheckMonstersForTutorial(bool AllMonstersAttacked)
        {
            if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice && !AllMonstersAttacked)
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    if (monsters[i].Attacking)
                    {
                        // The loop visits every monster, but only index 0 is changed, and only
                        // while it is attacking.
                        if (i == 0) { monsters[i].monsterAIcontroller.NumberOfDiceRollsToMake = 5; }
                    }
                }
            }
        }
    }
}
