using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro.MonsterHunter
{
    //this class will hold the monster box data
    //the entries are fairly non negotaible
    //uses the static data which has defain values

    static class MonsterBoxDataArrayHolder
    {
       internal static MonsterHunterBoxContentsArray[] boxcontntsarray;
        /// <summary>
        /// Lazy, one-time build with one entry per box index. Later calls keep the first table.
        /// </summary>
        internal static void SetUpArray()
        {
            if (boxcontntsarray == null)
            {
                boxcontntsarray = new MonsterHunterBoxContentsArray[MonsterHunterBoxContentsArray.NumberOfBoxes];
                for (int i = 0; i < boxcontntsarray.Length; i++)
                { boxcontntsarray[i] = new MonsterHunterBoxContentsArray(i); }

            }
        }

    }
}
