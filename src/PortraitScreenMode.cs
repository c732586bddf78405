/*
 * Two screen modes: HeroSelect has value 0 and MonsterSelect has value 1.
 */
namespace PrilaTro
{
    public enum PortraitScreenMode
    {
        HeroSelect,
        MonsterSelect
    }
}
