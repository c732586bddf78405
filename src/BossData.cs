namespace PrilaTro
{
    /// <summary>
    /// A boss fight: which monster (by name), the level it guards, its health, its size and the
    /// items it holds.
    /// </summary>
    class BossData
    {
        public int AssociatedLevel;
        public string BossName;
        public int Health;
        public float ScaleMultiplier;
        public int[] ItemsbyID;

        public BossData()
        {
            ItemsbyID = new int[0];
            ScaleMultiplier = 1f;
        }

        public BossData(int _AssociatedLevel, string _BossName, int _Health, float _ScaleMultiplier)
        {
            AssociatedLevel = _AssociatedLevel;
            BossName = _BossName;
            Health = _Health;
            ScaleMultiplier = _ScaleMultiplier;
            ItemsbyID = new int[0];
        }

        /// <summary>
        /// The index in MonsterData.monstersdataobjects of the first monster named like the boss
        /// at BossArrayIndex, or 0 when none is.
        /// </summary>
        internal static int GetBaseMonsterIDFromBossMonster(int BossArrayIndex)
        {
            string name = BossDataArray.bossDataArray[BossArrayIndex].BossName;
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                if (MonsterData.monstersdataobjects[i].Name == name)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// True for a boss monster that guards a level; bossStageID then gets the first level it
        /// guards, else -1.
        /// </summary>
        internal static bool IsThisMonsterABoss(int MonsterIndex, out int bossStageID)
        {
            bossStageID = -1;
            if (!MonsterData.monstersdataobjects[MonsterIndex].IsBoss)
            {
                return false;
            }
            for (int i = 0; i < BossDataArray.bossDataArray.Length; i++)
            {
                if (BossDataArray.bossDataArray[i].BossName == MonsterData.monstersdataobjects[MonsterIndex].Name)
                {
                    bossStageID = BossDataArray.bossDataArray[i].AssociatedLevel;
                    return true;
                }
            }
            return false;
        }
    }
}
