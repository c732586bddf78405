/*
 * Holds the ten slots of one box page, laid out in a 5 by 2 grid, and passes update and draw to
 * each slot. SetUpNewPage first fills every slot with an empty entry of monster index -1. It then
 * overwrites the first slots with the page's monsters, or with the weekly list in the weekly
 * overlay, keeping at most ten. Empty slots stay in the array, so update and draw can loop over
 * all ten without null checks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



 namespace PrilaTro.MonsterHunter
{
    //this class takes the monster box contents of a page
    //and then draws them up to the screen


    class MonsterBoxDisplayHandler
    {
        MonsterBoxEntry[] monsterboxentries;
        float MonserBoxActivationTimer;
        int NumberOfEntriesActive;

        public MonsterBoxDisplayHandler(int PageNumber, Player localplayer)
        {
            SetUpNewPage(PageNumber, localplayer);
        }

        public void SetUpNewPage(int PageNumber, Player localplayer)
        {
            // A new array on each call, so the previous page's entries and their grow-in timers
            // are dropped and the animation plays again.
            monsterboxentries = new MonsterBoxEntry[10];


            //fill with -1 now for no monster
            for (int i = 0; i < monsterboxentries.Length; i++)
            {
                monsterboxentries[i] = new MonsterBoxEntry(-1, i, localplayer, 
                    MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox.Length,0);
            }

            int ActualNumberOfEntries = MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox.Length;
            // In weekly mode the count comes from the weekly list. The box page is then used only
            // for the placeholders' table size.
            if (Game1.overlaymode == OverlayMode.WeeklyMonster) { ActualNumberOfEntries = WeeklyMonsters.MonstersAvailableByID.MonstersAvailable.Length; }

            for(int i=0;i<ActualNumberOfEntries;i++)
            {
                // Lists longer than ten are cut down to their first ten entries.
                if (i < 10)//do not allow more than 10 (5x2)
                {
                    if (Game1.overlaymode == OverlayMode.WeeklyMonster)
                    {
                        monsterboxentries[i] = new MonsterBoxEntry(WeeklyMonsters.MonstersAvailableByID.MonstersAvailable[i],
                            i, localplayer, WeeklyMonsters.MonstersAvailableByID.MonstersAvailable.Length,
                            WeeklyMonsters.MonstersAvailableByID.MonstersAvailableRarity[i]);
                    }
                    else
                    {
                        monsterboxentries[i] = new MonsterBoxEntry(MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox[i].MonsterID,
                            i, localplayer, MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox.Length,
                            MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox[i].Rarity);
                    }
                }
            }

            // Runs setup a second time on every entry, after each constructor has finished. This
            // recomputes positions using the badge rectangle, which the constructor sets last.
            for (int i = 0; i < monsterboxentries.Length; i++)
            {
                monsterboxentries[i].SetUpMonsterBox(localplayer);
            }

        }

        public void UpdateMonsterBoxDisplayHandler(float DeltaTime)
        {
            for(int i=0;i<monsterboxentries.Length;i++)
            {
                monsterboxentries[i].UpdateMonsterBox(DeltaTime);
            }
        }
       public void DrawMonsterBoxDisplayHandler(SpriteBatch pointspritebatch, Texture2D SpriteSheet,
            float XOffset)
        {
            for (int i = 0; i < monsterboxentries.Length; i++)
            {
                monsterboxentries[i].DrawMonsterBox(pointspritebatch, SpriteSheet,XOffset);
            }
        }
    }
}
