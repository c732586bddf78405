namespace PrilaTro
{
    /// <summary>
    /// A per-frame update or draw step the options menu swaps in for the open sub-screen.
    /// </summary>
    public delegate void CallbackFunc();
}
