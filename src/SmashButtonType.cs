/*
 * Kind of button on the smash screen.
 */
namespace PrilaTro
{
    public enum SmashButtonType
    {
        Add,
        Remove,
        Smash
    }
}
