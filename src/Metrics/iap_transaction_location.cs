namespace PrilaTro.Metrics
{
    /// <summary>
    /// Why a store visit starts; the value is the location code of iap_Transactions.SetLocation.
    /// Out_Of_Uncut_Dice is the PvE stamina reset confirmed with no uncut dice left.
    /// </summary>
    public enum iap_transaction_location
    {
        Out_Of_Uncut_Dice = 4
    }
}
