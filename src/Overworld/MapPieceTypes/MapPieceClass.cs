namespace PrilaTro.Overworld.MapPieceTypes
{
    /// <summary>
    /// Whether a map tile is plain ground or a building.
    /// </summary>
    public enum MapPieceClass
    {
        Static_Ground,
        Static_Building
    }
}
