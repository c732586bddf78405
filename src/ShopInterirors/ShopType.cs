namespace PrilaTro.ShopInterirors
{
    /// <summary>
    /// Kind of shop interior.
    /// </summary>
    public enum ShopType
    {
        RacoonsHouse
    }
}
