/*
 * Special effect of an item; only None so far.
 */
namespace PrilaTro
{
    public enum SpecialItemEffect
    {
        None
    }
}
