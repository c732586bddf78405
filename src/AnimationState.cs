namespace PrilaTro
{
    /// <summary>
    /// Whether a character stands or walks.
    /// </summary>
    public enum AnimationState
    {
        Standing,
        Walking
    }
}
