/*
 * Configures the menu tutorials inside the game class: assigning a pet monster, revealing the eco
 * house, building dice, capture dice, the dice smasher and assigning items. Each public method is
 * a chain of checks on the shared tutorialmode field and sets up only the step that matches, so
 * the caller must set tutorialmode first; an unlisted mode changes nothing. A step may set the
 * tutorial box text and position, the tutorial arrows, the forced fade alpha, feature-disable
 * flags and tap locks, and may top up player resources so the step can be finished. Arrows are
 * appended to the shared tutorialarrows list, and only some steps replace that list first, so
 * arrows from earlier steps can stay on screen.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.Xml.Serialization;
using Ionic.Zlib;

namespace PrilaTro
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Sets up the pet-monster assignment tutorial that is reached through the town view, one
        /// step per call: open the map, move to town, point at the monster pen, point at a monster
        /// slot, then show a summary.
        /// </summary>
        public void SetUpMonsterAssignTutorialViaTownView()
        {
            // The first step opens the map, hides the Kong button, unlocks the monster-select
            // structure and makes sure the hero has a pet to assign.
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
            {
                //Start by opening the map!
                DoSwipeIntro();
                feature_KongButtonDisabled = true;
                // Sets the construction level of the monster-select home village piece to 1, so
                // the building is there for the later steps, which point at the monster pen.
                Player.BuildingConstructionLevel[PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterSelect)] = 1;
                // A MonsterID of -1 marks the first pet slot of the first hero as empty. The slot
                // is filled only then, so an existing pet is never replaced when this step runs
                // again.
                if (localplayer.heroes[0].PetMonsters[0].MonsterID == -1)
                {
                    // Builds pet monster 30 from its template data. MaxHealth is set to 10 here,
                    // while the battle health bar below takes its starting value from MonsterData
                    // for the same ID.
                    localplayer.heroes[0].PetMonsters[0].MonsterID = 30;
                    localplayer.heroes[0].PetMonsters[0].MaxHealth = 10;
                    localplayer.heroes[0].PetMonsters[0].petmonster = new Monster(Game1.Rnd, 0, 30, false, 0);
                    localplayer.heroes[0].PetMonsters[0].petmonster.SetUpBasicMonsterInfo();
                    localplayer.heroes[0].PetMonsters[0].petmonster.SetUpPetMonster();
                    localplayer.heroes[0].PetMonsters[0].petmonster.SetMonsterData(30, Rnd);
                    localplayer.heroes[0].PetMonsters[0].petmonster.battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[30].StartingHealth);
                    localplayer.heroes[0].PetMonsters[0].petmonster.TemplateCharacterArrayIndexID = 30;
                    // The pet gets four dice slots. Only slot 0 can be used, as an attack die, and
                    // the other three are set to Locked.
                    localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList = new DiceType[4];
                    localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[0] = DiceType.Attack;
                    localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[1] = DiceType.Locked;
                    localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[2] = DiceType.Locked;
                    localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[3] = DiceType.Locked;
                }
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster02_GoToTown)
            {
                // Waits half a second on the tutorial timer before the transition to town starts.
                // The later steps in this method set the timer to 0.
                this.TutorialTimer = 0.5f;

                SetUpTransitionToTown();
                // Hides the town hint UI so it does not compete with the tutorial box and arrow
                // added in the next step.
                Feature_TownHintUIDisabled = true;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
            {
                this.TutorialTimer = 0.0f;
                // Turns on the hint flag of the horizontal world-map location manager for the step
                // where the player must tap the monster pen.
                WorldMapHorizontalLocationManager.HintActivated = true;
                tutorialbox.SetUpTutorial(TransitionalText.TutorialSelectMonsterHome, GameFont, ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen, true, new Vector2(300, 100f), "XXXXXXXXXXXXXXXXXXXXXXXX", 4f);
                TutorialArrow tarrow = new TutorialArrow(false);
                // The arrow position comes from GetArrowToPointAtMonsterPenLocation instead of
                // fixed coordinates, and it is drawn at full pixel scale.
                tarrow.vLocation = GetArrowToPointAtMonsterPenLocation();
                tarrow.DrawOrigin.Y = 9f;
                tarrow.scale = PixelScale * 1.0f;
                this.tutorialarrows.Add(tarrow);
                this.DrawTutorialArrow = true;

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot)
            {
                // Replacing the list removes the monster-pen arrow from the previous step, so only
                // the slot arrow below is drawn.
                this.tutorialarrows = new List<TutorialArrow>();
                ScreenFadeForceDrawAlphaForMenuTutorials = 0;
                // Moves the customization OK button off screen, so the player can only go on by
                // tapping the monster slot.
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SelectMonster_TapMonster, GameFont, tutorialmode, true, new Vector2(30f, 85f), "XXXXXXXXX", 3.7f);
                this.DrawTutorialArrow = true;

                TutorialArrow tarrow = new TutorialArrow(false);
                // The arrow starts at X 326, Y 0. The offset below scales with the upward
                // screen-ratio multiplier, so with a multiplier of 1 the arrow ends at Y 110 - 50
                // = 60, and it is turned to point up.
                tarrow.vLocation = new Vector2(326, 0f);
                tarrow.DrawOrigin.Y = 9f;
                tarrow.scale = PixelScale * 0.5f;
                tarrow.vLocation.Y += 110f * ScreenRatioUpwardsMultiplier.Y - 50f;
                tarrow.ArrowPointsUp = true;
                this.tutorialarrows.Add(tarrow);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster05_Summary)
            {
                // The summary step clears every arrow and stops drawing them, keeping only the
                // summary text.
                this.tutorialarrows = new List<TutorialArrow>();
                this.DrawTutorialArrow = false;
                ScreenFadeForceDrawAlphaForMenuTutorials = 0;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SelectMonster_Summary1, GameFont, tutorialmode, true, new Vector2(50f, 85f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                //Disable all the taps
                for (int q = 1; q < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; q++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[q].DisableTaps = true;
                }
                for (int q = 0; q < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; q++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].DisableTaps = true;
                }
            }
        } //end Function

        /// <summary>
        /// Sets up a variant of the monster assignment tutorial that starts from a tap on a menu
        /// marker. Its slot and summary steps match those in SetUpMonsterAssignTutorialViaTownView.
        /// </summary>
        public void SetUpMonsterAssignTutorialOldMethod()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
            {
                // Both button collections may be null depending on which menu is open, so each one
                // is checked before its buttons are disabled.
                if (submenubuttons != null)
                {
                    foreach (FramedButton fb in submenubuttons)
                    {
                        fb.SetDisabled();
                    }
                }
                if (this.framedbuttons != null)
                {
                    foreach (FramedButton fb in framedbuttons)
                    {
                        fb.SetDisabled();
                    }
                }
                // With the buttons above disabled, this also disables the full status bar, the
                // back-to-map button and the Kong button, and dims the screen by 0.3, leaving the
                // tutorial target as the only thing to interact with.
                Feature_MenuStatusBarFullyDisabled = true;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SelectMonster, GameFont, tutorialmode, true, new Vector2(80f, 340f), "XXXXXXXXXXXXXXXXXXXXXX", 4f);
                if (WorldMap.BackToMapButton != null) WorldMap.BackToMapButton.SetDisabled();
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;
                feature_KongButtonDisabled = true;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot)
            {
                // Starts a fresh arrow list holding one small upward arrow. Its Y is 110 times the
                // upward screen-ratio multiplier minus 50, which is 60 when the multiplier is 1.
                this.tutorialarrows = new List<TutorialArrow>();
                ScreenFadeForceDrawAlphaForMenuTutorials = 0;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SelectMonster_TapMonster, GameFont, tutorialmode, true, new Vector2(30f, 85f), "XXXXXXXXX", 3.7f);
                this.DrawTutorialArrow = true;

                TutorialArrow slotarrow = new TutorialArrow(false);
                slotarrow.vLocation = new Vector2(326, 0f);
                slotarrow.DrawOrigin.Y = 9f;
                slotarrow.scale = PixelScale * 0.5f;
                slotarrow.vLocation.Y += 110f * ScreenRatioUpwardsMultiplier.Y - 50f;
                slotarrow.ArrowPointsUp = true;
                this.tutorialarrows.Add(slotarrow);
            }
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_Summary)
            {
                // The summary step hides the arrows and removes the dimming, then locks every icon
                // except grid icon 0.
                this.DrawTutorialArrow = false;
                ScreenFadeForceDrawAlphaForMenuTutorials = 0;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SelectMonster_Summary1, GameFont, tutorialmode, true, new Vector2(50f, 85f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                //Disable all the taps
                for (int q = 1; q < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; q++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[q].DisableTaps = true;
                }
                for (int q = 0; q < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; q++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].DisableTaps = true;
                }
            }
        } //end Function

        /// <summary>
        /// Steps through the eco house reveal tutorial: swipe to the map, scroll to the house,
        /// repair it, wait for the build, then show two summary pages.
        /// </summary>
        public void SetUpEcoHouseRevealTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap)
            {
                //Start by opening the map!
                DoSwipeIntro();
                feature_KongButtonDisabled = true;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {
                this.tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial02_VerticalDrag, this.GameFont, tutorialmode, true, new Vector2(50f, 85f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                // The scroll step shows an animated finger swipe. A new
                // MenuTutorialFingerSwipeExample is created each time this step starts, and the
                // build step that follows turns the drawing off again.
                this.DrawFingerSwipe = true;
                this.fingerswipeexample = new MenuTutorialFingerSwipeExample(false);

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
            {
                this.tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial03_repairHome, this.GameFont, tutorialmode, true, new Vector2(50f, 85f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                this.DrawFingerSwipe = false;

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild)
            {
                // While the build is running, the box is loaded with the repair text at a lower
                // position but hidden. The summary step below turns DrawTutorialBox back on before
                // it sets new text.
                this.tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial03_repairHome, this.GameFont, tutorialmode, true, new Vector2(50f, 120f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                this.DrawTutorialBox = false;

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse05_Summary)
            {
                this.DrawTutorialBox = true;
                this.tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial04_Summary, this.GameFont, tutorialmode, true, new Vector2(50f, 120f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2)
            {
                this.tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial04_Summary2, this.GameFont, tutorialmode, true, new Vector2(50f, 85f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);

            }
        }

        /// <summary>
        /// Walks through the dice-building tutorial: open a hero, tap a dice slot, open the dice
        /// screen, buy plans, leave the recipe screen, then assign the new die.
        /// </summary>
        public void SetUpDiceBuildingTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.MenuBuildDice01)
            {
                // Raises the player's coins to at least 200 so the build can be paid for. A player
                // who already has more keeps the larger amount.
                if (localplayer.Coins < 200)
                {
                    localplayer.Coins = 200;
                }
                this.DrawTutorialArrow = true;
                if (submenubuttons != null)
                {
                    foreach (FramedButton fb in submenubuttons)
                    {
                        fb.SetDisabled();
                    }
                }
                if (this.framedbuttons != null)
                {
                    foreach (FramedButton fb in framedbuttons)
                    {
                        fb.SetDisabled();
                    }
                }
                Feature_MenuStatusBarFullyDisabled = true;
                // The fade is set to 0 here and set to 0.3 again after the tutorial box is set up,
                // so the screen is dimmed by 0.3 when this step ends.
                this.ScreenFadeForceDrawAlphaForMenuTutorials = 0f;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                this.tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildDice, this.GameFont, tutorialmode, true, new Vector2(120f, 340f), "XXXXXXXXXXXXXXXXXXXXXX", 4f);
                if (WorldMap.BackToMapButton != null) WorldMap.BackToMapButton.SetDisabled();
                this.ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;
                feature_KongButtonDisabled = true;

                // This loop runs once and adds one half-scale arrow at X 73. Its Y is 205 - 46.2 =
                // 158.8.
                for (int q = 0; q < 1; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.vLocation = new Vector2(73f, 205f);
                    tarrow.DrawOrigin.Y = 9f;
                    tarrow.scale = PixelScale * 0.5f;
                    tarrow.vLocation.Y -= 46.2f;
                    this.tutorialarrows.Add(tarrow);
                }

            }

            else if ((tutorialmode == ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot))
            {
                // Every non-grid icon stays tappable only if it is an active monster slot, full or
                // empty. All other non-grid icons and every grid icon are locked, so the player
                // can only tap a dice slot.
                for (int q = 0; q < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; q++)
                {
                    if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].IconType != CharacterSelectIconType.MonsterSlotActiveFull && character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].IconType != CharacterSelectIconType.MonsterSlotActiveEmpty)
                    {
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].DisableTaps = true;
                    }
                }
                for (int q = 0; q < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; q++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[q].DisableTaps = true;
                }
                this.DrawTutorialArrow = true;
                this.tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildDice2, this.GameFont, tutorialmode, true, new Vector2(120f, 450f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);
                // Adds two full-scale arrows at Y 689.6 - 46.2 = 643.4. The first stays at X 84
                // and the second moves to X 180, one for each slot being pointed at.
                for (int q = 0; q < 2; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.vLocation = new Vector2(84f, 689.6f);
                    tarrow.DrawOrigin.Y = 9f;
                    tarrow.scale = PixelScale*1f;
                    tarrow.vLocation.Y -= 46.2f;
                    if (q == 1) tarrow.vLocation.X = 180f;
                    this.tutorialarrows.Add(tarrow);
                }

            }

            else if ((tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe))
            {
                this.DrawTutorialArrow = true;
                // Adds two arrows at X 620, Y 168 - 46.2 = 121.8 and locks dice customization.
                for (int q = 0; q < 2; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.vLocation = new Vector2(620, 168);
                    tarrow.DrawOrigin.Y = 9f;
                    tarrow.scale = PixelScale;
                    tarrow.vLocation.Y -= 46.2f;
                    this.tutorialarrows.Add(tarrow);
                }
                Feature_Customization_DiceCustomizationDisabled = true;
                this.tutorialbox.SetUpTutorial("sdsdssd", this.GameFont, tutorialmode, true, new Vector2(120f, 450f), "XXXXXXXXXXXXXXXXXX", 4f);
                // The box is set up but marked as inactive for updates in this step.
                this.tutorialbox.ActiveForUpdate = false;
            }

            else if ((tutorialmode == ActiveTutorialMode.MenuBuildDice4_BuyPlans))
            {
                // Moves the dice shop back button off screen during the purchase step, so the
                // player finishes buying before leaving.
                DiceShopButtons.LerpOffBackButton_ForTutorial = true;
                // Raises the shard counts to at least 3 normal and 1 rare so the plans can be
                // bought. Larger counts are left as they are.
                if (localplayer.DiceShardInventory.NormalShardCount < 3)
                {
                    localplayer.DiceShardInventory.NormalShardCount = 3;
                }
                if (localplayer.DiceShardInventory.RareShardCount < 1)
                {
                    localplayer.DiceShardInventory.RareShardCount = 1;
                }
                this.tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildDice3, this.GameFont, tutorialmode, true, new Vector2(120f, 150f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);
            }

            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen)
            {
                // Uses the same two arrows at (620, 121.8) and the same customization lock as the
                // MenuBuildDice3_Appe step, with new text placed at (30, 160).
                this.DrawTutorialArrow = true;
                for (int q = 0; q < 2; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.vLocation = new Vector2(620, 168);
                    tarrow.DrawOrigin.Y = 9f;
                    tarrow.scale = PixelScale;
                    tarrow.vLocation.Y -= 46.2f;
                    this.tutorialarrows.Add(tarrow);
                }
                Feature_Customization_DiceCustomizationDisabled = true;
                this.tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildDice6, this.GameFont, tutorialmode, true, new Vector2(30f, 160f), "XXXXXXXXXXXXXXXXXX", 4f);
            }

            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
            {
                this.DrawTutorialArrow = true;
                TutorialArrow tarrow = new TutorialArrow(false);
                // One arrow at X 280, Y 490 - 46.2 = 443.8 points at where the new die is
                // assigned.
                tarrow.vLocation = new Vector2(280, 490);
                tarrow.DrawOrigin.Y = 9f;
                tarrow.scale = PixelScale;
                tarrow.vLocation.Y -= 46.2f;
                this.tutorialarrows.Add(tarrow);
                this.tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildDice7, this.GameFont, tutorialmode, true, new Vector2(50f, 100f), "XXXXXXXXXXXXXXXXXX", 4f);
                this.DrawTutorialArrow = true;
            }
        }

        /// <summary>
        /// Steps through the capture-dice tutorial: tap a hero, tap the capture die, build it, then
        /// show a summary. Every step dims the screen by 0.4.
        /// </summary>
        public void SetUpCaptureDiceTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
            {
                // The first step replaces the tutorial box with a new instance, so no state from
                // an earlier tutorial box is carried into this one.
                tutorialbox = new TutorialBox();
                // Disables stamina in this mode, then disables the menu controls before the box
                // and arrow are set up.
                Feature_SP_Stamina_Disabled = true;
                this.DisableAllTheShitOnTheMenu();
                this.DrawTutorialArrow = true;
                this.TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildCaptureDice01, this.GameFont, tutorialmode, true, new Vector2(60f, 320f), "XXXXXXXXXXXXXXXXXXXXXX", 4f);
                // This loop runs once and adds one half-scale arrow at X 73, Y 205 - 46.2 = 158.8,
                // the same spot used by the first dice-building and item steps.
                for (int q = 0; q < 1; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.vLocation = new Vector2(73f, 205f);
                    tarrow.DrawOrigin.Y = 9f;
                    tarrow.scale = PixelScale * 0.5f;
                    tarrow.vLocation.Y -= 46.2f;
                    this.tutorialarrows.Add(tarrow);
                }
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;

            }


            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
            {
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildCaptureDice02, this.GameFont, tutorialmode, true, new Vector2(120f, 350f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);

                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

                // As in the dice-building tutorial, only active monster slots stay tappable, and
                // every grid icon is locked.
                for (int q = 0; q < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; q++)
                {
                    if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].IconType != CharacterSelectIconType.MonsterSlotActiveFull && character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].IconType != CharacterSelectIconType.MonsterSlotActiveEmpty)
                    {
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[q].DisableTaps = true;
                    }
                }
                for (int q = 0; q < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; q++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[q].DisableTaps = true;
                }
                this.TutorialTimer = 1f;
                Feature_Customization_DiceCustomizationDisabled = true;
                this.DrawTutorialArrow = true;
                // This arrow keeps its default draw origin and is placed directly at (870, 520) at
                // full pixel scale, with no 46.2 upward shift.
                for (int q = 0; q < 1; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.scale = PixelScale;
                    tarrow.vLocation.Y = 520;
                    tarrow.vLocation.X = 870;
                    this.tutorialarrows.Add(tarrow);
                }
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice)
            {
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
                this.TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildCaptureDice03, this.GameFont, tutorialmode, true, new Vector2(50f, 40f), "XXXXXXXXXX", 4f, true);
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary)
            {
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
                // The summary step uses a shorter 0.3 timer than the 1-second timer of the earlier
                // capture steps.
                this.TutorialTimer = 0.3f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_BuildCaptureDice04, this.GameFont, tutorialmode, true, new Vector2(40f, 40f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
            }
        }

        /// <summary>
        /// Steps through the dice smasher tutorial: open the inventory, go to the smasher, add a
        /// die, smash it, then show a summary. Every step from the second one on locks the smasher
        /// buttons through a static flag on DiceSmasher.
        /// </summary>
        public void SetUpDiceSmasherTutorial()
        {

            if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
            {
                this.TutorialTimer = 0.5f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SmashDice_SelectIventory, this.GameFont, tutorialmode, true, new Vector2(40f, 220f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
                this.DrawTutorialArrow = true;
                TutorialArrow tarrow = new TutorialArrow(false);
                // The arrow is placed at (510, 95) and flipped with FlipArrow so it faces the
                // inventory button.
                tarrow.scale = PixelScale;
                tarrow.vLocation.Y = 95;
                tarrow.vLocation.X =  510;
                tarrow.FlipArrow();
                this.tutorialarrows.Add(tarrow);
                // If the player has no uncut dice, one is added so the smash steps can be
                // completed. A player who already has some gets none.
                if (Player.UncutDiceCount == 0)
                {
                    UncutDice.AddUncutDice(1, localplayer);
                }
                
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
            {
                // The smasher's own buttons are locked through this static flag, and the screen is
                // dimmed by 0.3 while a flipped arrow at (850, 410) points to the smasher.
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                this.TutorialTimer = 0.5f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SmashDice_PressSmash, this.GameFont, tutorialmode, true, new Vector2(160f, 550f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;
                this.DrawTutorialArrow = true;
                TutorialArrow tarrow = new TutorialArrow(false);
                tarrow.scale = PixelScale;
                tarrow.vLocation.X = 850;
                tarrow.vLocation.Y = 410;
                tarrow.FlipArrow();
                this.tutorialarrows.Add(tarrow);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                this.TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SmashDice_AddDice, this.GameFont, tutorialmode, true, new Vector2(100f, 80f), "XXXXXXXXXXXXXXXXXXXXXX", 4f, true);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher4_TapSmash)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                this.TutorialTimer = 1f;
                // The smash step reuses the PressSmash text from the go-to-smasher step, placed
                // higher at (100, 80).
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SmashDice_PressSmash, this.GameFont, tutorialmode, true, new Vector2(100f, 80f), "XXXXXXXXXXXXXXXXXXXXXX", 4f, true);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                this.TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_SmashDice_Summary, this.GameFont, tutorialmode, true, new Vector2(150f, 150f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
            }
        }
        /// <summary>
        /// Steps through item assignment: tap any character, open the items view, view an item's
        /// details, then tap an empty item slot.
        /// </summary>
        public void SetUpAssignItemsTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter)
            {
                // Checks every unassigned item count. If none is above zero, item index 3 is set
                // to 1, so the player always has at least one item to assign.
                bool NoItems = true;
                for (int q = 0; q < localplayer.ItemsCollected_Unassigned.Length; q++)
                {
                    if (localplayer.ItemsCollected_Unassigned[q] > 0)
                    {
                        NoItems = false;
                    }
                }
                if (NoItems == true)
                {
                    localplayer.ItemsCollected_Unassigned[3] = 1;
                }

                // Locks capture-dice and dice customization so the only open path in the
                // customization screen is the items view.
                Feature_Customization_CaptureDiceDisabled = true;
                Feature_Customization_DiceCustomizationDisabled = true;
                this.TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_Items, this.GameFont, tutorialmode, true, new Vector2(60f, 320f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
                this.DisableAllTheShitOnTheMenu();
                // This loop runs once and adds one half-scale arrow at (73, 158.8), then moves the
                // OK button off screen.
                for (int q = 0; q < 1; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.vLocation = new Vector2(73f, 205f);
                    tarrow.DrawOrigin.Y = 9f;
                    tarrow.scale = PixelScale * 0.5f;
                    tarrow.vLocation.Y -= 46.2f;
                    this.tutorialarrows.Add(tarrow);
                }
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems)
            {
                this.TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_Items2_SelectItemView, this.GameFont, tutorialmode, true, new Vector2(120f, 440f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
                for (int q = 0; q < 1; q++)
                {
                    TutorialArrow tarrow = new TutorialArrow(false);
                    tarrow.DrawOrigin.Y = 9f;
                    tarrow.scale = PixelScale;
                    // The arrow's Y is measured from the reference resolution height, 110 units
                    // above its bottom edge, at X 585.
                    tarrow.vLocation.Y = ReferenceScreenRes.Y - 110;
                    tarrow.vLocation.X = 585;
                    this.tutorialarrows.Add(tarrow);
                }
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
            {
                this.TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_Items3_BasicInstructions, this.GameFont, tutorialmode, true, new Vector2(70f, 330f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_Items04_TapEmptyItemSlot)
            {
                this.TutorialTimer = 1f;
                // The empty-slot step reuses the basic-instructions text from the previous step,
                // placed at (150, 150).
                tutorialbox.SetUpTutorial(AllGameText.MenuTutorial_Items3_BasicInstructions, this.GameFont, tutorialmode, true, new Vector2(150f, 150f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f, true);
            }

        }
    } //end class
} //end namespace
