/*
 * Holds one box entry: a monster ID, a rarity, and an Exclusive flag that is false unless passed.
 */
using Ionic.Zlib;

namespace PrilaTro
{
    class MonstersInsideBox
    {
        public int MonsterID;
        public int Rarity;
        public bool Exclusive;


        public MonstersInsideBox(int _MonsterID, int _Rarity, bool _Exclusive = false)
        {
            Rarity = _Rarity;
            MonsterID = _MonsterID;
            Exclusive = _Exclusive;
        }
    }
}
