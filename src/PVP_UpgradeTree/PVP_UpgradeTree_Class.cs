namespace PrilaTro.PVP_UpgradeTree
{
    /// <summary>
    /// The ladder of the PVP upgrade tree an entry belongs to.
    /// </summary>
    public enum PVP_UpgradeTree_Class
    {
        Attack,
        Investment,
        MonsterSlot,
        Defence
    }
}
