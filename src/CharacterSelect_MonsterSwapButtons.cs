/*
 * Shows a row of Swap, Put, Unassign or slot-message buttons above the non-grid monster slot
 * icons, and animates one set out before the next comes in. CycleNewButtons reads which icon is
 * highlighted, sets the message flags, fills NewPositions and PutRatherThanSwap, and sets the
 * scale target to zero. UpdateMonsterSwapButtons then shrinks the current buttons. Once the scale
 * reaches zero, it calls SetUpNewButtons to build the stored set and grows it toward 3. Active,
 * TargetScale, LerpingOffScreen and BlockLerpBackOn are static, so the static CycleOffButtons
 * reaches every instance. Taps are read only while the scale is nonzero.
 */
namespace PrilaTro
{
    using XnaRect = Microsoft.Xna.Framework.Rectangle;
    using System;
    using System.Linq;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework;

    class CharacterSelect_MonsterSwapButtons
    {
        internal static bool UnnasigningMonster_VisuallyLerping_BlockGridTaps;

        /// <summary>
        /// Null until the first SetUpNewButtons call; each later call replaces the whole array, and
        /// an empty array is valid when no slot gets a button.
        /// </summary>
        FramedButton[] framedbuttons;

        /// <summary>
        /// Every position built by CycleNewButtons uses this Y; the X comes from the icon the
        /// button sits over or from the screen centre.
        /// </summary>
        float DefaultYHeightForButtons = 280;

        /// <summary>
        /// Set by CycleNewButtons and CycleOffButtons; while it is true, reaching TargetScale makes
        /// UpdateMonsterSwapButtons rebuild the buttons and clear it.
        /// </summary>
        internal static bool LerpingOffScreen;
        /// <summary>
        /// Copied onto every button and its text each frame; at zero, tap handling is skipped.
        /// </summary>
        float CurrentScaleSize; //For some reason can't always grab current scale from buttons once they are being removed.
        /// <summary>
        /// Zero while the old buttons shrink, and set to 3 when the new set is built.
        /// </summary>
        static float TargetScale;

        /// <summary>
        /// Set here only by CycleOffButtons(true); while it is set, IsScaleAtZero reports false
        /// even at scale zero.
        /// </summary>
        internal static bool BlockLerpBackOn;
        /// <summary>
        /// The lerp toward a nonzero target runs only while this is true, so after CycleOffButtons
        /// the rebuilt set stays at scale zero until the next CycleNewButtons.
        /// </summary>
        static bool Active;
        /// <summary>
        /// Lerp progress passed by reference to MathStuff.LerpFloat; it is reset to zero when the
        /// grow phase starts.
        /// </summary>
        float LerpTimer;

        /// <summary>
        /// Filled by CycleNewButtons and read later by SetUpNewButtons, once the old set has
        /// shrunk; PutRatherThanSwap has the same length and marks which entries get a Put label.
        /// </summary>
        Vector2[] NewPositions;
        bool[] PutRatherThanSwap;

        /// <summary>
        /// Message flags chosen by CycleNewButtons; when one is set, SetUpNewButtons builds a
        /// single centred button showing CustomUnlockButtonString, with the premium flag checked
        /// first.
        /// </summary>
        bool BackUpMonsterMessage;
        bool PremiumSlotMessage;
        bool LockedStorageSlotMessage;
        string CustomUnlockButtonString;

        bool LockedActiveMonsterSlot;
        /// <summary>
        /// When true, SetUpNewButtons builds only an Unassign button and then clears this.
        /// </summary>
        bool CanUnassign;
        /// <summary>
        /// Index into the non-grid icon array of the monster the Unassign button acts on, or -1; a
        /// tapped Unassign returns this index minus one.
        /// </summary>
        public static int UnnasignableMonster_NOGRID_ID;

