/*
 * Runs the per-frame update of several step-by-step menu tutorials as part of Game1: town reveal,
 * monster assignment, eco house reveal, dice building, capture dice and dice smashing. Each method
 * checks the current tutorialmode and restricts what the player can reach for that step. It does
 * this by overwriting taps in MultiTouchTapArray or ReleaseTapArray with negative positions,
 * disabling buttons and icons, or resetting drag state. It then calls DeactivateMenuTutorial once
 * the game state shows the asked action happened. The caller's EmptyInputs and AllowTextSkip flags
 * come in by reference: most interactive steps set EmptyInputs false, and some do so only after
 * TutorialTimer has fallen below a threshold. tutorialbox.CheckForTapToSkipText is usually called
 * after the taps are filtered, so it sees the same filtered taps.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro
{
    public partial class Game1 : Game
    {
        #region update overlay tutorials


        /// <summary>
        /// Handles each town reveal step. Each branch ends its step on a different condition:
        /// reaching the map view, reaching the town view, the overworld hint manager turning on or
        /// off, leaving the town view, or leaving the map view.
        /// </summary>
        public void UpdateMenuTutorialTownReveal(ref bool EmptyInputs, Player localplayer)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
            {
                EmptyInputs = false;

                // Moves to (-10000, -10000) any tap whose X exceeds
                // IdentifierUncutDice_Pack_hardcoded_price4, or whose Y lies outside the band from
                // IdentifierUncutDice_Pack_hardcoded_price5 to 600. Later X > 0 or X >= 0 tests
                // then treat that slot as empty. For example, a tap at Y 650 is discarded, while a
                // tap inside the band and left of that X limit is kept.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    if (MultiTouchTapArray[i].X > IdentifierUncutDice_Pack_hardcoded_price4 || MultiTouchTapArray[i].Y < IdentifierUncutDice_Pack_hardcoded_price5 || MultiTouchTapArray[i].Y > 600)
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);

                DrawTutorialArrow = false;

                // Runs only while the button's current or target X is positive, so it stops once
                // the button sits at or below zero. After LerpOffScreen, vLocation is set straight
                // to ActiveTargetLocation, so the button jumps to its target instead of sliding
                // there.
                if (WorldMap.BackToMapButton.vLocation.X > 0 || WorldMap.BackToMapButton.ActiveTargetLocation.X > 0)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                }

                // The step ends as soon as the world map view is showing.
                if (WorldMap.ViewingMapNotQuests)
                    DeactivateMenuTutorial();

                // Runs after the tap filter, so only taps inside the allowed band can advance the
                // text.
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownRevealClickToTown)
            {
                EmptyInputs = false;

                // Uses the same tap band as the previous step: X no greater than
                // IdentifierUncutDice_Pack_hardcoded_price4, and Y from
                // IdentifierUncutDice_Pack_hardcoded_price5 to 600.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    if (MultiTouchTapArray[i].X > IdentifierUncutDice_Pack_hardcoded_price4 || MultiTouchTapArray[i].Y < IdentifierUncutDice_Pack_hardcoded_price5 || MultiTouchTapArray[i].Y > 600)
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);

                // The step ends once the overworld town view is showing.
                if (WorldMap.ViewingOverWorldTown)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown ||
                tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2)
            {
                // Dismissal waits until the paragraph has finished. After that, either a tap with
                // positive X in slot 0 or the back button ends the step.
                if (tutorialbox.paragraph.ParagraphIsComplete)
                {
                    if (MultiTouchTapArray[0].X > 0)
                        DeactivateMenuTutorial();
                    else if (localplayer.playerinput.BackbuttonPressed)
                        DeactivateMenuTutorial();
                }

                // Slot 0 of the release array is overwritten every frame of these steps, so any
                // later X >= 0 or X > 0 test on it finds no release.
                ReleaseTapArray[0] = new Vector2(-1000, -1000);
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

                // Sets the hint flag and clears drag state every frame, so a drag started during
                // this step yields no movement vector.
                WorldMapHorizontalLocationManager.HintActivated = true;
                DragActive = false;
                DragVectorThisFrame = Vector2.Zero;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
            {
                // Drag state is reset every frame, as in the introduction steps.
                DragActive = false; DragVectorThisFrame = Vector2.Zero;

                EmptyInputs = false;

                // Ends when the overworld hint manager becomes active. The wait-for-repair step
                // ends on the opposite condition, so these two steps pair up.
                if (PrilaTro.Overworld.OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitForPlayerToClickRepair)
            {
                ReleaseTapArray[0] = new Vector2(-1000, -1000);
              
                // Inputs are let through only after TutorialTimer has dropped below -0.3.
                if (TutorialTimer < -0.3f)
                    EmptyInputs = false;

                // Ends when the hint manager is no longer active, which follows the activation
                // watched for in the previous step.
                if (PrilaTro.Overworld.OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == false)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired)
            {
                // The release in slot 0 is discarded every frame while the repaired message shows.
                ReleaseTapArray[0] = new Vector2(-1000, -1000);

                // Dismissal waits for the full paragraph, then accepts a slot 0 tap with positive
                // X or the back button.
                if (tutorialbox.paragraph.ParagraphIsComplete)
                {
                    if (MultiTouchTapArray[0].X > 0)
                        DeactivateMenuTutorial();
                    else if (localplayer.playerinput.BackbuttonPressed)
                        DeactivateMenuTutorial();
                }

                // This branch passes false where most branches pass true.
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);


                DragActive = false; DragVectorThisFrame = Vector2.Zero;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
            {
                ReleaseTapArray[0] = new Vector2(-1000, -1000);

                EmptyInputs = false;

                // The step ends once the town view is no longer showing.
                if (WorldMap.ViewingOverWorldTown == false)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName)
            {
                EmptyInputs = false;

                // Only real taps (X >= 0) are tested, so slots already cleared are skipped. A kept
                // tap needs X no greater than IdentifierUncutDice_Pack_hardcoded_price4 and Y from
                // 150 to 320; a tap at Y 340, for example, is moved off to (-10000, -10000).
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    if (MultiTouchTapArray[i].X >= 0)
                        if (MultiTouchTapArray[i].X > IdentifierUncutDice_Pack_hardcoded_price4 || MultiTouchTapArray[i].Y < 150 || MultiTouchTapArray[i].Y > 320)
                            MultiTouchTapArray[i] = new Vector2(-10000, -10000);

                // The step ends once the map view is no longer showing.
                if (WorldMap.ViewingMapNotQuests == false)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
        }

        /// <summary>
        /// Handles the town-based monster assignment steps 01, 03, 04 and 05. It reads localplayer
        /// from Game1 rather than from a parameter.
        /// </summary>
        public void UpdateAssignMonsterTutorial_ViaTown(ref bool EmptyInputs)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
            {
                // Snaps the back-to-map button to its off-screen target whenever its current or
                // target X is positive, the same as in the town reveal.
                if (WorldMap.BackToMapButton.vLocation.X > 0 || WorldMap.BackToMapButton.ActiveTargetLocation.X > 0)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                }

                EmptyInputs = false;

                // Applies the same tap band as the town reveal zoom-out step before the skip check
                // runs.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    if (MultiTouchTapArray[i].X > IdentifierUncutDice_Pack_hardcoded_price4 || MultiTouchTapArray[i].Y < IdentifierUncutDice_Pack_hardcoded_price5 || MultiTouchTapArray[i].Y > 600)
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);

                if (WorldMap.ViewingOverWorldTown)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
            {
                DragActive = false;
                DragVectorThisFrame = Vector2.Zero;

                EmptyInputs = false;

                // Text can be skipped only while the paragraph is still running and TutorialTimer
                // is below -0.4.
                if (tutorialbox.paragraph.ParagraphIsComplete == false && TutorialTimer < -0.4f)
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray,false ,localplayer);

                // Both conditions must hold: the hint manager has closed and the map view is not
                // showing.
                if (PrilaTro.Overworld.OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == false
                    && WorldMap.ViewingMapNotQuests == false)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot)
            {
                // The arrow stays requested every frame. Inputs are let through only after
                // TutorialTimer passes -1.
                DrawTutorialArrow = true;

                if (TutorialTimer < -1)
                    EmptyInputs = false;

                // Assigned becomes true if any entry of hero 0's
                // PetMonstersAssignToParty_IndexFromPetMonsters is 0 or more, with -1 and below
                // taken as empty. For example, {-1, 2} counts as assigned and ends the step.
                bool Assigned = false;

                for (int i = 0; i < localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    if (localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        Assigned = true;

                if (Assigned)
                    DeactivateMenuTutorial();

                // The arrow logic runs only when grid icon 0 or grid icon 1 is hot-selected and
                // has IconType BackUpMonster_Full.
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                    if ((character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].HotSelected && character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].IconType == CharacterSelectIconType.BackUpMonster_Full) ||
                        (character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].HotSelected && character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].IconType == CharacterSelectIconType.BackUpMonster_Full))
                    {
                        DrawTutorialArrow = true;
                        bool AddArrow = true;

                        // An arrow is built only if none sits at the exact X that this code gives
                        // its own arrow. The same expression is used for both, so the float
                        // comparison matches and the arrow is not rebuilt every frame.
                        foreach (TutorialArrow arrow in tutorialarrows)
                            if (arrow.vLocation.X == 390 + 65f * ScreenRatioUpwardsMultiplier.Y)
                                AddArrow = false;

                        if (AddArrow)
                        {
                            // The list is replaced, not appended to, so the new arrow is the only
                            // one.
                            tutorialarrows = new List<TutorialArrow>();
                            TutorialArrow tutorialarrow = new TutorialArrow(false);
                            tutorialarrow.vLocation = new Vector2(0, 0);
                            tutorialarrow.DrawOrigin.Y = 9;
                            tutorialarrow.scale = PixelScale * 0.5f;
                            // The X offset scales with ScreenRatioUpwardsMultiplier.Y. With a
                            // multiplier of 1, the arrow lands at (455, 245) and points up.
                            tutorialarrow.vLocation.X += 390 + 65f * ScreenRatioUpwardsMultiplier.Y;
                            tutorialarrow.vLocation.Y += 245;
                            tutorialarrow.ArrowPointsUp = true;
                            tutorialarrows.Add(tutorialarrow);
                        }
                    }


            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster05_Summary)
            {
                // The arrow list is emptied every frame while the summary shows, which removes the
                // slot arrow from the previous step.
                DrawTutorialArrow = true;
                tutorialarrows = new List<TutorialArrow>();

                // The summary closes after the paragraph finishes, on a slot 0 tap with positive X
                // or the back button.
                if (tutorialbox.paragraph.ParagraphIsComplete)
                {
                    if (MultiTouchTapArray[0].X > 0)
                        DeactivateMenuTutorial();
                    else if (localplayer.playerinput.BackbuttonPressed)
                        DeactivateMenuTutorial();
                }

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
        }

        /// <summary>
        /// Handles the TapExclaim, TapMonsterSlot and Summary assignment steps with three separate
        /// if tests rather than an else chain.
        /// </summary>
        public void UpdateAssignMonsterTutorialold(ref bool EmptyInputs)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
            {
                // Every submenu and framed button is disabled, and taps on non-grid icons 0 and 2
                // are blocked when present. Icon 1 stays tappable.
                foreach (FramedButton button in submenubuttons) 
                    button.SetDisabled();

                foreach (FramedButton button in framedbuttons ) 
                    button.SetDisabled();

                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[0] != null)
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[0].DisableTaps = true;

                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2] != null)
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2].DisableTaps = true;


                // Inputs are let through once TutorialTimer goes below zero.
                if (TutorialTimer < 0)
                    EmptyInputs = false;

                // The back button is moved off screen, snapped to its target and disabled, but
                // only if it exists.
                if (WorldMap.BackToMapButton != null)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                    WorldMap.BackToMapButton.SetDisabled();
                }


                // Ends when the character select screen switches to MonsterSelect.
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                    DeactivateMenuTutorial();

            }

            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot)
            {
                DrawTutorialArrow = true;

                if (TutorialTimer < -1)
                    EmptyInputs = false;

                bool Assigned = false;

                // A party slot holding an index of 0 or more counts as assigned, the same test as
                // in the town-based version.
                for (int i = 0; i < localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    if (localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        Assigned = true;

                if (Assigned)
                    DeactivateMenuTutorial();


                // The arrow is built under the same condition and at the same position, (390 + 65
                // × ScreenRatioUpwardsMultiplier.Y, 245), as in the town-based version.
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                    if ((character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].HotSelected && character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].IconType == CharacterSelectIconType.BackUpMonster_Full) ||
                        (character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].HotSelected && character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].IconType == CharacterSelectIconType.BackUpMonster_Full))
                    {
                        DrawTutorialArrow = true;
                        bool AddArrow = true;

                        foreach (TutorialArrow arrow in tutorialarrows)
                            if (arrow.vLocation.X == 390 + 65f * ScreenRatioUpwardsMultiplier.Y)
                                AddArrow = false;

                        if (AddArrow)
                        {
                            tutorialarrows = new List<TutorialArrow>();
                            TutorialArrow tutorialarrow = new TutorialArrow(false);
                            tutorialarrow.vLocation = new Vector2(0, 0);
                            tutorialarrow.DrawOrigin.Y = 9;
                            tutorialarrow.scale = PixelScale * 0.5f;
                            tutorialarrow.vLocation.X += 390 + 65f * ScreenRatioUpwardsMultiplier.Y;
                            tutorialarrow.vLocation.Y += 245;
                            tutorialarrow.ArrowPointsUp = true;
                            tutorialarrows.Add(tutorialarrow);
                        }
                    }


            }

            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_Summary)
            {
                DrawTutorialArrow = true;
                // The arrows are cleared each frame of the summary.
                tutorialarrows = new List<TutorialArrow>();

                // Closing requires TutorialTimer below -1 and a finished paragraph. This branch
                // never calls the text-skip check.
                if (TutorialTimer < -1)
                    if (tutorialbox.paragraph.ParagraphIsComplete)
                    {
                        if (MultiTouchTapArray[0].X > 0)
                            DeactivateMenuTutorial();
                        else if (localplayer.playerinput.BackbuttonPressed)
                            DeactivateMenuTutorial();
                    }
            }
        }



        /// <summary>
        /// Handles the eco house reveal steps: swipe to the map, scroll to the house, build it,
        /// wait for the build, then two summaries.
        /// </summary>
        public void UpdateRevealEcoHouseTutorial(ref bool EmptyInputs)
        {
         
            if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap)
            {
                EmptyInputs = false;

                // Taps outside the same band used by the town reveal are moved off before the step
                // checks for the map view.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    if (MultiTouchTapArray[i].X > IdentifierUncutDice_Pack_hardcoded_price4 || MultiTouchTapArray[i].Y < IdentifierUncutDice_Pack_hardcoded_price5 || MultiTouchTapArray[i].Y > 600)
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);

                DrawTutorialArrow = false;

                // Sends the back-to-map button off screen and snaps it to its target, as in the
                // other zoom-out steps.
                if (WorldMap.BackToMapButton.vLocation.X > 0 || WorldMap.BackToMapButton.ActiveTargetLocation.X > 0)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                }

                if (WorldMap.ViewingMapNotQuests)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {
                // Slot 0 of the release array is discarded, and the location hint is kept on while
                // the player scrolls.
                ReleaseTapArray[0] = new Vector2(-1000, -1000);

                WorldMapHorizontalLocationManager.HintActivated = true;

                // Bar is TownDefaultVerticalOffset / WorldOriginandScale.Z + 416 ×
                // ScreenRatioUpwardsMultiplier.Y × WorldOriginandScale.Z. For example, an offset
                // of 200, a scale of 2 and a multiplier of 1 give 100 + 832 = 932.
                float Bar = PrilaTro.Overworld.MobileDragController.TownDefaultVerticalOffset / WorldOriginandScale.Z + 416f * ScreenRatioUpwardsMultiplier.Y * WorldOriginandScale.Z;

                // The step ends when the drag Y plus the default offset is below half the
                // reference screen height minus Bar. With Bar 932 and a reference height of 1000,
                // that needs WorldMapOffsetDrag.Y + 200 < -432, so a drag Y below -632.
                if (PrilaTro.Overworld.MobileDragController.WorldMapOffsetDrag.Y + PrilaTro.Overworld.MobileDragController.TownDefaultVerticalOffset < -Bar + ReferenceScreenRes.Y * 0.5f)
                {
                    DeactivateMenuTutorial();
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
            {
                EmptyInputs = false;

                // Real releases (X >= 0) in the top 350 pixels are discarded, so only releases
                // lower down can act. A release at Y 300, for example, is dropped.
                for (int i3 = 0; i3 < ReleaseTapArray.Length; i3++)
                {
                    if (ReleaseTapArray[i3].X >= 0 && ReleaseTapArray[i3].Y < 350)
                    {
                        ReleaseTapArray[i3] = new Vector2(-10000, -10000);
                    }
                }

                // Ends when the hint manager opens. The next step waits for it to close.
                if (PrilaTro.Overworld.OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild)
            {
                EmptyInputs = false;

                // The wait-for-build step ends once the hint manager is no longer active.
                if (PrilaTro.Overworld.OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == false)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse05_Summary)
            {
                // The slot 0 release is discarded and the hint flag kept on while the first
                // summary shows.
                ReleaseTapArray[0] = new Vector2(-1000, -1000);

                WorldMapHorizontalLocationManager.HintActivated = true;

                // Closes after the paragraph finishes, on a slot 0 tap with positive X or the back
                // button.
                if (tutorialbox.paragraph.ParagraphIsComplete)
                {
                    if (MultiTouchTapArray[0].X > 0)
                        DeactivateMenuTutorial();
                    else if (localplayer.playerinput.BackbuttonPressed)
                        DeactivateMenuTutorial();
                }


                // The skip check runs after the close check, on the same unfiltered touch taps.
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2)
            {
                // The second summary behaves the same as the first: the release is cleared, the
                // hint is kept on, and a tap or back closes it after the text completes.
                ReleaseTapArray[0] = new Vector2(-1000, -1000);

                WorldMapHorizontalLocationManager.HintActivated = true;

                if (tutorialbox.paragraph.ParagraphIsComplete)
                {
                    if (MultiTouchTapArray[0].X > 0)
                        DeactivateMenuTutorial();
                    else if (localplayer.playerinput.BackbuttonPressed)
                        DeactivateMenuTutorial();
                }


                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }


        }

        /// <summary>
        /// Handles the dice building steps, from picking a hero through the dice shop, recipe,
        /// builder and assigning the built dice.
        /// </summary>
        public void UpdateBuildDIceTutorial(ref bool EmptyInputs)
        {

            if (tutorialmode == ActiveTutorialMode.MenuBuildDice01)
            {

                // Blocks every submenu and framed button, and taps on non-grid icons 1 and 2, so
                // non-grid icon 0 remains the one to tap.
                foreach (FramedButton button in submenubuttons)
                    button.SetDisabled();

                foreach (FramedButton button in framedbuttons)
                    button.SetDisabled();

                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[1] != null)
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[1].DisableTaps = true;

                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2] != null)
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2].DisableTaps = true;


                // Inputs are let through once TutorialTimer falls below zero.
                if (TutorialTimer < 0)
                    EmptyInputs = false;

                // The back-to-map button is moved off screen, snapped to its target and disabled
                // every frame of this step.
                WorldMap.BackToMapButton.LerpOffScreen();
                WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                WorldMap.BackToMapButton.SetDisabled();


                // Ends when the screen reaches HeroSelect.
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
                    DeactivateMenuTutorial();

                // Dice customization is kept enabled every frame of this step.
                Game1.Feature_Customization_DiceCustomizationDisabled = false;

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot)
            {
                // Keeps the customization OK button lerping off screen.
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

                // Blocks taps on every grid icon from index 1 up and clears icon 0's hot selection
                // each frame, so only icon 0 responds.
                for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }

                character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].HotSelected = false;

                // Ends once the customization controller enters DiceSelect.
                if (CharacterSelect.customizationController.customizationMode == CustomizationMode.DiceSelect)
                    DeactivateMenuTutorial();

                EmptyInputs = false;

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe)
            {
                EmptyInputs = false;

                // Clears any swap selection on dice 0 as soon as it appears, so that dice cannot
                // stay selected.
                if (CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[0].DiceSelectedForSwap)
                    CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[0].DiceSelectedForSwap = false;

                DrawTutorialArrow = true;

                // The arrows are animated here, using this frame's DeltaTime.
                foreach (TutorialArrow tutorialarrow in tutorialarrows)
                    tutorialarrow.UpdateTutorialArrow(DeltaTime);

                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

                // Blocks taps on every listed dice except index 1, which leaves one dice slot the
                // player can choose.
                for (int i = 0; i < CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    if (i != 1) CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[i].BlockTaps = true;
                }

                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);


                // Ends once the dice shop overlay is open.
                if (overlaymode == OverlayMode.DiceShop)
                    DeactivateMenuTutorial();

                // Text skip needs an unfinished paragraph, TutorialTimer below -0.5, and a tap
                // with positive X in slot 0.
                if (tutorialbox.paragraph.ParagraphIsComplete == false && TutorialTimer < -0.5f && MultiTouchTapArray[0].X > 0)
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray,false,localplayer);

            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice4_BuyPlans)
            {
                EmptyInputs = false;

                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);


                // Ends when the overlay closes and overlaymode returns to None.
                if (overlaymode == OverlayMode.None)
                    DeactivateMenuTutorial();
            }

            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen)
            {
                // Dice 1 is unblocked again after the earlier step blocked the others.
                CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[1].BlockTaps = false;

                EmptyInputs = false;

                // Ends once the dice builder overlay is open.
                if (overlaymode == OverlayMode.DiceBuilder)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray,false,localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild)
            {

                // The builder's smash-uncut button is kept off screen during this step.
                dicebuilder.smashuncutbutton.LerpOffscreen();

                // Ends when the builder stops drawing the builder view, which is taken here as the
                // point when the built rewards screen shows.
                if (dicebuilder.DrawingBuilder_Not_BuiltRewardsScreen == false)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray,false,localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
            {
                // Does nothing until the dice swap buttons exist.
                if (CharacterSelect.customizationController.DiceSwapButtons != null)
                {
                    // Saves the slot 0 tap before the skip check and before the other slots are
                    // cleared, so that only slot 0 can press the swap button.
                    Vector2 TempInputStorage0 = MultiTouchTapArray[0];

                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray,true,localplayer);

                    for (int i = 1; i < MultiTouchTapArray.Length; i++)
                        MultiTouchTapArray[i] = new Vector2(-1000, -1000);

                    // Needs at least two swap buttons. Only the button at index 1 is updated, with
                    // the vertical offset from DicopediaButton.
                    if (CharacterSelect.customizationController.DiceSwapButtons.DiceSwapButtons.Length > 1)
                        if (CharacterSelect.customizationController.DiceSwapButtons.DiceSwapButtons[1].UpdateButton(MultiTouchTapArray, DeltaTime, PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset))
                        {
                            // When the button fires, slot 0 is put back to the tap saved earlier,
                            // whatever the skip check or the button update left there.
                            MultiTouchTapArray[0] = TempInputStorage0;

                            EmptyInputs = false;

                            DeactivateMenuTutorial();
                        }

                }
            }

        }

        /// <summary>
        /// Handles the capture dice steps. Both reference flags are set at entry for every step,
        /// allowing text skip and leaving EmptyInputs false.
        /// </summary>
        public void UpdateBuldCapturDiceTutorial(ref bool EmptyInputs, ref bool AllowTextSkip)
        {
            AllowTextSkip = true;
            EmptyInputs = false;

            if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
            {
                // Dice customization is held disabled while the icons and buttons are locked. It
                // is turned back on at the end of the branch, after the text check.
                Feature_Customization_DiceCustomizationDisabled = true;

                // Blocks taps on every non-grid icon except those of type BackUpMonster_Full or
                // Null.
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                    if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType != CharacterSelectIconType.BackUpMonster_Full &&
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType != CharacterSelectIconType.Null)
                       character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;


                foreach (FramedButton button in submenubuttons)
                    button.SetDisabled();

                foreach (FramedButton button in framedbuttons)
                    button.SetDisabled();

                // The back button is only changed if it exists. It is then sent off screen,
                // snapped to its target and disabled.
                if (WorldMap.BackToMapButton != null)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                    WorldMap.BackToMapButton.SetDisabled();
                }


                // Ends when either the hero or the monster selection screen has been reached.
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect || CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                Game1.Feature_Customization_DiceCustomizationDisabled = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
            {
                Feature_Customization_DiceCustomizationDisabled = true;

                // The OK button is kept lerping off screen. Inputs are released again once the
                // paragraph has finished.
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

                if (tutorialbox.paragraph.ParagraphIsComplete)
                    EmptyInputs = false;

                // Blocks taps on every grid icon except icon 0.
                for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }


                // Needs both the CaptureDiceView mode and a finished paragraph before the step
                // ends.
                if (CharacterSelect.customizationController.customizationMode == CustomizationMode.CaptureDiceView)
                    if (tutorialbox.paragraph.ParagraphIsComplete)
                        DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice)
            {
                // Closes only once TutorialTimer is below zero and the paragraph has finished.
                // Then the back button, or any slot holding a tap with X >= 0, ends the step.
                if (TutorialTimer < 0)
                {
                    if (tutorialbox.paragraph.ParagraphIsComplete)
                    {
                        if (localplayer.playerinput.BackbuttonPressed)
                            DeactivateMenuTutorial();
                        else
                        {
                            for (int i = 0; i < MultiTouchTapArray.Length; i++)
                                if (MultiTouchTapArray[i].X >= 0)
                                    DeactivateMenuTutorial();
                        }
                    }
                }

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary)
            {

                // The summary is the same close test as the previous step, but without the timer
                // gate.
                if (tutorialbox.paragraph.ParagraphIsComplete)
                {
                    if (localplayer.playerinput.BackbuttonPressed)
                        DeactivateMenuTutorial();
                    else
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                            if (MultiTouchTapArray[i].X >= 0)
                                DeactivateMenuTutorial();
                    }
                }

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }


        }

        /// <summary>
        /// Handles the dice smashing steps: open the inventory, go to the smasher, add dice, smash,
        /// wait, then a summary.
        /// </summary>
        public void UpdateDiceSmashingTutorial(ref bool EmptyInputs)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
            {
                // The heading is forced off screen and the menu fade is held at 0.5 alpha for this
                // step.
                ScreenHeading.ForceOffScreen();
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;

                // Blocks taps on every non-grid icon before the menu-wide disabling helper runs.
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;


                DisableAllTheShitOnTheMenu();

                // Set after the menu-wide disabling call, so the status bar flag stays false at
                // the end of this frame whatever that call sets.
                Feature_MenuStatusBarFullyDisabled = false;


                // Inputs are let through once TutorialTimer falls below zero.
                if (TutorialTimer < 0)
                    EmptyInputs = false;


                // Ends when the inventory viewer overlay opens.
                if (overlaymode == OverlayMode.InventoryViewer)
                    DeactivateMenuTutorial();

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;

                // Blocks the inventory viewer buttons and adding coins, leaving the route to the
                // smasher as the way forward.
                InventoryViewerButtons.DisableButtonsForTutorial = true;
                CoinViewer.DisableCoinAddForTutorial = true;

                // Ends when the dice smashing overlay opens.
                if (overlaymode == OverlayMode.DiceSmashing)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

                // The smasher's buttons stay flagged as disabled through this and the following
                // smasher steps.
                DiceSmasher.DisableButtonsForDiceSmasher = true;


                // Ends as soon as at least one dice is queued to smash.
                if (DiceMachineClass.NumberOfDiceToSmash > 0)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher4_TapSmash)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

                DiceSmasher.DisableButtonsForDiceSmasher = true;

                // Ends on the frame the smasher reports that smash was just pressed.
                if (DiceSmasher.justPressedSmash)
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher5_WaitingForSUmmary)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;

                // Ends on either the inventory viewer overlay or a finished paragraph. The
                // paragraph is null-checked first, so a missing paragraph only ends the step
                // through the overlay test.
                if (overlaymode == OverlayMode.InventoryViewer ||
                    (tutorialbox.paragraph != null && tutorialbox.paragraph.ParagraphIsComplete))
                    DeactivateMenuTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

                // The fade is held at 0.5 alpha behind the summary.
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;

                // Inputs start blocked each frame and are let through only after TutorialTimer
                // passes -1. Then the back button, or any tap with X >= 0, closes the summary.
                EmptyInputs = true;

                if (TutorialTimer < -1)
                {
                    EmptyInputs = false;
                    if (localplayer.playerinput.BackbuttonPressed)
                        DeactivateMenuTutorial();
                    else
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                            if (MultiTouchTapArray[i].X >= 0)
                                DeactivateMenuTutorial();
                    }
                }
            }




        }

        #endregion
    }
}
