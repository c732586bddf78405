/*
 * Builds one Achievement_Entry for each AchievementType value and places it by its slot within a
 * page. It also tracks two page indices: the page shown now and the page last turned away from.
 * The page methods change only those indices; updating, hit-testing and drawing each work over the
 * index range of a single page, so entries on other pages neither animate nor take taps.
 * SetUpEntriesGrid must run before any other member, because they all read mEntries and the
 * arrows.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Every achievement entry, one per AchievementType, laid out in pages of a fixed grid, with a
    /// previous-page arrow (mDirectional 1) and a next-page arrow (mDirectional 2) on the pages
    /// that have a neighbour.
    /// </summary>
    class Achievements_EntriesGrid
    {
        const int Columns = 4;
        const int Rows = 3;
        /// <summary>
        /// Twelve entries a page; the 33 AchievementType values fill three pages of 12, 12 and 9
        /// entries.
        /// </summary>
        const int EntriesPerPage = Columns * Rows;
        const float EntryScale = 3f;

        Achievement_Entry[] mEntries;
        Achievement_Entry mPreviousArrow;
        Achievement_Entry mNextArrow;
        Achievement_Entry mSelected;
        int mPage;
        /// <summary>
        /// The page shown before the last turn, which DrawAchievementGrid3 draws; it equals mPage
        /// until the first turn happens.
        /// </summary>
        int mOutgoingPage;

        public void SetUpEntriesGrid()
        {
            AchievementType[] types = (AchievementType[])Enum.GetValues(typeof(AchievementType));
            mEntries = new Achievement_Entry[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                // Slot is the position within the entry's own page, so every page reuses the same
                // twelve locations; entry 13 is slot 1 on page 1: column 1, row 0, at (430, 200).
                int slot = i % EntriesPerPage;
                Vector2 location = new Vector2(260f + (slot % Columns) * 170f, 200f + (slot / Columns) * 150f);
                mEntries[i] = new Achievement_Entry(types[i], location);
                mEntries[i].scale = EntryScale;
            }

            // Both arrows use the same sprite cell and sit at height 350, each 110 pixels in from
            // its edge of the reference screen.
            mPreviousArrow = CreateArrow(1, new Vector2(110f, 350f), new Rectangle(216, 117, 9, 8));
            mNextArrow = CreateArrow(2, new Vector2(Game1.ReferenceScreenRes.X - 110f, 350f), new Rectangle(216, 117, 9, 8));
            mPage = 0;
            mOutgoingPage = 0;
            mSelected = null;
        }

        static Achievement_Entry CreateArrow(int directional, Vector2 location, Rectangle drawRect)
        {
            // An arrow carries the enum's default value, the first achievement type, so
            // mDirectional, not the type, tells it apart from an entry; GetAchievementEntry
            // searches only mEntries and so never returns an arrow.
            Achievement_Entry arrow = new Achievement_Entry(default(AchievementType), location);
            arrow.mDirectional = directional;
            arrow.DrawRect = drawRect;
            arrow.SetDrawOriginToCentre();
            // Arrows are drawn at twice the entry scale, 6.
            arrow.scale = EntryScale * 2f;
            return arrow;
        }

        int PageCount
        {
            // Rounds up: (33 + 11) / 12 = 3 pages. With no entries this is 0, and neither page
            // turn does anything.
            get { return (mEntries.Length + EntriesPerPage - 1) / EntriesPerPage; }
        }

        /// <summary>
        /// Linear search; returns null for a type with no entry.
        /// </summary>
        public Achievement_Entry GetAchievementEntry(AchievementType _type)
        {
            for (int i = 0; i < mEntries.Length; i++)
            {
                if (mEntries[i].mAchievementType == _type)
                {
                    return mEntries[i];
                }
            }
            return null;
        }

        public Achievement_Entry GetSelectedAchievement()
        {
            return mSelected;
        }

        public void GoToNextPage()
        {
            // On the last page nothing changes, so mOutgoingPage moves only when a real turn
            // happens.
            if (mPage < PageCount - 1)
            {
                mOutgoingPage = mPage;
                mPage++;
            }
        }

        public void GoToPreviousPage()
        {
            if (mPage > 0)
            {
                mOutgoingPage = mPage;
                mPage--;
            }
        }

        public void UpdateAchievmentGrid(float _deltaTime)
        {
            // Math.Min stops the partly filled last page at the array end: page 2 covers indices
            // 24 to 32.
            for (int i = mPage * EntriesPerPage; i < Math.Min(mEntries.Length, (mPage + 1) * EntriesPerPage); i++)
            {
                mEntries[i].UpdateEntry(_deltaTime);
            }
        }

        /// <summary>
        /// True when a tap hits an entry of the current page or a shown arrow; the hit is kept for
        /// GetSelectedAchievement.
        /// </summary>
        public bool IsAnyAchievementSelected(float _deltaTime, Vector2[] _multiTouchTapArray, Vector2 _offset)
        {
            // Cleared first, so a call with no hit leaves nothing selected from an earlier call.
            mSelected = null;
            if (_multiTouchTapArray == null)
            {
                return false;
            }

            // Arrows are tested before entries and only while shown, so a tap over both an arrow
            // and an entry selects the arrow; among entries, the lowest index that is hit wins.
            if (mPage > 0 && mPreviousArrow.IsEntryClicked(_multiTouchTapArray, _offset))
            {
                mSelected = mPreviousArrow;
            }
            else if (mPage < PageCount - 1 && mNextArrow.IsEntryClicked(_multiTouchTapArray, _offset))
            {
                mSelected = mNextArrow;
            }
            else
            {
                for (int i = mPage * EntriesPerPage; i < Math.Min(mEntries.Length, (mPage + 1) * EntriesPerPage); i++)
                {
                    if (mEntries[i].IsEntryClicked(_multiTouchTapArray, _offset))
                    {
                        mSelected = mEntries[i];
                        break;
                    }
                }
            }
            return mSelected != null;
        }

        /// <summary>
        /// The current page with its arrows.
        /// </summary>
        public void DrawAchievementGrid2(SpriteBatch _pointSpriteBatch, Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            DrawPage(mPage, _pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, _offset);
            if (mPage > 0)
            {
                // Arrows get the sprite sheet for both sheet arguments, while entries get the HUD
                // sheet first.
                mPreviousArrow.DrawAchievementEntry(_pointSpriteBatch, _spriteSheet, _spriteSheet, _gameFont, _offset);
            }
            if (mPage < PageCount - 1)
            {
                mNextArrow.DrawAchievementEntry(_pointSpriteBatch, _spriteSheet, _spriteSheet, _gameFont, _offset);
            }
        }

        /// <summary>
        /// The page being turned away from.
        /// </summary>
        public void DrawAchievementGrid3(SpriteBatch _pointSpriteBatch, Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            DrawPage(mOutgoingPage, _pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, _offset);
        }

        void DrawPage(int page, SpriteBatch _pointSpriteBatch, Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            for (int i = page * EntriesPerPage; i < Math.Min(mEntries.Length, (page + 1) * EntriesPerPage); i++)
            {
                mEntries[i].DrawAchievementEntry(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, _offset);
            }
        }
    }
}
