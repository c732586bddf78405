namespace PrilaTro.Metrics
{
    /// <summary>
    /// Screen a store visit starts from; the value is the location code of
    /// iap_Transactions.SetLocation.
    /// </summary>
    public enum GameLocation
    {
        GoingHuntingScreen = 9
    }
}
