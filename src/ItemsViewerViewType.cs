/*
 * Views of the items viewer: All, held, Collected, six kinds each with a Dfence_ counterpart, and
 * Special.
 */
namespace PrilaTro
{
    public enum ItemsViewerViewType
    {
        All,
        CurrentlyHeldInINventoryView,
        Collected,
        Neutral,
        Fire,
        Forest,
        Health,
        Water,
        Poison,
        Dfence_Neutral,
        Dfence_Fire,
        Dfence_Forest,
        Dfence_Water,
        Dfence_Poison,
        Dfence_Health,
        Special
    }
}
