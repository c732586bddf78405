/*
 * Lists the item filters; All is the only value defined.
 */
namespace PrilaTro
{
    public enum ItemFilter
    {
        All
    }
}
