/*
 * Four trophy dice table states; NOT_FULL is the default value.
 */
namespace PrilaTro
{
    public enum TrophyDiceTableState
    {
        NOT_FULL,
        SHIFT_UP,
        FADE_IN,
        FADE_OUT
    }
}
