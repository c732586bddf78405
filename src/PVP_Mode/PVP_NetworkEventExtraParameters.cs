namespace PrilaTro.PVP_Mode
{
    /// <summary>
    /// Values handed to PVP_NetworkEventScheduler.AddEvent in place of a trophy dice change.
    /// </summary>
    class PVP_NetworkEventExtraParameters
    {
        internal static class Type
        {
            /// <summary>
            /// Only reads the player's data from the server: no trophy dice are lost or gained.
            /// </summary>
            internal const int GET_MULTIPLAYER_CARD_DATA_ONLY = 0;
        }
    }
}
