namespace PrilaTro
{
    /// <summary>
    /// Monster template indexes of MonsterData.monstersdataobjects that code names directly (the
    /// values are indexes into Player.MonstersSeenOrCaptured).
    /// </summary>
    public enum GameMonsterType
    {
        HeartBeater = 52
    }
}
