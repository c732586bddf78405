/*
 * Builds and drives the grid of pet monster slots on the release screen.
 * SetUpMonsterGridForSellScreen lays out one icon per unlocked or purchased backup slot,
 * UpdateMonsterSelectGrid toggles a single hot selection from taps, and DrawMonsterGrid renders
 * the icons at a lateral offset. The static selectedMonsterID holds the chosen slot index or -1,
 * and the sell system reads it directly to pick the monster to release. Rebuilding the grid resets
 * it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class CharacterSelect_MonsterSellSystem_MonsterGrid
    {
        public CharacterSelectIcon[] MonsterCollection_MonstersToSell;

        /// <summary>
        /// Slot index into the hero's PetMonsters, or -1 for none; an icon's index and its
        /// PetMonsters index are the same number.
        /// </summary>
        internal static int selectedMonsterID;


        public CharacterSelect_MonsterSellSystem_MonsterGrid()
        {
        }
        
        public void SetUpMonsterGridForSellScreen(Player localplayer, int SelectedHeroID)
        {
            // Work out the number of icons

            int numberofpossiblemonsterslots = 

                localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked
                +
                localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased;

            selectedMonsterID = -1;

            int monstersShown = 0;
            
            
                monstersShown = numberofpossiblemonsterslots;

            MonsterCollection_MonstersToSell = new CharacterSelectIcon[monstersShown];

            // SET UP HOW MANY LINES IT NEEDS ACCOUNTING FOR THE LARGE AMOUNTS OF MONSTERS 

            int monstersperline = (int)Math.Ceiling((float)(MonsterCollection_MonstersToSell.Length / 2f));
                
            // Icons are split over two rows of ceil(n/2): 7 slots give 4 per row, with 4 in the
            // first row and 3 in the second. Fewer than 3 per row falls back to a single row, so 4
            // slots give ceil(2)=2 and end up as one row of 4.
            int numberoflines = 2;

            if (monstersperline < 3)// if less than 3 monsters per line arrange them in one line
            {
                monstersperline = (MonsterCollection_MonstersToSell.Length);
                numberoflines = 1;
            }

            float XBuffer = CharacterSelect.XBufferForBackUpMonsterSlots;
            // Spreads each row across the width between the two buffers in perRow+1 equal gaps; an
            // icon's X is the buffer plus gap times (column+1), which leaves a gap at each end.
            float XBetweenToolTips = (Game1.ReferenceScreenRes.X - XBuffer * 2) / (monstersperline + 1);

            float ZOffset = 6f;
            float YBetweenToolTips = 100;
            float YBuffer = 200;


            for (int y = 0; y < numberoflines; y++)
            {
                for (int x = 0; x < monstersperline; x++)
                {
                    // Skips the last cell of the second row when the slot count is odd.
                    if ((x + (monstersperline * y)) < (MonsterCollection_MonstersToSell.Length))
                    {
                        Vector3 ModeIconVector = new Vector3(XBuffer + (XBetweenToolTips * (x + 1)), YBuffer + (YBetweenToolTips * y), ZOffset);

                        MonsterCollection_MonstersToSell[(x + (monstersperline * y))] = new CharacterSelectIcon(ModeIconVector);

                        // MonsterID -1 marks an empty slot; the other icons are full, and only
                        // full icons react to taps.
                        if (localplayer.heroes[SelectedHeroID].PetMonsters[(x + (monstersperline * y))].MonsterID == -1)
                        {
                            MonsterCollection_MonstersToSell[(x + (monstersperline * y))].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[(x + (monstersperline * y))].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Empty, (x + (monstersperline * y)), SelectedHeroID, false, localplayer.heroes[SelectedHeroID].PetMonsters[(x + (monstersperline * y))].petmonster.battledata.SecondaryColour, false);
                        }
                        else
                        {
                            MonsterCollection_MonstersToSell[(x + (monstersperline * y))].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[(x + (monstersperline * y))].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Full, (x + (monstersperline * y)), SelectedHeroID, false, localplayer.heroes[SelectedHeroID].PetMonsters[(x + (monstersperline * y))].petmonster.battledata.SecondaryColour, false);
                        }

                        // Every icon is set Selected; the choice of monster to release is tracked
                        // with HotSelected instead.
                        MonsterCollection_MonstersToSell[(x + (monstersperline * y))].Selected = true;
                    }
                }
            }

        }

        /// <summary>
        /// Returns true when a tap hot-selects a full slot that wasn't hot, and sets
        /// MonsterDelelected when a tap on the hot slot clears it. Taps with negative X count as no
        /// tap.
        /// </summary>
        public bool UpdateMonsterSelectGrid(Vector2[] MultiTouchTapArray, float DeltaTime, out bool MonsterDelelected)
        {
            MonsterDelelected = false;
            bool SomethingMovedToBackground = false;

            for (int z = 0; z < MultiTouchTapArray.Length; z++)
            {
                if (MultiTouchTapArray[z].X >= 0)
                {
                    bool Releasetaptriggered = false;
                    for (int mn = 0; mn < (MonsterCollection_MonstersToSell.Length); mn++)
                    {
                        if (Releasetaptriggered == false)
                        {
                            // The hit box is 14 by 22 scaled by the icon's scale; once one icon is
                            // hit, no further icons are checked for that tap, even if the hit icon
                            // is empty.
                            Releasetaptriggered = MathStuff.CheckPointCollision(true, MonsterCollection_MonstersToSell[mn].vLocation, MonsterCollection_MonstersToSell[mn].scale, (int)(14), (int)(22), MultiTouchTapArray[z]);

                            // While the release confirmation is open, no tap reaches the grid.
                            if (CharacterSelect_MonsterSellSystem.confirmMonsterRelaseOverLay.Active == true)
                            {
                                Releasetaptriggered = false;
                            }

                            if (Releasetaptriggered == true)
                            {
                                if (MonsterCollection_MonstersToSell[mn].IconType == CharacterSelectIconType.BackUpMonster_Full)
                                {
                                    // Consumes the tap so the tutorial box and the remove button,
                                    // which get the same array afterwards, don't act on it.
                                    MultiTouchTapArray[z] = new Vector2(-1000, -1000);

                                    if ((MonsterCollection_MonstersToSell[mn].HotSelected) == false)
                                    {
                                        MonsterCollection_MonstersToSell[mn].HotSelected = true;
                                        SomethingMovedToBackground = true;

                                        // Only one slot is hot at a time, so every other icon is
                                        // cleared.
                                        selectedMonsterID = mn;
                            
                                        for (int sss = 0; sss < (MonsterCollection_MonstersToSell.Length); sss++)
                                        {
                                            if (sss != mn)
                                            {
                                                MonsterCollection_MonstersToSell[sss].HotSelected = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        

                                        MonsterCollection_MonstersToSell[mn].HotSelected = false;
                                        MonsterDelelected = true;
                                        selectedMonsterID = -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return SomethingMovedToBackground;
        }


        /// <summary>
        /// Draws every icon shifted by Offset, which the sell system takes from its sell lerper.
        /// </summary>
        public void DrawMonsterGrid(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Hero hero, Vector2 Offset, SpriteFont GameFont, Player localplayer, int selectedHeroID)
        {
            for (int z = 0; z < (MonsterCollection_MonstersToSell.Length); z++)
            {
                MonsterCollection_MonstersToSell[z].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, Offset, GameFont, localplayer, selectedHeroID);
            }
        }
    }
}
