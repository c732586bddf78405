/*
 * Builds and runs the upgrade tree screen: a grid of entries 3 columns wide and 20 rows tall. Each
 * entry is placed from the static Origin plus a scroll offset and the caller's offset.
 * SetUpUpgradeArrangment must run before UpdateArrangement or DrawArrangement, because it creates
 * the entries and the status bar those two use. A tap on an entry opens an information tab for it
 * and clears selection on the others. The update returns true when that tab reports an event or
 * when the static ForceReset flag was set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro.PVP_UpgradeTree
{
    class UpgradeArrangement
    {
        /// <summary>
        /// Static, so any code can raise it. The next UpdateArrangement clears it and reports an
        /// event once.
        /// </summary>
        internal static bool ForceReset;

        /// <summary>
        /// Indexed [column, row]. Loops are bounded by WidthOfTree and HeightOfTree, not by the
        /// array's size.
        /// </summary>
        private UpgradeTreeEntry[,] Upgrades;

        private int WidthOfTree;
        private int HeightOfTree;

        /// <summary>
        /// Static and reset to (340, 650) by every setup, so all arrangements share one origin.
        /// </summary>
        internal static Vector2 Origin;

        /// <summary>
        /// Stays at (0, 0) after setup; it is added to every entry's position.
        /// </summary>
        private Vector2 ScrollOffset;

        UpgradeInformationTab upgradetab;
        public MenuStatusBar_MiniStatusBar ministatusbar;

        public UpgradeArrangement()
        { }

        /// <summary>
        /// Rebuilds the grid, offsets and status bar. Calling it again discards every existing
        /// entry and its selection state.
        /// </summary>
        public void SetUpUpgradeArrangment(Player localplayer)
        {

            WidthOfTree = 3;
            HeightOfTree = 20;

            // The array has room for 4 columns but only 3 are filled. The fourth column stays
            // null, so WidthOfTree can grow to 4 only if those entries are also created, and past
            // 4 it goes out of range.
            Upgrades = new UpgradeTreeEntry[4, 20];

            for(int i = 0; i < WidthOfTree; i++)
            {
                for(int j = 0; j < HeightOfTree; j++)
                {
                    Upgrades[i, j] = new UpgradeTreeEntry(i, j, localplayer);
                }
            }

            ScrollOffset = new Vector2(0, 0);

            Origin = new Vector2(340, 650);

            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(false, false, false);
        }

        /// <summary>
        /// Updates the status bar, then the entries, then any open tab. It returns true when the
        /// tab reports an event or ForceReset was pending.
        /// </summary>
        public bool UpdateArrangement(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset,
            Vector2[] MultiTouchReleaseTapArray, SpriteFont GameFont, Player localplayer)
        {
            bool EventBeingChecked = false;

            bool GoToUpgradeTab = false;

            ministatusbar.UpdateMenuStatusBar(DeltaTime);

            for (int i = 0; i < WidthOfTree; i++)
            {
                for (int j = 0; j < HeightOfTree; j++)
                {
                    // Once one entry reports a tap, the remaining entries skip UpdateEntry for the
                    // rest of this frame.
                    if (!GoToUpgradeTab)
                    {
                        GoToUpgradeTab = Upgrades[i, j].UpdateEntry(DeltaTime, MultiTouchTapArray, Origin + ScrollOffset + Offset, MultiTouchReleaseTapArray);

                        

                        if (GoToUpgradeTab)
                        {
                            // Each new selection replaces the previous tab with a new one.
                            upgradetab = new UpgradeInformationTab(Upgrades[i, j], GameFont, localplayer);

                            // The entries are compared by reference, so every entry except the
                            // tapped one loses HotSelected.
                            for (int k = 0; k < WidthOfTree; k++)
                            {
                                for (int l = 0; l < HeightOfTree; l++)
                                {
                                    if(Upgrades[i,j] != Upgrades[k, l])
                                    {
                                        Upgrades[k, l].HotSelected = false;
                                    }
                                }
                            }

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                        }
                    }
                }
            }

            // The tab stays null until the first entry is tapped, so no event can come from it
            // before then.
            if (upgradetab != null)
            {
                EventBeingChecked = upgradetab.UpdateInformationTab(DeltaTime, MultiTouchReleaseTapArray, localplayer, GameFont);
            }

            if (ForceReset)
            {
                ForceReset = false;
                EventBeingChecked = true;
            }

            return EventBeingChecked;
        }

        /// <summary>
        /// Draws the entries, then the tab if any, then the status bar. Entries use the same
        /// origin, scroll and offset as in the update, so drawn positions match tap positions.
        /// </summary>
        public void DrawArrangement(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont,
            Vector2 Offset, Texture2D SpriteSheet, Vector2 HorizontalOffset, Player localplayer)
        {
            for (int i = 0; i < WidthOfTree; i++)
            {
                for (int j = 0; j < HeightOfTree; j++)
                {
                    Upgrades[i, j].DrawEntry(pointspritebatch, HUDSheet, Origin + ScrollOffset + Offset, SpriteSheet);
                }
            }

            if (upgradetab != null)
            {
                upgradetab.DrawInformationTab(pointspritebatch, HUDSheet, GameFont, SpriteSheet, HorizontalOffset, localplayer);
            }

            ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
        }
    }
}
