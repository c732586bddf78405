namespace PrilaTro.StickerCollectionScreen.TradeUp
{
    /// <summary>
    /// Marks the second, final confirm step of a trade-in. TradeUpInfoScreen makes a new one each
    /// time that step opens; the step's text and buttons are its own.
    /// </summary>
    class TradeUpConfirmation
    {
    }
}
