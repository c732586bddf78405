namespace PrilaTro
{
    /// <summary>
    /// Which sign-in services the sign-in screen offers; stored as its number.
    /// </summary>
    public enum initSignInCenter
    {
        NONE = 0,
        SOLLENEX_ONLY = 1,
        GAME_CENTRE_ONLY = 2,
        BOTH = 3
    }
}
