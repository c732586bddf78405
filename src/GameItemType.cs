namespace PrilaTro
{
    /// <summary>
    /// Item IDs of ItemArray.itemsArray that code names directly (the values are indexes into
    /// Player.ItemsCollected_Unassigned).
    /// </summary>
    public enum GameItemType
    {
        AttackAPull = 1
    }
}
