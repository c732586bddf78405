/*
 * Maps an attack index to the handler that builds its attack sequence. Heroes use a switch over
 * four fixed attacks. Other units look up the monster's sequencetype and use it as an index into
 * EnemyAttacks.
 */
using PrilaTro;

namespace PrilaTro.attack
{
    internal class GetAttackSequence
    {
        public GetAttackSequence() { }

        /// <summary>
        /// Entry order matters: the int value of a monster's sequencetype picks the entry, so
        /// reordering or inserting entries changes which attack each monster uses. Values from 13
        /// up fall outside the array.
        /// </summary>
        private static AttackInitSequenceHandler[] EnemyAttacks = new AttackInitSequenceHandler[]
        {
            MakeAttackSequence.BoulderStormAttackSequence
            ,MakeAttackSequence.LinearFireBallAttackSequence
            ,MakeAttackSequence.WaveFireBallAttackSequence
            ,MakeAttackSequence.FireBallBarrageAttackSequence
            ,MakeAttackSequence.FlameShurikenThrowAttackSequence
            ,MakeAttackSequence.RazorLeafAttackSequence
            ,MakeAttackSequence.SpearAttackSequence
            ,MakeAttackSequence.FireBallSpitAttackSequence
            ,MakeAttackSequence.RockThrowSpitAttackSequence
            ,MakeAttackSequence.SharkFinThrowAttackSequence
            ,MakeAttackSequence.MeteorShowerAttackSequence
            ,MakeAttackSequence.RainShowerAttackSequence
            ,MakeAttackSequence.MatrixAttackSequence
        };

        public static AttackInitSequenceHandler GetFromIndex(int index, bool isHero, bool isFlying, Element_Or_AttackType Element)
        {
            if (isHero)
            {
                // A hero index outside 0..3 falls back to the quick melee attack.
                switch (index)
                {
                    default:
                        return new AttackInitSequenceHandler(MakeAttackSequence.QuickMeleeAttackSequence);
                    case 0:
                        return new AttackInitSequenceHandler(MakeAttackSequence.QuickMeleeAttackSequence);
                    case 1:
                        return new AttackInitSequenceHandler(MakeAttackSequence.ElectricAttackSequence);
                    case 2:
                        return new AttackInitSequenceHandler(MakeAttackSequence.ShurikenThrowAttackSequence);
                    case 3:
                        return new AttackInitSequenceHandler(MakeAttackSequence.AxeThrowAttackSequence);                    
                }

            }

            // For non-heroes, index is a monster index into MonsterData.monstersdataobjects, not
            // an attack number.
            int seqID = (int)MonsterData.monstersdataobjects[index].sequencetype;
            return EnemyAttacks[seqID];

        }
    }
}
