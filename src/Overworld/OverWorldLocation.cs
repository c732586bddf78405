namespace PrilaTro.Overworld
{
    /// <summary>
    /// Which overworld map is loaded.
    /// </summary>
    public enum OverWorldLocation
    {
        None,
        HomeTown
    }
}
