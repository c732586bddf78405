/*
 * Drives the PvP battle-results screen. SetUpNewTable builds one row per stored local battle
 * record, plus a heading-only row used for the column headings and the random-opponent button, and
 * must run before UpdateTable or DrawNewTable. UpdateTable turns a tap into either a
 * random-opponent request or a revenge request for one row. DrawNewTable refreshes record timers,
 * then draws rows, headings, the button and, for long lists, the scroll bar.
 * WaitingForServerToLoadOpponent latches after the first accepted request, so later taps are
 * ignored.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using PrilaTro.PVP_Mode;
using PrilaTro.PVP_Mode.PVPReults;

namespace PrilaTro
{
    class TableForBattleResults
    {
        TableEntry_BattleResults[] tableentries;
        TableEntry_BattleResults HeadingsTable;
        /// <summary>
        /// Above five rows the scroll bar is updated and drawn; at five or fewer it still supplies
        /// fade alpha and offset.
        /// </summary>
        static int NumberOfTableEntriesBeforeScrollBar = 5;
        ScrollBar scrollbar;
        Vector2 BasicTableOffset;

        bool WaitingForServerToLoadOpponent;
        bool LookingForRandomOpponentNotRevenge;

        public void SetUpNewTable(Player localplayer)
        {

            // Revenge state from a previous battle is cleared before the new table is built.
            PVPBattleRecord_Manager.ThisIsARevengeBattle = false;
            PVPBattleRecord_Manager.RevengeCounter = 0;
            WaitingForServerToLoadOpponent = false;

            tableentries = new TableEntry_BattleResults[PVPBattleRecord_Manager.localbattlerecords.Count];

            for (int TableIndex = 0; TableIndex < tableentries.Length; TableIndex++)
            {
                // Rows follow the record list order, and each row keeps its record for expiry text
                // and revenge lookups; the won flag is the inverse of hasLocalHeroLost.
                tableentries[TableIndex] = new TableEntry_BattleResults(TableIndex,
                    PVPBattleRecord_Manager.localbattlerecords[TableIndex].heroIndex,
                    PVPBattleRecord_Manager.localbattlerecords[TableIndex].opponentDisplayName,
                    !PVPBattleRecord_Manager.localbattlerecords[TableIndex].hasLocalHeroLost,
                    PVPBattleRecord_Manager.localbattlerecords[TableIndex].TrophyDiceRemovedFromLocalPlayer,
                    Table_NattleResults_HaedingType.None,
                    PVPBattleRecord_Manager.localbattlerecords[TableIndex].IsNew,
                    PVPBattleRecord_Manager.localbattlerecords[TableIndex].opponentHeroIndex
                    );

                tableentries[TableIndex].SetBattleRecordInstance(PVPBattleRecord_Manager.localbattlerecords[TableIndex]);

            }
            // The heading row uses type None, so it also builds hero sprites for index 0, but it
            // is drawn only through the heading and button methods with their own offsets.
            HeadingsTable = new TableEntry_BattleResults(0, 0, " ", false, 0, Table_NattleResults_HaedingType.None, false, 0);
            BasicTableOffset = new Vector2(100, 250);

            if (tableentries.Length > 0)
            {
                // Scroll content height is rows × RowHeight, so eight rows give 8 × 75 = 600
                // against a bar 700 long.
                scrollbar = new ScrollBar(new Vector2(980, 250), 700, (tableentries.Length) * tableentries[0].RowHeight, tableentries.Length, 50);
                scrollbar.DoNotDrawAbove_Offset = 30;
                scrollbar.bActive = true;
                scrollbar.DoNotDrawAbove_Offset = -15f;
                scrollbar.SetDoNotDraw();
            }
            else
            {
                // With no records, the screen starts in the waiting state and UpdateTable reports
                // a random-opponent start on every call.
                WaitingForServerToLoadOpponent = true;

                scrollbar = new ScrollBar(new Vector2(980, 250), 700, 10, tableentries.Length, 50);
            }
            // Records are saved after the rows are built, then the pending battle record is
            // cleared.
            PVPBattleRecord_Manager.SaveLocalBattleRecords(localplayer);

            PVP_GameManager.ClearBattleRecord();
        }

        public void UpdateTable(float DeltaTime, Vector2[] MultiTouchTapArray, out bool StartGameAgainstRandomOpponent, out bool TocchedRevenge, Player localplayer)
        {

            TocchedRevenge = false;
            StartGameAgainstRandomOpponent = false;

            if (MultiTouchTapArray[0].X >= 0)
            {
                // The button hit area is a 500 by 100 box at screen centre, at
                // RandomEnemyButtonHeight.
                StartGameAgainstRandomOpponent = MathStuff.CheckPointCollision(true,
                    new Vector2(Game1.ReferenceScreenRes.X * 0.5f, TableEntry_BattleResults.RandomEnemyButtonHeight), 1f, 500, 100, MultiTouchTapArray[0]);

                // A button tap counts only when no request is pending, so repeated taps while
                // waiting report nothing.
                if (StartGameAgainstRandomOpponent && !WaitingForServerToLoadOpponent)
                {
                    WaitingForServerToLoadOpponent = true;
                    LookingForRandomOpponentNotRevenge = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                }
                else
                {
                    StartGameAgainstRandomOpponent = false;
                }
            }

            // On the frame a random match is requested, rows are not updated or hit-tested.
            if (!StartGameAgainstRandomOpponent)
            {
                if (tableentries.Length > NumberOfTableEntriesBeforeScrollBar)
                {
                    scrollbar.UpdateScrollBar(DeltaTime);
                }

                TocchedRevenge = false;

                bool TouchedCountDown = false;

                for (int TableIndex = 0; TableIndex < tableentries.Length; TableIndex++)
                {
                    // Once a row's revenge or expiry touch is kept, later rows are skipped for the
                    // rest of this frame.
                    if (!TocchedRevenge && !TouchedCountDown)
                    {
                        tableentries[TableIndex].UpdateTableEntry(scrollbar, BasicTableOffset,
                           MultiTouchTapArray, BasicTableOffset + scrollbar.OffsetForInputsAndDrawingOfScrolledObjects, out TocchedRevenge, out TouchedCountDown);

                        // A revenge tap starts a server fetch of that row's opponent and hero and
                        // records the row index as the revenge battle. It also sets the receiving
                        // flag, so the button shows the locating text.
                        if (TocchedRevenge == true && !WaitingForServerToLoadOpponent)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            WaitingForServerToLoadOpponent = true;
                            LookingForRandomOpponentNotRevenge = false;
                            PVP_GameManager.RetrieveSpecificEnemy(tableentries[TableIndex].MasterPvPBattleRecord.opponentID,
                                tableentries[TableIndex].MasterPvPBattleRecord.opponentHeroIndex, localplayer);

                            PVPBattleRecord_Manager.ThisIsARevengeBattle = true;
                            PVPBattleRecord_Manager.IndexOfRevengeBattleRecord = TableIndex;

                            PVP_GameManager.RecievingHeroFromServer = true;
                            PVP_Calculator.InitializeRevengeBattle(tableentries[TableIndex]);
                        }
                        else
                        {
                            // Revenge taps made while a request is pending are discarded.
                            TocchedRevenge = false;
                        }

                        if (TouchedCountDown && WaitingForServerToLoadOpponent) { TouchedCountDown = false; }
                    }
                }
            }
            // An empty table always reports a random-opponent start, whatever the taps.
            if (tableentries.Length == 0)
            {
                StartGameAgainstRandomOpponent = true;
            }
        }

        public void DrawNewTable(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {

            // Timers are refreshed first, so the expiry strings drawn below are current.
            for (int RecordIndex = 0; RecordIndex < PVPBattleRecord_Manager.localbattlerecords.Count; RecordIndex++)
            {
                PVPBattleRecord_Manager.localbattlerecords[RecordIndex].UpdateBattleRecordWithTime();
            }


            for (int TableIndex = 0; TableIndex < tableentries.Length; TableIndex++)
            {
                tableentries[TableIndex].DrawTableEntry(pointspritebatch, SpriteSheet, GameFont, BasicTableOffset + scrollbar.OffsetForInputsAndDrawingOfScrolledObjects);
            }

            // Headings are drawn after the rows, so they cover rows scrolled up beneath them; they
            // follow the scroll's X but not its Y, sitting 50 above the table.
            HeadingsTable.DrawTableHeading(pointspritebatch, SpriteSheet, GameFont, new Vector2(scrollbar.OffsetForInputsAndDrawingOfScrolledObjects.X + BasicTableOffset.X, BasicTableOffset.Y - 50));

            HeadingsTable.DrawTableBattleRandomOpponent(pointspritebatch, SpriteSheet,
                GameFont, new Vector2(scrollbar.OffsetForInputsAndDrawingOfScrolledObjects.X + BasicTableOffset.X, BasicTableOffset.Y - 50), WaitingForServerToLoadOpponent);

            // The scroll bar is activated and drawn only when there are more than five rows.
            if (tableentries.Length > NumberOfTableEntriesBeforeScrollBar)
            {
                scrollbar.bActive = true;
                scrollbar.DrawScrollBar(pointspritebatch, SpriteSheet, Vector2.Zero);
            }

        }
    }
}
