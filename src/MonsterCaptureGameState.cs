/*
 * Stages of a monster capture; Default, the first member, is the enum's zero value.
 */
namespace PrilaTro
{
    public enum MonsterCaptureGameState
    {
        Default,
        IntroSetUp,
        Intro,
        BringOnHUDSetUp,
        RoundsetUp,
        Round,
        DefenceValueRoundSetUp,
        DefenceValueRound
    }
}
