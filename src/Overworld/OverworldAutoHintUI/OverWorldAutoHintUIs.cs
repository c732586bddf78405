/*
 * Builds the scrolling bar of hint portraits at the top of the town screen. AutoHintUIManager
 * makes one display entry per character that has hints, marks the current hero or pet monster as
 * selected, and slides the bar vertically with a static lerp whose value is used as the bar's y
 * offset. Touch drags that start over the bar scroll it sideways with a spring, and tapping an
 * entry switches the selected hero or monster and flags the overworld to rebuild its hint data.
 * AutoHintUIBarFrame draws the bar background and removes taps that land on it, so the map below
 * does not act on them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.AutoHint;


namespace PrilaTro.Overworld.OverworldAutoHintUI
{
    /// <summary>
    /// Drawn as two stacked rectangles, a pale blue outer one and a blue inner one 10 pixels
    /// smaller in each axis, both centred on (700, 20) plus the offset.
    /// </summary>
    class AutoHintUIBarFrame : GameObject
    {
        private GameObject PaleBlue;

        private Vector2 VectorScale;
        public AutoHintUIBarFrame()
        {
            PaleBlue = new GameObject();
            PaleBlue.SetAllColours(FramedButton.MainButtonColourPaleBlue.X,
                                FramedButton.MainButtonColourPaleBlue.Y,
                                FramedButton.MainButtonColourPaleBlue.Z);

            this.SetAllColours(FramedButton.MainButtonColourBlue.X,
                                FramedButton.MainButtonColourBlue.Y,
                                FramedButton.MainButtonColourBlue.Z);
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();

            vLocation = new Vector2(700, 20);
            VectorScale = new Vector2( 800, 120);
        }

        /// <summary>
        /// Any tap right of x 300 and above y 90 + Offset.Y is moved to (-10000, -1000), away from
        /// every control. With Offset.Y at 0 a tap at (400, 50) is removed; with Offset.Y at -200
        /// the limit becomes -110, so once the bar has slid up by 200 no taps are removed.
        /// </summary>
        public void CancelAllInputsOnBar(Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, Vector2 Offset)
        {
            for(int i = 0; i<MultiTouchTapArray.Length; i++)
            {
                if ( MultiTouchTapArray[i].X > 300 &&
                    MultiTouchTapArray[i].Y < 90+Offset.Y)
                {
                    MultiTouchTapArray[i] = new Vector2(-10000, -1000);
                }
            }

            for(int i = 0; i<ReleaseTapArray.Length; i++)
            {
                if (ReleaseTapArray[i].X > 300 &&
                    ReleaseTapArray[i].Y < 90+Offset.Y)
                {
                    ReleaseTapArray[i] = new Vector2(-10000, -1000);
                }
            }
        }

        public void DrawAutoHintUIFrame(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, this.VectorScale, 0f, true, DrawRect, 1f, PaleBlue.GetColour());
            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, this.VectorScale - new Vector2(10, 10), 0f, true, DrawRect, 1f, GetColour());
            TextFunctions.DrawJustifiedText("SELECT:", 4f, new Vector2(400, 45) + Offset, Color.White, 1f, GameFont, pointspritebatchtoplayer, true, true);
        }
    }

    class AutoHintUIManager
    {
        private AutoHintDisplayEntry[] displayentry;

        /// <summary>
        /// Static, so LerpBarOffScreen moves the bar of whichever manager was constructed most
        /// recently.
        /// </summary>
        internal static LerpHandler_Float lerper;
        private float LerpOnPause;

        private AutoHintUIBarFrame autohintUIFrame;

        internal static bool UI_IsBeingDragged;
        private float HorizontalOffset;

        private static float StartOfCharacterScroll = 480;

        private float WidthOfCharacterBar;

        private bool DraggingOnLastFrame;

        public AutoHintUIManager(Player localplayer, int SelectedPlayerID)
        {
            // NewEntryXPosSetUpTime starts at StartOfCharacterScroll and is passed by ref so the
            // entries can move it; the value it holds after the loop sets the scroll width.
            displayentry = new AutoHintDisplayEntry[CharacterSelect.autohintmanager.hintchecker.characters_with_hints.Count];

            float NewEntryXPosSetUpTime = StartOfCharacterScroll;
            for (int i= 0; i<displayentry.Length;i++)
            {
                displayentry[i] = new AutoHintDisplayEntry(CharacterSelect.autohintmanager.hintchecker.characters_with_hints[i],i,ref NewEntryXPosSetUpTime);
            }

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -200, 3f);
            LerpOnPause = 0.5f;
            autohintUIFrame = new AutoHintUIBarFrame();

            // The scroll range is how far the entries moved the x position, less 450. Ending at
            // 1530 gives 1530 - 480 - 450 = 600; ending at 931 or lower clamps to 1.
            WidthOfCharacterBar = NewEntryXPosSetUpTime-480 - 450;
            if (WidthOfCharacterBar < 1)
            {
                WidthOfCharacterBar = 1;
            }

            SmartObject CurrentHero = localplayer.heroes[SelectedPlayerID];
            // With hero customization on, the entry for the current hero is selected; otherwise
            // the entry for the pet monster at CharacterSelect.SelectedPetMonsterControllerID on
            // that hero is selected.
            for (int i = 0; i < displayentry.Length; i++)
            {
                if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                {
                    if (displayentry[i].hintcharacter.Character == CurrentHero)
                    {
                        
                        displayentry[i].Selected = true;
                    }
                }
                else if (displayentry[i].hintcharacter.Character == localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster)
                {
                    displayentry[i].Selected = true;
                }
            }

        }

        internal static void LerpBarOffScreen()
        {
            lerper.SetLerp(false, -200, 0, 3f);
        }

        
        public void UpdateAutoHintUIManager(float DeltaTime, Vector2[] ReleaseTapArray, bool DragActive, ref Vector2 DragVectorThisFrame, Vector2 TouchStartLocation, Player localplayer, ref int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray)
        {
            // The bar does nothing at all until more than 5 levels of area 0 are complete.
            if (Player.CompletedLevelsPerArea[0] > 5)
            {
                if(LerpOnPause >  0)
                {
                    LerpOnPause -= DeltaTime;
                }
                else
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                }

                // A drag claims the bar only if it starts right of x 300 and above y 150, was not
                // already active on the previous update, and the town hint UI is enabled.
                if (DragActive == true &&
                    TouchStartLocation.X > 300 &&
                    TouchStartLocation.Y < 150 &&
                    DraggingOnLastFrame == false &&
                    Game1.Feature_TownHintUIDisabled == false)
                {
                    UI_IsBeingDragged = true;
                }

                if (UI_IsBeingDragged == true)
                {
                    // Because the drag vector is passed by ref, the caller's vector loses its Y
                    // while the bar is dragged; the flag clears once the drag ends.
                    DragVectorThisFrame.Y = 0;
                    if (DragActive == false)
                    {
                        UI_IsBeingDragged = false;
                    }
                }
                // SpringDrag moves HorizontalOffset, with -WidthOfCharacterBar and 0 passed as its
                // bounds.
                HorizontalOffset += SpringDrag.UpdateSpringyDrag(UI_IsBeingDragged, DragVectorThisFrame.X, 50, -WidthOfCharacterBar, 0, HorizontalOffset, true);



                Vector2 Offset = new Vector2(0, lerper.Value);
                Offset.X += HorizontalOffset;

                if (Game1.Feature_TownHintUIDisabled == true)
                {

                }
                else
                {
                    for (int i = 0; i < displayentry.Length; i++)
                    {
                        bool Selected = displayentry[i].UpdateAutoHintEntry(DeltaTime, ReleaseTapArray, DragActive, Offset, StartOfCharacterScroll);

                        // Tapping an entry that is already selected does nothing; otherwise every
                        // selection is cleared before the new one is set, so one entry stays
                        // selected.
                        if (Selected == true &&
                            displayentry[i].Selected == false)
                        {
                            for (int m = 0; m < displayentry.Length; m++)
                            {
                                displayentry[m].Selected = false;
                            }


                            displayentry[i].Selected = true;
                            ActivateNewHeroOrMonster(i, localplayer, ref SelectedLocalPlayerID);
                        }
                    }
                }

                if (Game1.Feature_TownHintUIDisabled == false)
                {
                    // Runs after the entries have read ReleaseTapArray, so they get a tap before
                    // it is removed for the rest of the frame.
                    autohintUIFrame.CancelAllInputsOnBar(MultiTouchTapArray, ReleaseTapArray, Offset);
                }
                DraggingOnLastFrame = DragActive;
            }
            
        }

        /// <summary>
        /// Finds the hero, or for a monster the unlocked hero and pet slot that own it, and writes
        /// the hero index through the ref parameter; ForceResetHintDataFromUIBar makes
        /// OverworldManager rebuild hint data on its next update. If nothing matches, no state
        /// changes.
        /// </summary>
        private void ActivateNewHeroOrMonster(int X, Player localplayer,ref int SelectedLocalPlayerID)
        {
            if (displayentry[X].hintcharacter.Character is Hero)
            {
                for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
                {
                    if (localplayer.heroes[i] == displayentry[X].hintcharacter.Character)
                    {
                        SelectedLocalPlayerID = i;
                        Game1.HeroSelectedForCustomizationRatherThanMonster = true;
                        OverworldManager.ForceResetHintDataFromUIBar = true;
                    }
                }
            }
            else
            {
                for (int i = 0;i<Game1.TotalNumberOfHeroes;i++)
                {
                    if (localplayer.heroes[i].IsUnlocked == true)
                    {
                        for (int m = 0; m < localplayer.heroes[i].PetMonsters.Length; m++)
                        {
                            if (localplayer.heroes[i].PetMonsters[m].petmonster == displayentry[X].hintcharacter.Character)
                            {
                                SelectedLocalPlayerID = i;
                                Game1.HeroSelectedForCustomizationRatherThanMonster = false;
                                CharacterSelect.SelectedPetMonsterControllerID = m;
                                OverworldManager.ForceResetHintDataFromUIBar = true;
                            }
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Both branches run the lerp between 0 and -200, in opposite directions; OverworldManager
        /// passes true while a hint blocks input and false when the hint completes.
        /// </summary>
        public void DeactivateElementsForHintText(bool LerpOff)
        {
            if (LerpOff)
            {
                lerper.SetLerp(false, -200, 0, 3f);
            }
            else
            {
                lerper.SetLerp(false, 0, -200, 3f);
            }
        }

        public void DrawAutoHintUIManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (Game1.Feature_TownHintUIDisabled == true)
            {

            }
            else
            {

                // The frame takes only the vertical offset; HorizontalOffset is added afterwards
                // so that just the entries scroll.
                Vector2 Offset = new Vector2(0, lerper.Value);

                autohintUIFrame.DrawAutoHintUIFrame(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset);

                Offset.X += HorizontalOffset;
                for (int i = 0; i < displayentry.Length; i++)
                {
                    displayentry[i].DrawAutoHintDisplayEntry(pointspritebatchtoplayer, SpriteSheet, Offset, StartOfCharacterScroll);

                }
            }
        }
    }
}
