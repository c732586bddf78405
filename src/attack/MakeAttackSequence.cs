/*
 * Builds each attack as an AttackSequence from origin and target, filled with effects. Projectile
 * builders go through Volley, which adds one RotatingLinearAttackFx per shot and splits both
 * values between the shots with Share. The other builders add one effect and hand it attackvalue
 * and poisonvalue whole. Volley builders differ only in sprite type, shot count, gap, arc height
 * and speed modifier.
 */
using PrilaTro.attack.attackeffects;
using PrilaTro.attack.sprites;

namespace PrilaTro.attack
{
    /// <summary>
    /// Builds the attack sequences that GetAttackSequence hands out, from the attack effects and
    /// sprites there are. When a sequence has several hits, the attack and poison values are
    /// shared out between them, so the whole sequence deals exactly the values it was given.
    /// </summary>
    internal static class MakeAttackSequence
    {
        /// <summary>
        /// Hit Index's share of Value over Parts hits; the first hits take the remainder.
        /// </summary>
        internal static int Share(int Value, int Parts, int Index)
        {
            // For example, 10 over 3 hits gives 10 / 3 = 3 each, and 10 % 3 = 1, so hit 0 gets 4;
            // the shares 4, 3, 3 add up to 10. Parts must be above zero, or the division throws.
            int share = Value / Parts;
            // When Value is below Parts, the later hits get nothing: 2 over 3 gives 1, 1, 0.
            if (Index < Value % Parts)
            {
                share++;
            }
            return share;
        }

        /// <summary>
        /// With shots at 0 or below, the loop never runs, so Share never divides by zero and the
        /// sequence comes back empty. Every shot gets the same arcHeight and speedMod.
        /// </summary>
        private static AttackSequence Volley<T>(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue, int shots, float gap, float arcHeight, float speedMod) where T : SimpleSprite, new()
        {
            AttackSequence seq = new AttackSequence(origin, target);
            for (int i = 0; i < shots; i++)
            {
                // The fourth argument grows by gap per shot, so FireBallBarrage's three shots get
                // 0, 0.15 and 0.3. FlameShuriken with attack 7 over 2 shots gives shot 0 a 4 and
                // shot 1 a 3.
                seq.Add(new RotatingLinearAttackFx<T>(Share(attackvalue, shots, i), Share(poisonvalue, shots, i), arcHeight, gap * i, speedMod));
            }
            return seq;
        }

        // Hero attacks

        internal static AttackSequence QuickMeleeAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            AttackSequence seq = new AttackSequence(origin, target);
            seq.Add(new ShadowDashAttackFx(attackvalue, poisonvalue));
            return seq;
        }

        internal static AttackSequence ElectricAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            AttackSequence seq = new AttackSequence(origin, target);
            seq.Add(new SpikeAttack<Spike>(attackvalue, poisonvalue));
            return seq;
        }

        internal static AttackSequence ShurikenThrowAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            // The same single Spike shot as LinearFireBallAttackSequence, but with speedMod 1.5
            // instead of 1.
            return Volley<Spike>(origin, target, attackvalue, poisonvalue, 1, 0f, 0f, 1.5f);
        }

        internal static AttackSequence AxeThrowAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            // The same Spear shot as SpearAttackSequence, but with arc height 100 instead of 0.
            return Volley<Spear>(origin, target, attackvalue, poisonvalue, 1, 0f, 100f, 1f);
        }

        // Monster attacks, in SequenceType order

        internal static AttackSequence BoulderStormAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            AttackSequence seq = new AttackSequence(origin, target);
            seq.Add(new StompAttackFx(attackvalue, poisonvalue, 600f, 0f));
            return seq;
        }

        internal static AttackSequence LinearFireBallAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            return Volley<Spike>(origin, target, attackvalue, poisonvalue, 1, 0f, 0f, 1f);
        }

        internal static AttackSequence WaveFireBallAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            // Arc heights of the one-shot Spike volleys are 0 for the linear fireball, 80 here, 40
            // for FireBallSpit and 120 for RockThrowSpit.
            return Volley<Spike>(origin, target, attackvalue, poisonvalue, 1, 0f, 80f, 1f);
        }

        internal static AttackSequence FireBallBarrageAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            return Volley<Spike>(origin, target, attackvalue, poisonvalue, 3, 0.15f, 0f, 1.2f);
        }

        /// <summary>
        /// Two shots at speedMod 1.5, like the hero's shuriken throw, but with the values split
        /// over both shots.
        /// </summary>
        internal static AttackSequence FlameShurikenThrowAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            return Volley<Spike>(origin, target, attackvalue, poisonvalue, 2, 0.2f, 0f, 1.5f);
        }

        internal static AttackSequence RazorLeafAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            AttackSequence seq = new AttackSequence(origin, target);
            seq.Add(new TwinShadowDashAttackFx(attackvalue, poisonvalue));
            return seq;
        }

        internal static AttackSequence SpearAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            return Volley<Spear>(origin, target, attackvalue, poisonvalue, 1, 0f, 0f, 1f);
        }

        internal static AttackSequence FireBallSpitAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            return Volley<Spike>(origin, target, attackvalue, poisonvalue, 1, 0f, 40f, 1.3f);
        }

        internal static AttackSequence RockThrowSpitAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            return Volley<Spike>(origin, target, attackvalue, poisonvalue, 1, 0f, 120f, 1f);
        }

        internal static AttackSequence SharkFinThrowAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            // The Spear shot of SpearAttackSequence with arc height 60.
            return Volley<Spear>(origin, target, attackvalue, poisonvalue, 1, 0f, 60f, 1f);
        }

        internal static AttackSequence MeteorShowerAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            AttackSequence seq = new AttackSequence(origin, target);
            // MeteorShower and RainShower differ only in the sprite type given to RainShower:
            // Spike here, Spear in RainShowerAttackSequence.
            seq.Add(new RainShower<Spike>(attackvalue, poisonvalue, 1f));
            return seq;
        }

        internal static AttackSequence RainShowerAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            AttackSequence seq = new AttackSequence(origin, target);
            seq.Add(new RainShower<Spear>(attackvalue, poisonvalue, 1f));
            return seq;
        }

        internal static AttackSequence MatrixAttackSequence(SmartObject origin, SmartObject target, int attackvalue, int poisonvalue)
        {
            AttackSequence seq = new AttackSequence(origin, target);
            seq.Add(new ShadowDashSliceAndDiceAttackFx(attackvalue, poisonvalue));
            return seq;
        }
    }
}
