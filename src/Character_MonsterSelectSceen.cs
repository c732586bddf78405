/*
 * Runs the character and monster customization screen by combining a CharacterSelect, a static
 * monster sell system and the shared customization OK button. Setup creates fresh sell and select
 * objects and remembers the starting hero. Each update first runs the sell system, which can
 * switch to its sell view. Otherwise the character select runs, and an OK tap or a back press
 * leaves one level according to the current customization mode. From the top level, this returns
 * to the map and rebuilds the screen; from a deeper mode, it refocuses the hero or monster and
 * refreshes the swap buttons.
 */
namespace PrilaTro
{
    using XnaRect = Microsoft.Xna.Framework.Rectangle;
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    class Character_MonsterSelectSceen
    {
        public CharacterSelect characterselect;

        /// <summary>
        /// Restored when the player leaves for the map while a locked hero is selected.
        /// </summary>
        int OriginallySelectedHeroAtStartOfCustomization;

        /// <summary>
        /// Static, so other code reaches the current sell system; it is replaced on every setup.
        /// </summary>
        internal static CharacterSelect_MonsterSellSystem monstersellsystem;

        /// <summary>
        /// Also called at the end of the back-out-to-map path, so everything it creates is rebuilt
        /// there.
        /// </summary>
        public void SetUpCaharacterMonsterSelectScreen(PartyPortraits partyportraits, MenuState menustate, Player localplayer, Hero currenthero, ref int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            monstersellsystem = new CharacterSelect_MonsterSellSystem();
            monstersellsystem.SetScreenForNormalMonsteSelect(localplayer, SelectedLocalPlayerID);
            characterselect = new CharacterSelect(localplayer, SelectedLocalPlayerID);
            characterselect.SetUpScreenForMenu_MissionSelect(localplayer, ref SelectedLocalPlayerID, GameFont);
            OriginallySelectedHeroAtStartOfCustomization = SelectedLocalPlayerID;

            CharactersUnlockedCalculator.CreatePercentArray(localplayer);
        }

        /// <summary>
        /// Returns the character select's result, or true when OK backs out of a deeper mode; the
        /// back-out-to-map path keeps the character select's result.
        /// </summary>
        public bool UpdateCharacterMonsterSelectSCreen(MenuState menustate, float DeltaTime, PartyPortraits partyportraits, Vector2[] MultiTouchTapArray, Game1 Game1Instance, Hero currenthero, Player localplayer, ref int SelectedLocalPlayerID, System.Random Rnd, SpriteFont GameFont, Vector2[] MultitouchTouchLocations, ScreenFade screenfade)
        {
            bool Customization_ResultsToMap = false;
            


            // A hero change or a pending forced request switches to the sell view; the forced flag
            // is cleared once consumed, so it acts only once.
            bool ChangedHeroes = monstersellsystem.UpdateMonsterSellSystem(DeltaTime, MultiTouchTapArray, localplayer, screenfade, SelectedLocalPlayerID, characterselect, Game1Instance);

            if (ChangedHeroes || Game1.ForceToMonsterSell)
            {
                if (Game1.ForceToMonsterSell)
                {
                    Game1.ForceToMonsterSell = false;
                }
                Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.FreeMonsters);
                monstersellsystem.SwitchToSellView(localplayer, SelectedLocalPlayerID, GameFont);
            }

            // The level bar updates in both views.
            CharacterSelect.characterlevelbar.UpdateBar(DeltaTime);

            // While the sell view is active, the character select and the OK button are neither
            // updated nor tapped.
            if (monstersellsystem.SellMonsterViewActive == false)
            {
                Customization_ResultsToMap = characterselect.UpdateCharacterSelect(ref SelectedLocalPlayerID, MultiTouchTapArray, DeltaTime, localplayer, Game1Instance, Rnd, GameFont, MultitouchTouchLocations, screenfade);
                if (Customization_ResultsToMap)
                {
                    bool OKButtonEnabled = false; //Edge case if a button was attempted to be processed in parallel with back button., just messes it up if there otherwise.
                    // The OK button is reactivated when it is missing or disabled; an enabled one
                    // is left as it is.
                    if (CharacterSelect_Customization_OKButton.OKButton != null)
                    {
                        if (CharacterSelect_Customization_OKButton.OKButton.enabled == false)
                        {
                            OKButtonEnabled = true;
                        }
                    }
                    else
                    {
                        OKButtonEnabled = true;
                    }

                    if (OKButtonEnabled)
                    {
                        CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
                    }
                }


                bool OKButtonHit = CharacterSelect_Customization_OKButton.UpdateOKButton(MultiTouchTapArray, DeltaTime,localplayer);

                // This tutorial step ignores OK taps, though a back press below can still set the
                // hit.
                if (Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
                {
                    OKButtonHit = false;
                }



                //Just make this button do the job.
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    // A back press counts as OK only when the menu has no negative lateral offset
                    // and the equipment page is not shown; on the equipment page the earlier tap
                    // result is kept.
                    if (CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu >= 0)
                    {
                        if (ff_ItemAssignScreen.isViewingEquipmentPage)
                        {
                            //do nothing
                        }
                        else
                        {
                            OKButtonHit = TestButton.canPressBackButton(CharacterSelect_Customization_OKButton.OKButton);
                        }
                    }
                    else
                    {
                        OKButtonHit = false;
                    }
                }


                // A negative lateral offset blocks the hit whether it came from a tap or a back
                // press.
                if (CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu < 0)
                {
                    OKButtonHit = false;
                }
                if (OKButtonHit)
                {
                    //Special sound because it is customized to completely backout of customization. This button does many things.
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                    localplayer.playerinput.BackbuttonPressed = false;//because back button cancel take 2 backs, once to back out button, then back out of another mode in the game state.

                    // Town map shortcuts force the town view and cancel pending overworld tap
                    // releases; the results shortcut sends the game state back to Results.
                    if (Game1.ForcedStateCameFromTownMapShortCut)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                        Game1.ForcedStateCameFromTownMapShortCut = false;

                        PrilaTro.Overworld.OverworldManager.CancelReleaseTaps = true;
                        
                    }
                    if (Game1.ForcedStateCameFromResultsShortCut)
                    {
                        Game1.ForcedStateCameFromResultsShortCut = false;
                        Game1.gamestate = GameState.Results;
                    }

                    if (DiceSmasher.CameFromTownMap)
                    {
                        Game1.ForcedStateCameFromTownMapShortCut = false;
                        Game1.CancelNextTapRelease = true;
                        PrilaTro.Overworld.OverworldManager.CancelReleaseTaps = true;
                        PrilaTro.Overworld.OverworldManager.ForceResetHintData = true;

                    }


                    // Clears any block set by CycleOffButtons(true), so IsScaleAtZero can report
                    // zero again.
                    CharacterSelect_MonsterSwapButtons.BlockLerpBackOn = false;

                    // These flags pick the exit. The top level with no overlay leaves toward the
                    // map. Dice, item and capture modes return to the hero focus when a hero was
                    // being customized; otherwise they start a forced transition.
                    bool ForceBackOutBackToCharacterSelect = false;
                    bool ForceBackOutBackToCharacterSelect_determnesHero = false;
                    bool TryInitiatingTransitionBetweenHeroes = false;







                    if (CharacterSelect.customizationController.customizationMode == CustomizationMode.CharacterSelect && Game1.overlaymode == OverlayMode.None)
                    {
                        ForceBackOutBackToCharacterSelect = true;
                        ForceBackOutBackToCharacterSelect_determnesHero = false;

                    }
                    else if (CharacterSelect.customizationController.customizationMode == CustomizationMode.DiceSelect)
                    {
                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            ForceBackOutBackToCharacterSelect_determnesHero = true;
                        }
                        else
                        {
                            TryInitiatingTransitionBetweenHeroes = true;
                        }

                        Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAMonster);
                    }
                    else if (CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems)
                    {
                        ForceBackOutBackToCharacterSelect = false;


                        // The dice frame offset lerp starts only when item customization is
                        // disabled.
                        if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                        {
                            if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                            {
                                CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, false);
                            }
                        }
                        


                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            ForceBackOutBackToCharacterSelect_determnesHero = true;
                        }
                        else
                        {
                            TryInitiatingTransitionBetweenHeroes = true;
                        }

                    }
                    else if (CharacterSelect.customizationController.customizationMode == CustomizationMode.CaptureDiceView)
                    {
                        ForceBackOutBackToCharacterSelect = false;
                        

                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            ForceBackOutBackToCharacterSelect_determnesHero = true;
                        }
                        else
                        {
                            TryInitiatingTransitionBetweenHeroes = true;
                        }

                        Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAHero);
                    }

                    // Recorded before any branch below changes the mode.
                    CharacterSelect.customizationController.PreviousCustomizationMode = CharacterSelect.customizationController.customizationMode;

                    // Both back-out exits deselect dice, force the character select transition,
                    // move the status bar off and reset the menu buttons.
                    if ((ForceBackOutBackToCharacterSelect == true) || (ForceBackOutBackToCharacterSelect_determnesHero == true))
                    {
                        CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.deselectDice();

                        //if true go to characterSelect, unless the mode is to focus on hero then don't change the states text display. But it will crash if he attempts to back out of viewing a hero and return
                        Game1.HeroSelectedForCustomizationRatherThanMonster = Game1.HeroSelectedForCustomizationRatherThanMonster;
                        CharacterSelect.customizationController.customizationMode = CustomizationMode.CharacterSelect;
                        CharacterSelect.BeginTransition_ForcedFromOKButton = true;
                        Game1Instance.menustatusbar.LerpStatusBarOffScreen(false);

                        Game1Instance.SetUpMenuButtons(0);
                    }
                    else if (TryInitiatingTransitionBetweenHeroes)
                    {
                        // Unlike the back-out exit, this one reactivates the OK button.
                        CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.deselectDice();

                        CharacterSelect.BeginTransition_ForcedFromOKButton = true;
                        Game1Instance.menustatusbar.LerpStatusBarOffScreen(false);
                        CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
                         
                    }


                    // Leaving to the map. The screen is rebuilt after the zoom-in actions, so the
                    // state is reset for the next visit; no forced transition is left for the
                    // rebuilt screen, which would move its new party row off.
                    if (ForceBackOutBackToCharacterSelect == true)
                    {

                        // A pending zoom back from dice building becomes a map zoom request.
                        if (DiceBuilder.ZoomBackToMapFromBuildDice)
                        {
                            DiceBuilder.ZoomBackToMapFromBuildDice = false;
                            WorldMap.ForceZoomBackToMap = true;
                        }


                        CharacterSelect.customizationController.customizationMode = CustomizationMode.CharacterSelect;
                        CharacterSelect.BeginTransition_ForcedFromOKButton = false;
                        
                        CharacterSelect_MonsterSwapButtons.BlockLerpBackOn = false;

                        ForceBackOutBackToCharacterSelect = false;
                        ForceBackOutBackToCharacterSelect_determnesHero = false;

                        if (CharacterSelect_Customization_OKButton.OKButton != null)
                        {
                            CharacterSelect_Customization_OKButton.OKButton.LerpOffScreen();
                        }

                        


                        WorldMap.PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(Game1Instance, localplayer);

                        // Leaving with a locked hero selected falls back to the hero chosen when
                        // setup last ran.
                        if (localplayer.heroes[SelectedLocalPlayerID].IsUnlocked == false)
                        {
                            SelectedLocalPlayerID = OriginallySelectedHeroAtStartOfCustomization;
                        }

                        // The button is snapped to its target and disabled before the screen is
                        // rebuilt, so the rebuilt screen starts with a resting, inactive OK
                        // button.
                        CharacterSelect_Customization_OKButton.OKButton.vLocation = CharacterSelect_Customization_OKButton.OKButton.ActiveTargetLocation;
                        CharacterSelect_Customization_OKButton.OKButton.enabled = false;
                        SetUpCaharacterMonsterSelectScreen(partyportraits, MenuState.Quests, localplayer, currenthero, ref SelectedLocalPlayerID, GameFont);
                    }
                    else
                    {
                        // Deeper modes return to level select and remove the customization HUD
                        // before refocusing.
                        CharacterSelect.characterSelectScreenMode = CharacterSlectScreenMode.LevelSelect;

                        CharacterSelect.customizationController.LerpOffRemoveCustomizationHUD(localplayer);

                        

                        if (ForceBackOutBackToCharacterSelect_determnesHero == true)
                        {
                            characterselect.FocusToHero(localplayer, ref SelectedLocalPlayerID, Game1Instance, true);
                        }
                        else
                        {
                            // Rebuilds the grid highlight from SelectedPetMonsterControllerID and
                            // derives the non-grid index of that monster's party slot: slot i
                            // gives i + 1, so a monster in slot 1 gives 2. The index stays -1 when
                            // the monster is in no slot, or when i + 1 is not below the grid
                            // length.
                            int NewIndexFromGRid = -1;

                            CharacterSelect.SelectedPetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
                            for (int i = 0; i < characterselect.CharacterSelectGridIcons.Length; i++)
                            {
                                characterselect.CharacterSelectGridIcons[i].HotSelected = false;
                            }
                            if (CharacterSelect.SelectedPetMonsterControllerID > -1)
                            {
                                characterselect.CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected = true;
                            }

                            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == CharacterSelect.SelectedPetMonsterControllerID)
                                {
                                    if (i + 1 < characterselect.CharacterSelectGridIcons.Length)
                                    {
                                        characterselect.CharacterSelectGridIcons[i + 1].HotSelected = false;
                                        NewIndexFromGRid = i + 1;
                                    }
                                }
                            }



                            // Refocuses on the monster and rebuilds the swap buttons in grid focus
                            // first.
                            characterselect.FocusToMonster(localplayer, ref SelectedLocalPlayerID, Game1Instance, NewIndexFromGRid, true);

                            CharacterSelect.monsterSwapButtons.CycleNewButtons(NewIndexFromGRid, characterselect.CharacterSelectIconsNOTGRID, characterselect.CharacterSelectGridIcons, localplayer.heroes[SelectedLocalPlayerID], false);

                            //this will skip the cycle on icons caused by re focusing on the 
                            int SelectedIndexNoGrid = -1;
                            for (int i = 0; i < characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                            {
                                if (characterselect.CharacterSelectIconsNOTGRID[i].HotSelected)
                                {
                                    SelectedIndexNoGrid = i;
                                }
                            }
                            int SelectedIndexGrid = -1;
                            for (int i = 0; i < characterselect.CharacterSelectGridIcons.Length; i++)
                            {
                                if (characterselect.CharacterSelectGridIcons[i].HotSelected)
                                {
                                    SelectedIndexGrid = i;
                                }
                            }
                            // When the slot of the highlighted non-grid icon (its index minus one)
                            // holds the highlighted grid index, the buttons are rebuilt again in
                            // non-grid focus. This replaces the first result within the same
                            // frame.
                            if (SelectedIndexNoGrid > 0 && SelectedIndexGrid != -1)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedIndexNoGrid - 1] == SelectedIndexGrid)
                                {
                                    CharacterSelect.monsterSwapButtons.CycleNewButtons(NewIndexFromGRid, characterselect.CharacterSelectIconsNOTGRID, characterselect.CharacterSelectGridIcons, localplayer.heroes[SelectedLocalPlayerID], true);
                                }

                            }
                        }


                        // Reports true to the caller for this exit.
                        CharacterSelect.customizationController.customizationMode = CustomizationMode.CharacterSelect;
                        Customization_ResultsToMap = true;
                    }
                }


            }

            return Customization_ResultsToMap;
        }


        public void DrawCharacterMonsterSelectScreen(PartyPortraits partyportraits, Hero currenthero, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer,Texture2D HUDSheet, Game1 Game1Instance, int SelectedHeroID, SpriteBatch pointspritebatchtoplayer)
        {
            // Draw order is character select, then OK button, then the sell system on top.
            characterselect.DrawCharacterSelect(pointspritebatch, SpriteSheet,HUDSheet, GameFont, Game1Instance, localplayer, SelectedHeroID);

            //Dice Opedia button, push down lower so it it different.Thought I'd adjust just this way instead
            CharacterSelect_Customization_OKButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0) + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);
             


            monstersellsystem.DrawMonsterSellSystem(pointspritebatch, SpriteSheet, GameFont, localplayer.heroes[SelectedHeroID],HUDSheet,localplayer,SelectedHeroID,pointspritebatchtoplayer);
        }
    }
}
