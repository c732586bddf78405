/*
 * Keeps a static list of running attack sequences. StartAttack builds a sequence through the given
 * handler, starts it and adds it; Update advances each sequence and drops the finished ones, and
 * Draw draws them. IsAttackOngoing is true while the list holds any sequence.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace PrilaTro.attack
{
    public delegate AttackSequence AttackInitSequenceHandler(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue);

    public static class AttackController
    {
        static AttackController()
        {
            mAttackSequences = new List<AttackSequence>();
        }

        public static void StartAttack(AttackInitSequenceHandler initFunc, SmartObject origin, SmartObject target, int attackvalue = 0, int currentPoisonValue = 0)
        {
            // A null origin or target starts nothing, and the handler is not called.
            if (origin == null || target == null)
            {
                return;
            }

            AttackSequence seq = initFunc.Invoke(origin, target, attackvalue, currentPoisonValue);
            seq.Play();
            mAttackSequences.Add(seq);
        }

        public static bool IsAttackOngoing()
        {
            return mAttackSequences.Count == 0 ? false : true;
        }

        public static void Update(float deltaTime)
        {
            for (int i = 0; i < mAttackSequences.Count; ++i)
            {
                if (mAttackSequences[i].Update(deltaTime))
                {
                    // Stepping i back keeps the sequence after a removed one from being skipped.
                    mAttackSequences.RemoveAt(i);
                    --i;
                }
            }
        }

        public static void CancelAllAttacks()
        {
            for (int i = 0; i < mAttackSequences.Count; ++i)
            {
                // i returns to 0 on each pass, so index 0 is removed until the list is empty.
                mAttackSequences.RemoveAt(i);
                --i;
            }
        }

        public static void Draw()
        {
            Draw(0f);
        }

        /// <summary>
        /// deltaTime is not used.
        /// </summary>
        public static void Draw(float deltaTime)
        {
            foreach (AttackSequence seq in mAttackSequences)
            {
                seq.Draw();
            }
        }

        private static List<AttackSequence> mAttackSequences;
    }
}
