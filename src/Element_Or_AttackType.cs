/*
 * Names an element or attack kind; None comes last, with value 4.
 */
namespace PrilaTro
{
    public enum Element_Or_AttackType
    {
        Neutral,
        Fire,
        Water,
        Forest,
        None
    }
}
