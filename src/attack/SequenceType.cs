/*
 * Names the thirteen monster attacks, one for each monster builder of the same name in
 * MakeAttackSequence; the four hero attacks there have no value here.
 */
namespace PrilaTro.attack
{
    public enum SequenceType
    {
        BoulderStormAttackSequence,
        LinearFireBallAttackSequence,
        WaveFireBallAttackSequence,
        FireBallBarrageAttackSequence,
        FlameShurikenThrowAttackSequence,
        RazorLeafAttackSequence,
        SpearAttackSequence,
        FireBallSpitAttackSequence,
        RockThrowSpitAttackSequence,
        SharkFinThrowAttackSequence,
        MeteorShowerAttackSequence,
        RainShowerAttackSequence,
        MatrixAttackSequence
    }
}
