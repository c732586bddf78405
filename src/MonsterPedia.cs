/*
 * The page works in two steps. SetUpMonsterPedia filters the monster array through
 * IsMonsterOnPage, works out the page count and builds grid entries for one 30-monster slice.
 * UpdateMOnsterPediaPage runs each frame and gives input, in order, to the locations panel, the
 * page-type selector, the page arrows, the grid cells, the context buttons and the hunt button.
 * The locations panel, a page-type change and an arrow press each end the frame early.
 * GridLerper's value shifts the grid in both update and draw, and the static highlight is shared
 * by every instance.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The monster encyclopaedia page: a grid of the monsters of one page type (all, seen,
    /// captured, or the DNA store of monsters held), the selected monster's context buttons, the
    /// page type selector, the random hunt button and the locations panel. The fusion screen uses
    /// it as its DNA grid, without the selector and hunt buttons.
    /// </summary>
    class MonsterPedia
    {
        /// <summary>
        /// Static initialisers copy these scales once, when the class is first used; later changes
        /// to the DiceBuilder_FramedButtons values do not reach them.
        /// </summary>
        internal static float Buttonscale = DiceBuilder_FramedButtons.Buttonscales;
        internal static float ButtonSacleForConstrictor = DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer;
        /// <summary>
        /// Pulses the highlight drawn over the selected monster.
        /// </summary>
        internal static GameObject WhiteAlphaForSelectedMonster = new GameObject();

        private const int GridColumns = 6;
        private const int GridRows = 5;
        /// <summary>
        /// Six columns by five rows gives 30 monsters per page.
        /// </summary>
        private const int MonstersPerPage = GridColumns * GridRows;
        /// <summary>
        /// Top-left of the grid before the slide and transition offsets are added.
        /// </summary>
        private static readonly Vector2 GridOrigin = new Vector2(110f, 250f);

        public Monsterpedia_Location monsterpedialocation;
        public MonsterPediaPageType monsterpediapageType;
        public int CurrentMonsterPage;
        public int SelectedMonsterID;
        public bool RandomHuntButtonPressed;

        /// <summary>
        /// Indices into the monster data array that pass the page filter, in array order; the grid
        /// shows a slice of at most 30 of them.
        /// </summary>
        private List<int> MonsterIDsForPageType;
        /// <summary>
        /// Only the current page's entries; it starts as an empty array so the update and draw
        /// loops do nothing before set-up.
        /// </summary>
        private MonsterPediaMonster[] GridMonsters;
        private MonsterPediaSelectedMonsterContextButtons contextbuttons;
        private TweakButtonForMonsterpedia pagetypebuttons;
        private MonsterPedia_BuyRandomMonsterButton randomhuntbutton;
        private FramedButton[] PageButtons;
        /// <summary>
        /// Horizontal slide of the grid; its Value is added to X in both update and draw.
        /// </summary>
        private LerpHandler_Float GridLerper;
        /// <summary>
        /// Set by SetForFusion; nothing in this class clears it.
        /// </summary>
        private bool ForFusion;
        /// <summary>
        /// Always at least 1, so an empty filter still shows "1 / 1".
        /// </summary>
        private int NumberOfPages;

        public MonsterPedia()
        {
            // -1 means no monster is selected.
            SelectedMonsterID = -1;
            MonsterIDsForPageType = new List<int>();
            GridMonsters = new MonsterPediaMonster[0];
            contextbuttons = new MonsterPediaSelectedMonsterContextButtons();
            pagetypebuttons = new TweakButtonForMonsterpedia();
            randomhuntbutton = new MonsterPedia_BuyRandomMonsterButton();
            GridLerper = new LerpHandler_Float();
        }

        /// <summary>
        /// Whether a monster belongs on a page type, from the player's seen-or-captured count:
        /// -2 never seen, -1 seen, 0 caught before, above 0 the number held.
        /// </summary>
        internal static bool IsMonsterOnPage(MonsterPediaPageType pagetype, int SeenOrCaptured)
        {
            // For example, a count of 0 (caught before, none held) is on the Seen and Captured
            // pages but not on DNAStore, while -2 (never seen) is only on AllMonsters, through the
            // default case.
            switch (pagetype)
            {
                case MonsterPediaPageType.SeenMonsters:
                    return SeenOrCaptured >= -1;
                case MonsterPediaPageType.CapturedMonsters:
                    return SeenOrCaptured >= 0;
                case MonsterPediaPageType.DNAStore:
                    return SeenOrCaptured > 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Builds the page. A page number past the last page shows the last one.
        /// </summary>
        public void SetUpMonsterPedia(Player localplayer, MonsterPediaPageType pagetype, int Page, bool FromScratch)
        {
            monsterpediapageType = pagetype;
            // A full rebuild or a first call makes a new locations panel; otherwise the existing
            // one is kept and only its selected monster is cleared.
            if (FromScratch || monsterpedialocation == null)
            {
                monsterpedialocation = new Monsterpedia_Location(localplayer);
            }
            else
            {
                monsterpedialocation.MonsterDeselected();
            }

            MonsterIDsForPageType = new List<int>();
            // Indexes MonstersSeenOrCaptured by monster array index, so it must be at least as
            // long as the monster data array.
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                if (IsMonsterOnPage(pagetype, localplayer.MonstersSeenOrCaptured[i]))
                {
                    MonsterIDsForPageType.Add(i);
                }
            }
            // Ceiling division: 31 monsters give (31 + 29) / 30 = 2 pages, and 0 monsters give 0,
            // raised to 1.
            NumberOfPages = Math.Max(1, (MonsterIDsForPageType.Count + MonstersPerPage - 1) / MonstersPerPage);
            // Clamps the requested page: asking for page 5 of 2 pages gives page 1 (the last), and
            // a negative page gives 0.
            CurrentMonsterPage = Math.Max(0, Math.Min(Page, NumberOfPages - 1));

            int first = CurrentMonsterPage * MonstersPerPage;
            // The last page can be partial: with 31 monsters, page 1 starts at index 30 and holds
            // min(30, 1) = 1 entry; with none, count is 0 and the grid is empty.
            int count = Math.Min(MonstersPerPage, MonsterIDsForPageType.Count - first);
            GridMonsters = new MonsterPediaMonster[count];
            for (int i = 0; i < count; i++)
            {
                // Row-major cell from the slot index: slot 7 is column 1, row 1.
                GridMonsters[i] = new MonsterPediaMonster(new Vector2(i % GridColumns, i / GridColumns));
                GridMonsters[i].SetUpMonsterPediaMonster(localplayer, MonsterIDsForPageType[first + i]);
            }
            // Every rebuild, including a page turn or a page-type change, drops the selection and
            // the random-hunt flag.
            SelectedMonsterID = -1;
            RandomHuntButtonPressed = false;

            // A new instance, so buttons for the previous selection do not carry over.
            contextbuttons = new MonsterPediaSelectedMonsterContextButtons();
            contextbuttons.SetUpButtonsForPageStart();
            pagetypebuttons.SetUpnewMonsterPediaTweakButtons((int)pagetype);
            randomhuntbutton.SetUpAtStartOfSCreen(localplayer);

            PageButtons = new FramedButton[2];
            // The previous arrow sits under the first column and the next arrow under the last, 20
            // px below the five 80 px rows: at (110, 670) and (510, 670).
            PageButtons[0] = new FramedButton(ButtonResult.MonsterPedia_PreviousPage, new Vector2(GridOrigin.X, GridOrigin.Y + GridRows * 80f + 20f), false, 0, ButtonSacleForConstrictor, true, 0, true, false, true, true, localplayer);
            PageButtons[1] = new FramedButton(ButtonResult.MonsterPedia_NextPage, new Vector2(GridOrigin.X + (GridColumns - 1) * 80f, GridOrigin.Y + GridRows * 80f + 20f), false, 0, ButtonSacleForConstrictor, true, 0, true, false, true, true, localplayer);
            // The small arrow frame, as the item grid's page buttons: the default frame at this
            // scale is wider than the gap between the two.
            PageButtons[0].SetToAlternateButtonSize(0);
            PageButtons[1].SetToAlternateButtonSize(0);
            PageButtons[0].SetButtonText(false, "<", string.Empty);
            PageButtons[1].SetButtonText(false, ">", string.Empty);
            for (int i = 0; i < PageButtons.Length; i++)
            {
                // Overrides the scale that was given to the constructor.
                PageButtons[i].scale = Buttonscale;
            }

            // Starts at 0, so the grid begins on screen.
            GridLerper.SetLerp(true, 0f, 0f, 2f);
            WhiteAlphaForSelectedMonster.SetAlpha(false, 0f, 0.5f, 0.5f);
        }

        /// <summary>
        /// The fusion screen shows only the grid and the context buttons.
        /// </summary>
        public void SetForFusion()
        {
            ForFusion = true;
            // Update and draw skip the hunt button while ForFusion is set; this also moves it off
            // screen.
            randomhuntbutton.LerpOffScreen();
        }

        public void LerpGridOffSCreen()
        {
            // Slides left by one full reference screen width; the arrows are drawn with the same
            // shift.
            GridLerper.SetLerp(false, -Game1.ReferenceScreenRes.X, 0f, 2f);
        }

        /// <summary>
        /// Selects MonsterID if it is on this page; false when it is not.
        /// </summary>
        public bool AutoSelectMonster(int MonsterID)
        {
            // Rewrites every entry's Selected flag, so at most the matching entry stays selected;
            // an ID that is not on this page clears them all and resets SelectedMonsterID to -1.
            bool found = false;
            for (int i = 0; i < GridMonsters.Length; i++)
            {
                GridMonsters[i].Selected = GridMonsters[i].MonsterArrayID == MonsterID;
                if (GridMonsters[i].Selected)
                {
                    found = true;
                    SelectedMonsterID = MonsterID;
                }
            }
            if (!found)
            {
                SelectedMonsterID = -1;
            }
            return found;
        }

        /// <summary>
        /// MonsterTapped is the monster picked this frame, else -1; ContextButtonPressed is true
        /// when one of the selected monster's buttons fired. Returns true when the monster hunter
        /// should open, for the selected monster or (RandomHuntButtonPressed) for a random one.
        /// </summary>
        public bool UpdateMOnsterPediaPage(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedHeroID, Game1 Game1Instance, out int MonsterTapped, out bool ContextButtonPressed, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            MonsterTapped = -1;
            ContextButtonPressed = false;
            bool ShowMonsterHunter = false;

            // The highlight pulse and the slide advance every frame, even on frames that return
            // early.
            WhiteAlphaForSelectedMonster.AlphaCycle(0.5f, 0.8f, 0.2f);
            WhiteAlphaForSelectedMonster.UpdateColours(DeltaTime);
            GridLerper.UpdateLerpHandler(DeltaTime);

            if (!ForFusion)
            {
                // While the locations panel is being viewed, nothing else on the page takes input.
                monsterpedialocation.UpdateMonsterpedia_Location(DeltaTime, MultiTouchTapArray, SelectedMonsterID, GameFont, localplayer, SelectedLocalPlayerID);
                if (monsterpedialocation.ViewingLocations)
                {
                    return false;
                }

                pagetypebuttons.UpdateItemGridButtons(MultiTouchTapArray, DeltaTime, Vector2.Zero);
                // A page-type change rebuilds at page 0 and keeps the locations panel. It then
                // returns, so the old grid handles no taps this frame.
                if (pagetypebuttons.WaitingForPageTransition)
                {
                    pagetypebuttons.WaitingForPageTransition = false;
                    SetUpMonsterPedia(localplayer, pagetypebuttons.nextpagetype, 0, false);
                    return false;
                }
            }

            for (int i = 0; i < PageButtons.Length; i++)
            {
                if (PageButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime))
                {
                    // The next arrow adds 1 and the previous arrow subtracts 1. A step past either
                    // end (previous on page 0) plays nothing and changes nothing, but it still
                    // ends the frame.
                    int page = CurrentMonsterPage + (PageButtons[i].buttonresult == ButtonResult.MonsterPedia_NextPage ? 1 : -1);
                    if (page >= 0 && page < NumberOfPages)
                    {
                        Game1.PlaySpecificSoundEffect(page > CurrentMonsterPage ? SoundEffectType.MenuBtn_Next : SoundEffectType.MenuBtn_Prev);
                        bool wasForFusion = ForFusion;
                        SetUpMonsterPedia(localplayer, monsterpediapageType, page, false);
                        ForFusion = wasForFusion;
                    }
                    // Returning here stops the freshly built grid from acting on the same frame's
                    // taps.
                    return false;
                }
            }

            // The same sum Draw uses, except for Draw's Offset argument, so taps line up with the
            // cells as drawn.
            Vector2 GridOffset = GridOrigin + new Vector2(GridLerper.Value, 0f) + Monsterpedia_Location.TrasitionToInfoOffset;
            for (int i = 0; i < GridMonsters.Length; i++)
            {
                // If several cells report a tap in one frame, the last one wins, because
                // AutoSelectMonster rewrites the selection each time.
                if (GridMonsters[i].UpdateMonsterPediaMonster(DeltaTime, MultiTouchTapArray, GridOffset))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                    AutoSelectMonster(GridMonsters[i].MonsterArrayID);
                    MonsterTapped = GridMonsters[i].MonsterArrayID;
                    contextbuttons.CycleContextButtons(GridMonsters[i], localplayer, SelectedHeroID);
                }
            }

            if (contextbuttons.UpdateContextButtons(DeltaTime, MultiTouchTapArray, localplayer))
            {
                ContextButtonPressed = true;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                // Outside fusion, a context button opens the hunter for the selected monster, and
                // the random flag is cleared so the caller does not pick at random; in fusion, the
                // caller sees only ContextButtonPressed.
                if (!ForFusion && SelectedMonsterID > -1)
                {
                    RandomHuntButtonPressed = false;
                    ShowMonsterHunter = true;
                }
            }

            // This is checked after the context buttons, so if both fire in one frame,
            // RandomHuntButtonPressed ends up true.
            if (!ForFusion && randomhuntbutton.UpdateBuyRandomMonster(DeltaTime, MultiTouchTapArray, Vector2.Zero))
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                RandomHuntButtonPressed = true;
                ShowMonsterHunter = true;
            }
            return ShowMonsterHunter;
        }

        public void DrawMonsterPediaPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {
            Vector2 GridOffset = GridOrigin + Offset + new Vector2(GridLerper.Value, 0f) + Monsterpedia_Location.TrasitionToInfoOffset;
            for (int i = 0; i < GridMonsters.Length; i++)
            {
                GridMonsters[i].DrawMonsterPediaMonster(pointspritebatch, GridOffset, SpriteSheet, GameFont, ForFusion, false);
            }
            for (int i = 0; i < PageButtons.Length; i++)
            {
                PageButtons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + new Vector2(GridLerper.Value, 0f));
            }
            // Shows the page as 1-based, for example "2 / 3" for CurrentMonsterPage 1. It sits at
            // 200 px right of the grid, midway between the arrows, and level with them.
            TextFunctions.DrawJustifiedText((CurrentMonsterPage + 1) + " / " + NumberOfPages, 3f,
                GridOffset + new Vector2((GridColumns - 1) * 40f, GridRows * 80f + 20f), Color.White, 1f, GameFont, pointspritebatch, true, true);

            contextbuttons.DrawMonsterPediaContextButtons(pointspritebatch, SpriteSheet, GameFont, Offset);
            // The selector, the hunt button and the locations panel are drawn after the grid, so
            // they appear over it; fusion hides all three.
            if (!ForFusion)
            {
                pagetypebuttons.DrawItemGridButtons(pointspritebatch, SpriteSheet, GameFont, Offset);
                randomhuntbutton.DrawRandomMonsterButton(GameFont, SpriteSheet, pointspritebatch, Offset);
                monsterpedialocation.DrawMonsterpedia_Location(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            }
        }
    }
}
