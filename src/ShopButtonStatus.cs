namespace PrilaTro
{
    /// <summary>
    /// Whether a shop icon's item can be bought or is already equipped.
    /// </summary>
    public enum ShopButtonStatus
    {
        ReadyToBePurchased,
        Equipped
    }
}
