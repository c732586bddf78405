/*
 * Lays out, animates and draws a row of portraits for a hero and its monster slots across several
 * screen modes, and turns taps on them into selections. Setup methods build LocationObjects, where
 * slot 0 is the hero and later slots are monster slots. For hero or monster choice they also build
 * a tappable grid in LocationObjectsForSelectableCharacters. UpdateHeroSelect switches between two
 * phases kept in static flags. First it reads taps until a choice sends portraits moving. Then it
 * waits until every watched portrait reaches its target, switches the static portraitScreenMode
 * and rebuilds the layout. The static draw helper renders a frame plus a cropped sprite, styled by
 * slot kind.
 */
using System;
using System.IO.Compression;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    /// <summary>
    /// Instances share the screen mode, transition flags and pending selection through static
    /// fields, so the static drawing helper and every instance see the same mode.
    /// </summary>
    internal class PartyPortraits : GameObject
    {
        /// <summary>
        /// Lets at most one grid cell, on the first grid build after a reset, start at the big hero
        /// portrait and lerp into the grid. It is set true once used, and reset to false when the
        /// mode changes or a level-select tap opens hero selection.
        /// </summary>
        private static bool CharacterSelectViewAlreadyActive = false;

        /// <summary>
        /// Once set by a tap in UpdateResults it stays set, and each later call multiplies the
        /// caller's DeltaTime by 5.
        /// </summary>
        private bool SpeedUpForSkip = false;
        /// <summary>
        /// SetUpResults starts it at -1. UpdateResults compares it against 0.3 for the skip tap and
        /// against 4 for canskip.
        /// </summary>
        private float ScreenTimer = 0;
        private Vector2 Offset;
        public bool canskip;
        /// <summary>
        /// Slot 0 is the hero and slot n shows monster slot n - 1. Mission select and results both
        /// size it to 1 + MonsterSlotsUnlocked.
        /// </summary>
        public PortaitObject[] LocationObjects;
        /// <summary>
        /// Tappable grid with one cell per hero in hero mode and one per backup monster slot in
        /// monster mode. In hero mode a cell's index is the matching localplayer.heroes index.
        /// </summary>
        public PortaitObject[] LocationObjectsForSelectableCharacters;
        /// <summary>
        /// Used as a tint source: its GetColour colours the frames of active party slots in
        /// DrawPortraitfromGameObject.
        /// </summary>
        private GameObject NoMonsterExclamaitionMark;

        public PortaitObject PlayerPortraitForCharacterSelect;
        /// <summary>
        /// Parallel to LocationObjects. Each entry is an index into currenthero.PetMonsters, or -1
        /// when the slot shows no monster; slot 0 stays -1.
        /// </summary>
        private int[] MonsterIDArrayForSlots;
        /// <summary>
        /// Static so that the static draw helper can vary its drawing by mode. It changes where a
        /// transition in UpdateHeroSelect completes.
        /// </summary>
        private static PortraitScreenMode portraitScreenMode;
        /// <summary>
        /// SetUpHeroSelect checks whether this equals MonsterSelect to decide whether to reposition
        /// LocationObjects on entering hero mode.
        /// </summary>
        private static PortraitScreenMode LastPortraitScreenMode;
        /// <summary>
        /// A 12×12 source frame drawn behind low-res portraits with origin (6, 6), its centre. The
        /// 24×24 high-res frame below is drawn with origin (12, 12).
        /// </summary>
        internal static Rectangle FrameRect = new Rectangle(192, 16, 12, 12);
        internal static Rectangle HighResFrameRect = new Rectangle(212, 0, 24, 24);
        /// <summary>
        /// While true, UpdateHeroSelect ignores taps and waits for the portraits to reach their
        /// targets. SetUpHeroSelect and the completed hero transition set it back to false.
        /// </summary>
        internal static bool SelectedHeroLerpinfOffSCreen = false;
        /// <summary>
        /// Picks the mode entered when the transition completes. It also decides whether grid cells
        /// must finish moving before the transition counts as complete.
        /// </summary>
        internal static bool TransitioningToMonstareSelect = false;
        /// <summary>
        /// Pending choice: a heroes index for hero selection, or a zero-based monster slot (tapped
        /// portrait index minus one) for monster selection.
        /// </summary>
        private static int NewlySelectedID = -1;
        /// <summary>
        /// Full-size portrait scale, also used as the unit for spacing and frame sizes in the
        /// layouts below.
        /// </summary>
        private static float Largescale = 13f;

        public PartyPortraits()
        {
            SetAlpha(false, 0, 0, 0);
            NoMonsterExclamaitionMark = new GameObject();
            NoMonsterExclamaitionMark.DrawtoRectangle = true;
            NoMonsterExclamaitionMark.DrawRect = new Rectangle(209, 17, 2, 8);
        }

        /// <summary>
        /// Builds the tappable grid. Cells fill column-major, with index = row + rows * collumn,
        /// where row steps along X and collumn steps down by 100. With 6 cells, rows = 3 and
        /// collumns = 2, so cells 0-2 sit at Y 100 and cells 3-5 at Y 200. With 4 cells, rows = 2,
        /// which is under 3, so all 4 cells sit in one line at Y 100.
        /// </summary>
        private void SetUpCharacterSelectGrid(Hero currenthero, Player localplayer)
        {
            if (portraitScreenMode == PortraitScreenMode.HeroSelect)
            {
                LocationObjectsForSelectableCharacters = new PortaitObject[Game1.TotalNumberOfHeroes];
            }
            else
            {
                // set number for pet monster slots
                LocationObjectsForSelectableCharacters = new PortaitObject[currenthero.MaximumNumberOfBackUpMonsterSlots];
            }
            int rows = (LocationObjectsForSelectableCharacters.Length / 2);
            int collumns = 2;
            if (rows < 3)
            {
                rows = (LocationObjectsForSelectableCharacters.Length);
                collumns = 1;
            }

            float XBuffer = CharacterSelect.XBufferForBackUpMonsterSlots;
            // The width between the two XBuffer margins is split into rows + 1 equal gaps. Hero
            // cells sit at gaps 1 to rows, while monster cells use row * XSpacing and so begin at
            // XBuffer itself.
            float XSpacing = (Game1.ReferenceScreenRes.X - (XBuffer * 2)) / (rows + 1);
            float ShrinkScale = 6;
            float YSpacing = 100 * 1;
            if (portraitScreenMode == PortraitScreenMode.HeroSelect)
            {
                for (int collumn = 0; collumn < collumns; collumn++)
                {
                    for (int row = 0; row < rows; row++)
                    {
                        // On the first build after a reset, the current hero's cell starts where
                        // the big hero portrait LocationObjects[0] is, at its scale. It then lerps
                        // to its grid spot at scale 6, so the selected hero appears to shrink into
                        // place; every other cell is created directly at its grid spot. Grid index
                        // i reads localplayer.heroes[i], so heroes must hold at least
                        // TotalNumberOfHeroes entries.
                        if (
                            (localplayer.heroes[row + (rows * collumn)].herotype == currenthero.herotype) && (CharacterSelectViewAlreadyActive == false)
                            ) // If this is a reload
                        {
                            CharacterSelectViewAlreadyActive = true;
                            LocationObjectsForSelectableCharacters[row + (rows * collumn)] = new PortaitObject(LocationObjects[0].vLocation, LocationObjects[0].scale);
                            LocationObjectsForSelectableCharacters[row + (rows * collumn)].LerpToSpecificPoint(new Vector2(XBuffer + (XSpacing * (row + 1)), 100 + (YSpacing * collumn)), ShrinkScale);
                        }
                        else
                        {
                            LocationObjectsForSelectableCharacters[row + (rows * collumn)] = new PortaitObject(new Vector2(XBuffer + (XSpacing * (row + 1)), 100 + (YSpacing * collumn)), ShrinkScale);
                        }
                    }
                }
            }
            else
            {
                for (int collumn = 0; collumn < collumns; collumn++)
                {
                    for (int row = 0; row < rows; row++)
                    {
                        bool MonsterIsInCorrectSlot = false;
                        int numslotstoshiftright = 0;
                        for (int slot = 0; slot < currenthero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; slot++)
                        {
                        }
                        if ((MonsterIsInCorrectSlot) && (CharacterSelectViewAlreadyActive == false)) // If this is a reload
                        {
                            CharacterSelectViewAlreadyActive = true;
                            LocationObjectsForSelectableCharacters[row + (rows * collumn)] = new PortaitObject(LocationObjects[1 + numslotstoshiftright].vLocation, LocationObjects[1 + numslotstoshiftright].scale);
                            LocationObjectsForSelectableCharacters[row + (rows * collumn)].LerpToSpecificPoint(new Vector2(XBuffer + (XSpacing * (row)), 100 + (YSpacing * collumn)), ShrinkScale);
                        }
                        else
                        {
                            LocationObjectsForSelectableCharacters[row + (rows * collumn)] = new PortaitObject(new Vector2(XBuffer + (XSpacing * (row)), 100 + (YSpacing * collumn)), ShrinkScale);
                        }
                    }
                }
                // Each monster-mode cell gets SetUpLerp(false, true, true) after creation; the
                // hero grid is not given this call here.
                for (int slot = 0; slot < LocationObjectsForSelectableCharacters.Length; slot++)
                {
                    LocationObjectsForSelectableCharacters[slot].SetUpLerp(false, true, true);
                }
            }
        }

        /// <summary>
        /// Fills MonsterIDArrayForSlots in passes. First, the hero's active party entries are
        /// packed from slot 1. Next, the remaining unlocked slots are set to -1. Last come reserve
        /// monsters not in the party. Example: party [3, -1, 5] with 3 unlocked slots gives slot 1
        /// = 3, slot 2 = 5 and slot 3 = -1. LocationObjects must already be sized, as
        /// SetUpMissionSelect does before calling this.
        /// </summary>
        private void SetUpMonsterIDArray(Hero currenthero)
        {
            MonsterIDArrayForSlots = new int[LocationObjects.Length];
            for (int slot = 0; slot < MonsterIDArrayForSlots.Length; slot++)
            {
                MonsterIDArrayForSlots[slot] = -1;
            }
            int i2 = 1; // i2 is the portrait slot, starts at one because hero is zero
            for (int i3 = 0; i3 < currenthero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i3++) // now go through all the petmonsters in the hero and fille the active ones in, the rest are potentialy empty
            {
                if (currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[i3] >= 0) // If we are on an active petonster
                {
                    MonsterIDArrayForSlots[i2] = currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[i3]; // Record its index
                    i2++;
                }
            }
            // Runs through index MonsterSlotsUnlocked, which is the last index when the array
            // holds 1 + MonsterSlotsUnlocked entries.
            for (; i2 < currenthero.MonsterSlotsUnlocked + 1; i2++)// +1 for Hero slot fill unused monster slots
            {
                MonsterIDArrayForSlots[i2] = -1;
            }
            // Now onto the reserve monster slots
            if (i2 < currenthero.MaximumNumberOfBackUpMonsterSlots) // then there are spare monster slots i the arrya to fill
            {
                // Reserve pass: for each remaining position it rescans PetMonsters and adds any
                // monster with MonsterID above -1 whose index is not in the party. Each write is
                // checked against the array length. i2 advances both on each addition and on each
                // loop step.
                bool AddedMonstyersLastIteration = false;
                for (; i2 < currenthero.MaximumNumberOfBackUpMonsterSlots; i2++)
                {
                    if (AddedMonstyersLastIteration == false) // if wehave added anyhing this iteration, dont bother looking for more , wait for the next itertation
                    {
                        for (int i3 = 0; i3 < currenthero.PetMonsters.Length; i3++) // step through the monsters, again
                        {
                            bool MonsterAlreadyExisitsInMonsterParty = false;
                            for (int party = 0; party < currenthero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; party++)
                            {
                                if (currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[party] == i3)
                                {
                                    MonsterAlreadyExisitsInMonsterParty = true; // we have found a monsterparty with this index
                                }
                            }
                            if (MonsterAlreadyExisitsInMonsterParty == false) // If this monster isnt in the party
                            {
                                if (currenthero.PetMonsters[i3].MonsterID > -1) // if this isnt an empty slot...
                                {
                                    if (i2 < LocationObjects.Length)
                                    {
                                        MonsterIDArrayForSlots[i2] = i3; // add it into the portrait array
                                        i2++;
                                    }
                                }
                            }
                            else 
                            {
                                if (i2 < MonsterIDArrayForSlots.Length)
                                {
                                    MonsterIDArrayForSlots[i2] = -1; // Klear the array because this monster with that index is currently in the party
                                }
                            }
                        }
                    }
                    if (i2 < LocationObjects.Length)
                    {
                        MonsterIDArrayForSlots[i2] = -1; // clear the array if theres any unpopulated slots
                    }
                }
            }
        }

        /// <summary>
        /// FadeOut and FadeIn pass the same SetAlpha arguments with the 1 and 0 endpoints swapped.
        /// </summary>
        public void FadeOut()
        {
            SetAlpha(true, 0.4f, 1, 0);
        }

        public void FadeIn()
        {
            SetAlpha(true, 0.4f, 0, 1);
        }

        /// <summary>
        /// Draws without the character override.
        /// </summary>
        internal static void DrawPortraitfromGameObject(GameObject charactertodraw, Vector2 Centrepoint, float DiceFrameScale, float ThisAlpha, SpriteBatch pointspritebatch, 
            Texture2D SpriteSheet, bool ActiveMonsterPartySlot, bool HeroSlot, SpriteFont GameFont, GameObject NoMonsterExclamaitionMark)
        {
            DrawPortraitfromGameObject(charactertodraw, Centrepoint, DiceFrameScale, ThisAlpha, pointspritebatch, SpriteSheet, ActiveMonsterPartySlot, HeroSlot, GameFont, NoMonsterExclamaitionMark, false);
        }

        /// <summary>
        /// Draws one portrait: a 12×12 frame plus the top-left crop of the character's sprite, at
        /// most 10×10, centred in a 10×10 box on Centrepoint. Example: a 6×7 sprite gives offsetx =
        /// floor(2) = 2 and offsety = ceil(1.5) = 2, so the crop is drawn with origin (3, 3).
        /// </summary>
        internal static void DrawPortraitfromGameObject(GameObject charactertodraw, Vector2 Centrepoint, float DiceFrameScale, float ThisAlpha, SpriteBatch pointspritebatch, 
            Texture2D SpriteSheet, bool ActiveMonsterPartySlot, bool HeroSlot, SpriteFont GameFont, GameObject NoMonsterExclamaitionMark, bool OverrideWithCharacter)
        {
            int printwidth = (Math.Min(charactertodraw.DrawRect.Width, 10));
            int printheight = (Math.Min(charactertodraw.DrawRect.Height, 10));
            float offsetx = (float) Math.Floor((10 - printwidth) * 0.5f);
            float offsety = (float) Math.Ceiling((10 - printheight) * 0.5f);
            // Active party slots tint the frame with the mark object's colour at 70% alpha and
            // draw the sprite in full colour.
            if (ActiveMonsterPartySlot)
            {
                // With the override, the whole sprite rect is drawn instead of the crop, anchored
                // at its bottom centre. Outside monster select the anchor sits 6 above the bottom.
                if (OverrideWithCharacter)
                {
                    if (portraitScreenMode == PortraitScreenMode.MonsterSelect)
                    {
                        // In monster select the frame is the 24×24 high-res one at half
                        // Largescale. The whole sprite is drawn lower by Largescale * 5 scaled by
                        // the screen ratio, with its bottom centre as origin, so it stands on that
                        // point.
                        charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, Largescale * 0.5f, 0, true, HighResFrameRect, ThisAlpha * 0.7f,NoMonsterExclamaitionMark.GetColour(), new Vector2(12,12));
                        charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint + new Vector2(0, Game1.ScreenRatioUpwardsMultiplier.Y * Largescale * 5), DiceFrameScale, 0, true, charactertodraw.DrawRect, ThisAlpha, Color.White,
                            new Vector2(charactertodraw.DrawRect.Width * 0.5f, charactertodraw.DrawRect.Height));
                    }
                    else
                    {
                    charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, charactertodraw.DrawRect, ThisAlpha, Color.White,
                        new Vector2(charactertodraw.DrawRect.Width * 0.5f, charactertodraw.DrawRect.Height - 6));
                    }
                }
                else
                {
                    charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, FrameRect, ThisAlpha * 0.7f, NoMonsterExclamaitionMark.GetColour(), new Vector2(6, 6));
                    charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, new Rectangle(charactertodraw.DrawRect.X, charactertodraw.DrawRect.Y, printwidth, printheight), ThisAlpha, Color.White,
                        new Vector2(5 - offsetx, 5 - offsety));
                }
            }
            else
            {
                // Inactive slots: the hero slot gets a light grey frame and a full-colour sprite.
                // Any other slot gets a dark frame and a sprite tinted to 40%, so it appears
                // dimmed.
                if (HeroSlot)
                {
                charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, FrameRect, ThisAlpha, new Color(0.7f, 0.7f, 0.7f), new Vector2(6, 6));
                charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, new Rectangle(charactertodraw.DrawRect.X, charactertodraw.DrawRect.Y, printwidth, printheight), ThisAlpha, Color.White,
                    new Vector2(5 - offsetx, 5 - offsety)); 
                }
                else
                {
                charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, FrameRect, ThisAlpha, new Color(0.2f, 0.2f, 0.2f), new Vector2(6, 6));
                charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, new Rectangle(charactertodraw.DrawRect.X, charactertodraw.DrawRect.Y, printwidth, printheight), ThisAlpha, new Color(0.4f, 0.4f, 0.4f),
                    new Vector2(5 - offsetx, 5- offsety));
                }
            }
        }

        /// <summary>
        /// Acts only while fAlpha is above 0 and LocationObjects exists; a touch counts when its X
        /// is at least 0. The first portrait hit by any touch stops further checks, even when it
        /// does nothing. A hit acts only once Player.LevelsPlayed is above 2. Then any portrait
        /// opens hero selection by setting NextMenuState, resetting the grid flag and sending the
        /// submenu buttons off screen.
        /// </summary>
        private void UpdateLevelSelect(Game1 Game1Instance, Vector2[] MultiTouchTapArray, Hero currenthero)
        {
            if (fAlpha > 0 && LocationObjects != null)
            {
                bool HasFoundCollision = false;
                for (int TOUCH = 0; TOUCH < MultiTouchTapArray.Length; TOUCH++)
                {
                    if (MultiTouchTapArray[TOUCH].X >= 0) // if we are touching
                    {
                        for (int PORTRAIT = 0; PORTRAIT < LocationObjects.Length; PORTRAIT++)
                        {
                            if (HasFoundCollision == false)
                            {
                                HasFoundCollision = MathStuff.CheckPointCollision(true, LocationObjects[PORTRAIT].vLocation, LocationObjects[PORTRAIT].scale, 12, 12, MultiTouchTapArray[TOUCH]); // Check our touch
                                if ((HasFoundCollision == true) & (Player.LevelsPlayed > 2))
                                {
                                    if (PORTRAIT == 0)
                                    {
                                        //Selected hero
                                    }
                                    else if (PORTRAIT <= currenthero.MonsterSlotsUnlocked)
                                    {
                                        //Selected a monster slot
                                    }
                                    Game1.NextMenuState = MenuState.SelectHero;
                                    CharacterSelectViewAlreadyActive = false;
                                    foreach (FramedButton button in Game1Instance.submenubuttons)
                                    {
                                        button.LerpOffScreen();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs in two phases. While SelectedHeroLerpinfOffSCreen is false, it reads taps on the
        /// grid and on LocationObjects; a valid choice stores NewlySelectedID and sets portraits
        /// moving off. While it is true, the method waits for those moves to finish, then switches
        /// mode and rebuilds the layout. XP bars and grid cells update on every call, in either
        /// phase.
        /// </summary>
        private void UpdateHeroSelect(Vector2[] MultiTouchTapArray, Hero currenthero, Player localplayer, float DeltaTime, ref int SelectedLocalPlayerID, ref int selectedPetMonsterID)
        {
            bool HasFoundCollision = false;
            bool HasFoundCollisionOnCharacterImage = false;
            if (SelectedHeroLerpinfOffSCreen==false)
            {
                for (int TOUCH = 0; TOUCH < MultiTouchTapArray.Length; TOUCH++)
                {
                    if (MultiTouchTapArray[TOUCH].X >= 0) // if we are touching
                    {
                        // Only the first grid hit across all touches is handled. In hero mode it
                        // starts a transition unless the tapped hero has the current hero's
                        // herotype.
                        for (int PORTRAIT = 0; PORTRAIT < LocationObjectsForSelectableCharacters.Length; PORTRAIT++)
                        {
                            if (HasFoundCollision == false)
                            {
                                HasFoundCollision = MathStuff.CheckPointCollision(true, LocationObjectsForSelectableCharacters[PORTRAIT].vLocation, LocationObjectsForSelectableCharacters[PORTRAIT].scale, 12, 12, MultiTouchTapArray[TOUCH]); // Check our touch
                                if (HasFoundCollision)// then clalc the parameter to say which one we have selected
                                {
                                    if (portraitScreenMode == PortraitScreenMode.MonsterSelect) 
                                    {
                                    }
                                    else
                                    {
                                        if ((currenthero.herotype != localplayer.heroes[PORTRAIT].herotype) ) // dont reselect yourself
                                        {
                                            PartyPortraits.NewlySelectedID = PORTRAIT;
                                            SelectedHeroLerpinfOffSCreen = true;
                                            TransitioningToMonstareSelect = false;
                                            for (int slot = 0; slot < LocationObjects.Length; slot++)
                                            {
                                                LocationObjects[slot].SetUpLerp(true, false, false); // rotate monster slots out off screen, Itll update from MaxTransition
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Unlike the grid loop, this checks every portrait for each touch, so a
                        // later hit can overwrite a NewlySelectedID stored by an earlier one.
                        for (int PORTRAIT = 0; PORTRAIT < LocationObjects.Length; PORTRAIT++)
                        {
                            {
                                HasFoundCollisionOnCharacterImage = MathStuff.CheckPointCollision(true, LocationObjects[PORTRAIT].vLocation, LocationObjects[PORTRAIT].scale, 12, 12, MultiTouchTapArray[TOUCH]); // Check our touch
                                if (HasFoundCollisionOnCharacterImage) // For the case youve picked a monster slot
                                {
                                    // Tapping the hero portrait acts only in monster mode. It
                                    // heads back to hero mode for the same hero, moving the grid
                                    // cells and the hero portrait off.
                                    if (PORTRAIT == 0)
                                    {
                                        if (portraitScreenMode == PortraitScreenMode.MonsterSelect)
                                        { 
                                            NewlySelectedID = SelectedLocalPlayerID;
                                            SelectedHeroLerpinfOffSCreen = true;
                                            TransitioningToMonstareSelect = false;
                                            for (int slot = 0; slot < LocationObjectsForSelectableCharacters.Length; slot++)
                                            {
                                                LocationObjectsForSelectableCharacters[slot].SetUpLerp(false, true, false); // rotate monster slots out off screen, Itll update from MaxTransition
                                            }
                                            LocationObjects[0].SetUpLerp(true, false, false);
                                        }
                                    }
                                    else // Monster SLots
                                    {
                                        // A monster slot tap records the zero-based slot and aims
                                        // for monster mode. Only in hero mode are portraits sent
                                        // moving here. In monster mode nothing new moves, so the
                                        // transition completes once the checked portraits already
                                        // sit on their targets.
                                        NewlySelectedID = (PORTRAIT - 1);
                                        SelectedHeroLerpinfOffSCreen = true;
                                        TransitioningToMonstareSelect = true;
                                        if (portraitScreenMode == PortraitScreenMode.HeroSelect)// for Monsters on hero select, do nothing until chosen
                                        {
                                            LocationObjects[0].SetUpLerp(true, false, false); // rotate monster slots out off screen, Itll update from MaxTransition

                                            for (int slot = 0; slot < LocationObjectsForSelectableCharacters.Length; slot++)
                                            {
                                                LocationObjectsForSelectableCharacters[slot].SetUpLerp(false, true, false); // rotate monster slots out off screen, Itll update from MaxTransition
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {   // transition off screen
                // Complete only when every LocationObjects portrait has vLocation exactly equal to
                // TargetLocation, and for a monster transition every grid cell too. The exact
                // Vector2 comparison needs each lerp to land on its target.
                bool SelectionTransitionOffTransitionIsComplete = true;
                for (int slot = 0; slot < LocationObjects.Length; slot++)
                {
                    if (LocationObjects[slot].vLocation != LocationObjects[slot].TargetLocation) // When this has finished
                    {
                        SelectionTransitionOffTransitionIsComplete = false;
                    }
                }
                if (TransitioningToMonstareSelect)
                {
                    for (int slot = 0; slot < LocationObjectsForSelectableCharacters.Length; slot++)
                    {
                        if (LocationObjectsForSelectableCharacters[slot].vLocation != LocationObjectsForSelectableCharacters[slot].TargetLocation) // When this has finished
                        {
                            SelectionTransitionOffTransitionIsComplete = false;
                        }
                    }
                }
                if (SelectionTransitionOffTransitionIsComplete)
                {
                    if (TransitioningToMonstareSelect)// Monster Select
                    {
                        if (portraitScreenMode != PortraitScreenMode.MonsterSelect)
                        {
                            // LastPortraitScreenMode is set before SetUpHeroSelect reads it. The
                            // grid flag is reset so that the next grid build counts as a first
                            // build.
                            LastPortraitScreenMode = portraitScreenMode;
                            portraitScreenMode = PortraitScreenMode.MonsterSelect;
                            CharacterSelectViewAlreadyActive = false;
                        }
                        // transition on
                        selectedPetMonsterID = NewlySelectedID;
                        // Rebuilds for the hero already selected. SetUpHeroSelect also clears
                        // SelectedHeroLerpinfOffSCreen, which ends this phase.
                        SetUpHeroSelect(localplayer.heroes[SelectedLocalPlayerID], localplayer, selectedPetMonsterID);
                    }
                    else // Hero Select
                    {
                        if (portraitScreenMode != PortraitScreenMode.HeroSelect)
                        {
                            LastPortraitScreenMode = portraitScreenMode;
                            portraitScreenMode = PortraitScreenMode.HeroSelect;
                            CharacterSelectViewAlreadyActive = false;
                        }
                        // SetUpMissionSelect rebuilds LocationObjects and MonsterIDArrayForSlots
                        // sized for the newly chosen hero before SetUpHeroSelect positions those
                        // objects.
                        SelectedLocalPlayerID = NewlySelectedID;
                        localplayer.heroes[SelectedLocalPlayerID].SetUpPetActiveMonsterCount();
                        SetUpMissionSelect(localplayer.heroes[SelectedLocalPlayerID]);
                        SetUpHeroSelect(localplayer.heroes[SelectedLocalPlayerID], localplayer, selectedPetMonsterID);
                        // Overwritten with HeroSelect after the rebuild, so the previous mode only
                        // affects the SetUpHeroSelect call just above.
                        LastPortraitScreenMode = portraitScreenMode;
                        // Leaves exactly one hero with Selected set: the newly chosen one.
                        for (int h=0; h < localplayer.heroes.Length; h++)
                        {
                            localplayer.heroes[h].Selected = false;
                        }
                        localplayer.heroes[NewlySelectedID].Selected = true;
                        for (int SLOT = 0; SLOT < LocationObjects.Length; SLOT++)
                        {
                            LocationObjects[SLOT].SetUpLerp(true, false, true); // Everything but the offset
                        }
                        SelectedHeroLerpinfOffSCreen = false;
                    }
                }
            }

            // A positive return is treated as levels gained. It flags the level-up results screen,
            // raises that screen's level by the same amount and records a metric. The hero passes
            // -1 where pet monsters pass their rank.
            int temp1 = currenthero.battledata.xpbar.UpdateXPBar(DeltaTime, currenthero.battledata,-1); // now step up in towers
            if (temp1 > 0)
            {
                ResultsScreen_ShowMonstersForNewHeroLevel.PlayerLeveledUp = true;
                ResultsScreen.levelupscreen.IncreaseLevel(0, temp1);
                PrilaTro.Metrics.player_levelups.set_player_levelups(currenthero.battledata.CurrentXPLevel, true, currenthero.CharacterName, "null");
            }
            if (LocationObjectsForSelectableCharacters != null)
            {
                for (int slot = 0; slot < LocationObjectsForSelectableCharacters.Length; slot++)
                {
                    LocationObjectsForSelectableCharacters[slot].UpdateablePortraitObject(DeltaTime);
                }
            }
            // Pet monsters without a petmonster object are skipped. The rest advance their XP bars
            // and record a metric when they gain a level.
            for (int i3 = 0; i3 < currenthero.PetMonsters.Length; i3++) // now go through all the petmonsters in the hero
            {
                {
                    if (currenthero.PetMonsters[i3].petmonster != null)
                    {
                        temp1 = currenthero.PetMonsters[i3].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime, currenthero.PetMonsters[i3].petmonster.battledata, currenthero.PetMonsters[i3].petmonster.Rank_WorstZero_S5); // now step up in towers
                        if (temp1 > 0)
                        {
                            PrilaTro.Metrics.player_levelups.set_player_levelups(currenthero.PetMonsters[i3].petmonster.battledata.CurrentXPLevel, false, currenthero.CharacterName, currenthero.PetMonsters[i3].petmonster.CharacterName);
                        }
                        for (int slot = 0; slot < MonsterIDArrayForSlots.Length; slot++)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DeltaTime is passed by reference, so the speed-up reaches the caller. A tap with X above
        /// 0 once the timer passes 0.3 sets SpeedUpForSkip. After that, every call multiplies
        /// DeltaTime by 5, and canskip turns on once the timer passes 4.
        /// </summary>
        private void UpdateResults(ref float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            if (SpeedUpForSkip == false && ScreenTimer > 0.3f && MultiTouchTapArray[0].X > 0f)
            {
                SpeedUpForSkip = true;
            }
            if (SpeedUpForSkip)
            {
                DeltaTime = DeltaTime * 5;
            }

            if (ScreenTimer > 4f && canskip == false)
            {
                canskip = true;
            }
        }

        /// <summary>
        /// Places 1 + MonsterSlotsUnlocked portraits at full scale in one line at mid-screen
        /// height. The width inside the 200-unit margins is cut into Length + 1 gaps, and portrait
        /// i sits at gap i + 1. With 3 portraits, they land at a quarter, a half and three quarters
        /// of the inner width. ScreenLocation is pinned to each start point.
        /// </summary>
        private void SetUpResults(Hero currenthero)
        {
            scale = Largescale;
            // Starting at -1, the timer must rise by 1.3 before a skip tap counts and by 5 before
            // canskip is set.
            ScreenTimer = -1f;
            LocationObjects = new PortaitObject[1 + currenthero.MonsterSlotsUnlocked];

            float XBuffer = 200;
            float XSpacing = (Game1.ReferenceScreenRes.X - (XBuffer * 2)) / (LocationObjects.Length + 1);

            for (int i = 0; i < LocationObjects.Length; i++)
            {
                LocationObjects[i] = new PortaitObject(new Vector2(XBuffer + XSpacing + (XSpacing * i), Game1.ReferenceScreenRes.Y * 0.5f), scale);
                LocationObjects[i].ScreenLocation = LocationObjects[i].vLocation;
                LocationObjects[i].SetUpLerp(true, false, true);
            }
        }

        /// <summary>
        /// Places the hero at (70, 220) and the monster slots to its right, in lines of up to four,
        /// 110 apart, all at scale 7. It then fills MonsterIDArrayForSlots, which is sized from the
        /// new array.
        /// </summary>
        private void SetUpMissionSelect(Hero currenthero)
        {
            float height = 220;
            float Hspacing = 70;
            float Vspacing = 110;
            float Vertspacingwithratio = Vspacing * Game1.ScreenRatioUpwardsMultiplier.Y;

            int maxcollumns = 4;

            LocationObjects = new PortaitObject[1 + currenthero.MonsterSlotsUnlocked];
            LocationObjects[0] = new PortaitObject(new Vector2(Hspacing, height), 7);

            int collumn = 0;
            for (int i = 0; i < LocationObjects.Length; i++)
            {
                collumn = (int)Math.Floor((float)i / (float)maxcollumns);
                if (i == 0)
                {
                    // Slot 0 already holds the hero, so move on to slot 1.
                    i++;
                }
                if (i < LocationObjects.Length)
                {
                    LocationObjects[i] = new PortaitObject(new Vector2(Hspacing + ((i - (collumn * maxcollumns)) * Vspacing), height + (collumn * Vertspacingwithratio)), 7);
                }
            }

            SetUpMonsterIDArray(currenthero);
        }

        /// <summary>
        /// Positions portraits for the current mode. The grid is built first because its reload
        /// case reads LocationObjects[0]'s location and scale before they are changed here.
        /// </summary>
        private void SetUpHeroSelect(Hero currenthero, Player localplayer, int selectedPetMonsterID)
        {
            SelectedHeroLerpinfOffSCreen = false;
            float height = 400;

            SetUpCharacterSelectGrid(currenthero,  localplayer);
            float spacing = 5;
            if (portraitScreenMode == PortraitScreenMode.HeroSelect)
            {
                // When the previous mode is MonsterSelect, no LocationObjects are repositioned.
                if (LastPortraitScreenMode == PortraitScreenMode.MonsterSelect)
                {
                }
                else
                {
                    // The hero goes to the screen centre at Largescale. Monster slots line up to
                    // its right at scale 5, 70 apart, starting MonsterlabelOffset past the centre.
                    // Example: a hero 10 wide gives 13 * 10 * 0.5 + 35 = 100, so slot 1 sits 100
                    // right of centre and slot 2 sits 170 right. Their Y is 400 + 48 times the
                    // screen ratio.
                    LocationObjects[0].LerpToSpecificPoint(new Vector2( Game1.ReferenceScreenRes.X *0.5f, height), Largescale);
                    float MonsterlabelOffset = Largescale * currenthero.DrawRect.Width * 0.5f + 35;
                    for (int slot = 1; slot < LocationObjects.Length; slot++)
                    {
                        LocationObjects[slot].LerpToSpecificPoint(new Vector2(
                            (Game1.ReferenceScreenRes.X * 0.5f) + MonsterlabelOffset + ((spacing * (slot - 1)) * 14) ,
                            height + (Largescale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y) - spacing * 6 * Game1.ScreenRatioUpwardsMultiplier.Y)
                        , spacing * 1);
                        LocationObjects[slot].ScreenLocation = LocationObjects[slot].TargetLocation;
                    }
                    // Sets the hero's current and screen location straight to the new target
                    // before SetUpLerp.
                    LocationObjects[0].vLocation = LocationObjects[0].TargetLocation; // Always update these to track
                    LocationObjects[0].ScreenLocation = LocationObjects[0].vLocation;
                    LocationObjects[0].SetUpLerp(true, false, true);
                }
            }
            else if (portraitScreenMode == PortraitScreenMode.MonsterSelect) // big picture on the left
            {
                // Centres the whole group. Its width is 35 of padding on each side of the hero
                // plus 182 per monster slot, which matches the 91 + 91 that each slot adds to
                // currentx. Example: 3 monster slots give 70 + 546 = 616, so the group starts at
                // (width - 616) / 2.
                float amountofmonsterlabelbuffer = spacing * 7;
                float groupwidth = amountofmonsterlabelbuffer * 2;
                groupwidth += ((Largescale * 14) * (LocationObjects.Length - 1));
                float currentx = Game1.ReferenceScreenRes.X - groupwidth;
                currentx = currentx * 0.5f;
                for (int slot = 0; slot < LocationObjects.Length; slot++)
                {
                    if (slot == 0)
                    {
                        currentx += amountofmonsterlabelbuffer; // because the first one is bigger its almost out of seq
                        // The hero drops to scale 5 at the left of the group, at Y = 400 + 48
                        // times the screen ratio, while the monster slots here sit at Y 400.
                        LocationObjects[0].LerpToSpecificPoint(new Vector2(currentx, height + (Largescale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y) - spacing * 6 * Game1.ScreenRatioUpwardsMultiplier.Y),
                            spacing);
                        currentx += amountofmonsterlabelbuffer;
                    }
                    else
                    {
                        currentx += Largescale * 7;
                        // Indexes the party array by slot - 1, so that array needs at least
                        // LocationObjects.Length - 1 entries. Empty slots use Largescale. Filled
                        // slots are scaled so the sprite's larger side spans 117 (9 * Largescale):
                        // a 9×13 sprite gets min(13, 9) = 9.
                        if (currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[slot - 1] == -1) // IF this monster slot is empty...
                        {
                            LocationObjects[slot].LerpToSpecificPoint(new Vector2(currentx, height), Largescale);
                        }
                        else
                        {
                            float TargetDrawWidthForMonsterSlot = Largescale * 9;
                            LocationObjects[slot].LerpToSpecificPoint(new Vector2(currentx, height),
                               Math.Min(TargetDrawWidthForMonsterSlot / currenthero.PetMonsters[currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[slot-1]].petmonster.DrawRect.Width,
                               TargetDrawWidthForMonsterSlot / currenthero.PetMonsters[currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[slot-1]].petmonster.DrawRect.Height)); // Bigger and on the far left... UNLESS its empty
                        }
                        currentx += Largescale * 7;
                    }
                }
            }
        }
    }
}
