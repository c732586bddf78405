/*
 * Three trophy die states; SETUP is the default value.
 */
namespace PrilaTro
{
    public enum TrophyDiceState
    {
        SETUP,
        ISDROP,
        ISAPPEAR
    }
}