        /// <summary>
        /// Decides the next button set without building it. Index 0 of MonstersNOGRID never gets a
        /// button of its own, so the size starts at Length - 1. The outcome is no buttons, one
        /// Unassign button over a monster, one centred message, or one Swap or Put button per
        /// unlocked slot. It ends by setting the scale target to zero, so UpdateMonsterSwapButtons
        /// swaps the sets after the shrink.
        /// </summary>
        public void CycleNewButtons(int JustSelectedIndexFromGrid, CharacterSelectIcon[] MonstersNOGRID, CharacterSelectIcon[]MonsterGrid, Hero hero, bool UseNOGRIDmontersforFocus)
        {
            Active = true;

            int NewArraySize = MonstersNOGRID.Length - 1;

            BackUpMonsterMessage = false;
            PremiumSlotMessage = false;
            LockedStorageSlotMessage = false;

            CanUnassign = false;

            // Stays 0 when no non-grid icon is highlighted; when several are highlighted, the last
            // one wins.
            int IDThatHasTheHighlight= 0;
            if (UseNOGRIDmontersforFocus)
            {
                for (int i = 0; i < MonstersNOGRID.Length; i++)
                {
                    if (MonstersNOGRID[i].HotSelected)
                    {
                        IDThatHasTheHighlight = i;
                        
                        for (int j = 0; j < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++) //Find out which monster slot controlls the orbiting monster indexed as place "i"
                        {
                            // Icon i matches the slot whose stored value equals i - 1. For
                            // example, with stored values [3, 1, -1] and i = 2, slot 1 matches and
                            // becomes the selected index. Icon 0 never matches.
                            if ( (i > 0) && hero.PetMonstersAssignToParty_IndexFromPetMonsters[j] == i-1 )
                            {
                                JustSelectedIndexFromGrid = j;//Then submit it.
                            }
                        }
                    }
                }


                // A highlighted slot that is locked or empty turns the row into a single message
                // instead of buttons.
                if (MonstersNOGRID[IDThatHasTheHighlight].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                {
                    BackUpMonsterMessage = true;
                    CustomUnlockButtonString = Character_MonsterSLots_UnlockedCalculator.GetStringForNextLockedBackUpSlot(hero, CharacterSelectIconType.MonsterSlotActiveLocked);
                }
                else if (MonstersNOGRID[IDThatHasTheHighlight].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty)
                {
                    BackUpMonsterMessage = true;
                    CustomUnlockButtonString = AllGameText.MonsterSlotEmpty;
                    // The empty-slot text switches to its extra-monsters variant when the hero
                    // owns more monsters than sit in slots.
                    if (MoreMonstersThanEmptySlots(hero))
                    {
                        CustomUnlockButtonString = AllGameText.MonsterSlotEmpty_ExtraMonsters;
                    }
                }

                


                // Unassign is offered only when a grid icon is also highlighted and no message was
                // chosen.
                for (int i = 0; i < MonsterGrid.Length; i++)
                {
                    if (MonsterGrid[i].HotSelected && (BackUpMonsterMessage == false))
                    {
                        CanUnassign = true;
                    }
                }
            }
            else
            {


                // -1 means the caller gave no grid index, so the last highlighted grid icon is
                // used; if none is highlighted, no grid message is set.
                if (JustSelectedIndexFromGrid == -1)
                {
                    for (int i = 0; i < MonsterGrid.Length; i++)
                    {
                        if (MonsterGrid[i].HotSelected)
                        {
                            JustSelectedIndexFromGrid = i;
                        }
                    }
                }
                if (JustSelectedIndexFromGrid != -1)
                {
                    if (MonsterGrid[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.BackUpMonster_Empty)
                    {
                        BackUpMonsterMessage = true;
                        CustomUnlockButtonString = AllGameText.MonsterSlotEmpty;
                        if (MoreMonstersThanEmptySlots(hero))
                        {
                            CustomUnlockButtonString = AllGameText.MonsterSlotEmpty_ExtraMonsters;
                        }
                    }
                    if (MonsterGrid[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.BackUpMonster_Locked)
                    {
                        LockedStorageSlotMessage = true;
                        CustomUnlockButtonString = Character_MonsterSLots_UnlockedCalculator.GetStringForNextLockedBackUpSlot(hero, CharacterSelectIconType.BackUpMonster_Locked);
                    }
                    // A premium slot sets both flags; SetUpNewButtons checks the premium flag
                    // first, so the buy button is built instead of the plain OK message.
                    if (MonsterGrid[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.BackUpMonsterSlotPremium)
                    {
                        PremiumSlotMessage = true;
                        LockedStorageSlotMessage = true;
                        CustomUnlockButtonString = Character_MonsterSLots_UnlockedCalculator.GetStringForNextLockedBackUpSlot(hero, CharacterSelectIconType.BackUpMonsterSlotPremium);
                    }
                }

            }

            //Chck for a locked slot, we don't want to count it towards the buttons
            float GreatestScaleOfIcons = 0;
            // Each locked slot removes one button from the count. Every unlocked slot yields the
            // same value, so GreatestScaleOfIcons ends either at zero, when all slots are locked,
            // or at Largescale * 0.5 * frame height * 0.8.
            for (int i = 1; i < MonstersNOGRID.Length; i++)
            {
                float NewScale = 0;
                if (MonstersNOGRID[i].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                {
                    NewArraySize -= 1;
                }
                else
                {
                    NewScale = CharacterSelect.Largescale * 0.5f * CharacterSelectIcon.HighResFrameRect.Height*0.8f;
                }
                
                if (NewScale > GreatestScaleOfIcons)
                {
                    GreatestScaleOfIcons = NewScale;
                }
                
            }

            UnnasignableMonster_NOGRID_ID = -1;
            if (UseNOGRIDmontersforFocus)
            {
                if (CanUnassign)
                {
                    UnnasignableMonster_NOGRID_ID = JustSelectedIndexFromGrid;
                }
            }
            else
            {
                // In grid focus, a non-grid icon whose PetMonsterControllerID equals the selected
                // grid index shows that the monster is already placed, so the row collapses to one
                // Unassign button over that icon.
                for (int i = 0; i < MonstersNOGRID.Length; i++)
                {
                    if (MonstersNOGRID[i].PetMonsterControllerID == JustSelectedIndexFromGrid)
                    {
                        NewArraySize = 1;
                        CanUnassign = true;
                        UnnasignableMonster_NOGRID_ID = i;
                    }
                }
            }


            bool SwapMessage = false;
            // Any message uses a single button centred on screen.
            if (BackUpMonsterMessage)
            {
                NewArraySize = 1;
                SwapMessage = true;
            }

            if (UseNOGRIDmontersforFocus)
            {
                if (BackUpMonsterMessage || SwapMessage)
                {
                    NewArraySize = 1;
                }
                else if (MonstersNOGRID[IDThatHasTheHighlight > 0 ? IDThatHasTheHighlight : JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                {
                    NewArraySize = 1;
                    SwapMessage = true;
                }
                else if (MonstersNOGRID[IDThatHasTheHighlight > 0 ? IDThatHasTheHighlight : JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty)
                {
                    NewArraySize = 1;
                    SwapMessage = true;
                }
            }




            // Both arrays are recreated on every call, so entries not written below keep their
            // defaults: position (0,0) and false, which gives a Swap label.
            NewPositions = new Vector2[NewArraySize];
            PutRatherThanSwap = new bool[NewArraySize];
            if (NewArraySize > 0)
            {
                if (CanUnassign && !UseNOGRIDmontersforFocus)
                {
                    NewPositions[0] = new Vector2(MonstersNOGRID[UnnasignableMonster_NOGRID_ID].TargetLocationAndScale.X, DefaultYHeightForButtons);
                }
                else if (CanUnassign)
                {
                    NewPositions[0] = new Vector2(MonstersNOGRID[IDThatHasTheHighlight].TargetLocationAndScale.X, DefaultYHeightForButtons);

                    // Replaces the earlier value with the highlighted icon, so a tapped Unassign
                    // returns that icon's index minus one.
                    UnnasignableMonster_NOGRID_ID = IDThatHasTheHighlight;

                }
                else if (SwapMessage)
                {
                    NewPositions[0] = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, DefaultYHeightForButtons);
                }
                else
                {
                    float TallestButton = 100000f;
                    for (int i = 1; i < MonstersNOGRID.Length; i++)
                    {
                        if (MonstersNOGRID[i].IconType != CharacterSelectIconType.MonsterSlotActiveLocked)
                        {
                            if (TallestButton > MonstersNOGRID[i].TargetLocationAndScale.Y - GreatestScaleOfIcons)
                            {
                                TallestButton = MonstersNOGRID[i].TargetLocationAndScale.Y - GreatestScaleOfIcons;
                            }
                        }
                    }

                    for (int i = 1; i < MonstersNOGRID.Length; i++)
                    {
                        if (MonstersNOGRID[i].IconType != CharacterSelectIconType.MonsterSlotActiveLocked)
                        {
                            if (MonstersNOGRID[i].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty)
                            {
                                bool OccupiedSlot = false;
                                // An icon shown as empty whose slot i - 1 still holds a monster
                                // index counts as occupied: it gets Swap instead of Put, and its
                                // icon type becomes Full.
                                for (int j = 0; j < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                                {
                                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1 && (i-1 == j)  )
                                    {
                                        OccupiedSlot = true;
                                    }
                                }
                                if (OccupiedSlot)
                                {
                                    PutRatherThanSwap[i - 1] = false;
                                    //Patch the UI Type to Full to get more icons
                                    MonstersNOGRID[i].IconType = CharacterSelectIconType.MonsterSlotActiveFull;
                                }
                                else
                                {
                                    PutRatherThanSwap[i - 1] = true;
                                }
                            }
                            else
                            {
                                PutRatherThanSwap[i - 1] = false;
                            }

                            // Icon i writes entry i - 1, so the button order follows the icon
                            // order.
                            NewPositions[i - 1] = new Vector2(MonstersNOGRID[i].TargetLocationAndScale.X, DefaultYHeightForButtons);

                        }
                    }
                }
            }


            // Starts the shrink; UpdateMonsterSwapButtons builds the new set once the scale
            // reaches zero.
            LerpingOffScreen = true;
            TargetScale = 0f;
        }


        /// <summary>
        /// Counts owned monsters (MonsterID above -1) and filled party slots (stored index above
        /// -1), and returns true when fewer are slotted than owned. For example, 5 owned and 3
        /// slotted gives true; 3 and 3 gives false.
        /// </summary>
        bool MoreMonstersThanEmptySlots(Hero hero)
        {
            bool ReturnVal = false;

            int TotalNumberOfMonsters = 0;
            for (int i = 0; i < hero.PetMonsters.Length; i++)
		    {
                if (hero.PetMonsters[i].MonsterID > -1)
                {
                    TotalNumberOfMonsters++;
                }
		    }

            int NumberOfMonstersInSlots = 0;
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    NumberOfMonstersInSlots++;
                }
            }

            if (NumberOfMonstersInSlots < TotalNumberOfMonsters)
            {
                ReturnVal = true;
            }

            return ReturnVal;
        }

        /// <summary>
        /// True only at exactly zero scale and while BlockLerpBackOn is clear; a shrink still in
        /// progress, or a blocked row, reports false.
        /// </summary>
        public bool IsScaleAtZero()
        {
            bool ReturnVal = false;
            if (CurrentScaleSize == 0 && !BlockLerpBackOn)
            {
                ReturnVal = true;
            }
            return ReturnVal;
        }



        public void CycleOffButtons()
        {
            CycleOffButtons(false);
        }
        /// <summary>
        /// Works only through the static fields. Passing true also sets BlockLerpBackOn, which
        /// stays set until other code clears it.
        /// </summary>
        internal static void CycleOffButtons(bool CycleOffForever)
        {
            if (CycleOffForever)
            {
                BlockLerpBackOn = true;
            }

            Active = false;
            TargetScale = 0;
            LerpingOffScreen = true;
        }

        /// <summary>
        /// Performs all the button processing and lerping. Returns -1 if no button was pressed, otherwise returns the index of the slot the monster that has to be moved. 
        /// </summary>
        public int UpdateMonsterSwapButtons(float DeltaTime, Player localplayer, Vector2[] MultiTouchTapArray, int SelectedHeroID, out bool UnassignMonster, out bool ActivateBuySlotForDice)
        {
            int ReturnVal = -1;
            ActivateBuySlotForDice = false;
            UnassignMonster = false;

            // The shrink and the grow both run through this lerp; a shrink to zero always
            // proceeds, while a nonzero target is approached only while Active.
            if (CurrentScaleSize != TargetScale)
            {

                if (Active || TargetScale == 0)
                {
                    if (CurrentScaleSize != TargetScale)
                    {
                        MathStuff.LerpFloat(DeltaTime * 2f, 0.5f, 0.5f, ref LerpTimer, TargetScale, ref CurrentScaleSize);
                    }
                }

            }


            // The phase switch: once the shrink reaches its target, the new buttons are built from
            // the stored positions and the target becomes 3 with a fresh timer.
            if ((CurrentScaleSize == TargetScale) && LerpingOffScreen)
            {
                TargetScale = 3f;
                LerpTimer = 0f;
                SetUpNewButtons(localplayer);
                LerpingOffScreen = false;
            }

            if (framedbuttons != null)
            {

                // The scale is pushed every frame, so a freshly built set starts at the current
                // scale, which is zero right after the rebuild.
                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    framedbuttons[i].scale = CurrentScaleSize;
                    framedbuttons[i].ButtonText.scale = CurrentScaleSize;
                }
            }

            if ((CurrentScaleSize != 0) && (framedbuttons != null))
            {

                bool PressedTapThisFrame = false;

                
                // Only the first button that reports a tap is handled this frame; the buttons
                // after it are not updated at all. A tap while TargetScale is zero, during a
                // shrink, returns nothing.
                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    if (PressedTapThisFrame == false)
                    {


                        PressedTapThisFrame = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);

                        if ((PressedTapThisFrame) && (TargetScale > 0))
                        {
                            if (framedbuttons[i].buttonresult == ButtonResult.SwapMonster)
                            {
                                ReturnVal = i;
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            }
                            else if (framedbuttons[i].buttonresult == ButtonResult.UnassignMonster)
                            {
                                // Converts the non-grid icon index to a slot index; for example,
                                // icon 2 returns 1.
                                ReturnVal = UnnasignableMonster_NOGRID_ID - 1;
                                UnassignMonster = true;
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                            }
                            else if (framedbuttons[i].buttonresult == ButtonResult.PemiumMonsterSlot)
                            {
                                // Outside tutorials, the premium button asks the caller to start
                                // the dice purchase; during any tutorial the tap has no effect.
                                if (Game1.tutorialmode == ActiveTutorialMode.None)
                                {
                                    ActivateBuySlotForDice = true;
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                }
                            }
                        }
                    }
                }
            }

            return ReturnVal;
        }

        /// <summary>
        /// Builds the buttons from what CycleNewButtons stored, and does nothing until that method
        /// has run once. The branch order sets the priority: no entries, then Unassign, then
        /// premium, then the plain message, then one Swap or Put button per entry.
        /// </summary>
        public void SetUpNewButtons(Player localplayer)
        {
            if (NewPositions != null)
            {
                if (NewPositions.Length == 0)
                {
                    framedbuttons = new FramedButton[0];
                }
                else if (CanUnassign)
                {

                    framedbuttons = new FramedButton[1];
                    framedbuttons[0] = new FramedButton(ButtonResult.UnassignMonster, NewPositions[0], false, 1, 3, false, 0, false, false, false, false, localplayer);
                    framedbuttons[0].SetButtonText(false, AllGameText.Unassign, string.Empty);
                    // Cleared here, so a later rebuild from the same stored positions no longer
                    // takes this branch.
                    CanUnassign = false;
                    framedbuttons[0].SetToAlternateButtonSize(1);

                }
               
                else if (PremiumSlotMessage)
                {
                    
                    framedbuttons = new FramedButton[1];
                    // Message buttons ignore the stored X and sit at the horizontal centre, using
                    // only the stored height.
                    framedbuttons[0] = new FramedButton(ButtonResult.PemiumMonsterSlot, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, NewPositions[0].Y), false, 1, 3, false, 0, false, false, false, false, localplayer);
                    framedbuttons[0].SetButtonText(false, CustomUnlockButtonString, string.Empty);
                    framedbuttons[0].DrawRect.Width = 170;
                    framedbuttons[0].FlashingText = true;

                }
                else if (BackUpMonsterMessage || LockedStorageSlotMessage)
                {

                    framedbuttons = new FramedButton[1];
                    framedbuttons[0] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, NewPositions[0].Y), false, 1, 3, false, 0, false, false, false, false, localplayer);
                    framedbuttons[0].SetButtonText(false, CustomUnlockButtonString, string.Empty);
                    framedbuttons[0].DrawRect.Width = 170;
                    framedbuttons[0].SetButtonType(false);
                    
                }
                else
                {
                    framedbuttons = new FramedButton[NewPositions.Length];
                    for (int i = 0; i < framedbuttons.Length; i++)
                    {
                        framedbuttons[i] = new FramedButton(ButtonResult.SwapMonster, NewPositions[i], false, 1, 3, false, 0, false, false, false, false, localplayer);

                        // The label follows the flag CycleNewButtons stored at the same index.
                        if (PutRatherThanSwap[i])
                        {
                            framedbuttons[i].SetButtonText(false, AllGameText.Put, string.Empty);
                        }
                        else
                        {
                            framedbuttons[i].SetButtonText(false, AllGameText.Swap, string.Empty);
                        }
                        framedbuttons[i].SetToAlternateButtonSize(2);
                    }
                    
                }
            
            }
        }

        /// <summary>
        /// Draws every built button with the same offset; nothing is drawn before the first
        /// rebuild.
        /// </summary>
        public void DrawMonsterSwapButtons(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (framedbuttons != null)
            {
                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
                }
            }
        }



    }
}
