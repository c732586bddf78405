/*
 * Flies one spinning sprite from the attacker's launch point to the target's start point, along a
 * straight line or an arc, leaving a fading trail of earlier positions. Update waits out the
 * delay. On the first active frame it tints the sprite by the attacker's element, sizes the
 * particle bursts and sets the travel speed from the distance. Each frame it advances a progress
 * value from 0 to 1, places the sprite by interpolation and samples the trail. On the frame
 * progress passes 1, it spawns a burst in the element's colour, applies damage and poison, and
 * returns true. Draw renders the trail and then the sprite.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro.attack.attackeffects
{
    class RotatingLinearAttackFx<T> : IAttackEffect where T : SimpleSprite, new()
    {
        Vector2 mSpritePos;
        float mElapsed;
        float mInterval;
        /// <summary>
        /// Progress gained per second; a negative value means it has not yet been computed from the
        /// distance.
        /// </summary>
        float mTimeScale;
        bool mFirstUpdate;
        float mRotation;
        int mAttackValue;
        int mPoisonValue;
        /// <summary>
        /// Peak lift of the path at its midpoint; 0 keeps the flight straight.
        /// </summary>
        float mArcHeight;


        bool mDamageDealt;

        float mOriginScale;

        /// <summary>
        /// Either 1 or -1; it is -1 for an opponent, which mirrors the sprite and reverses its
        /// spin.
        /// </summary>
        float mScaleX;

        float mSpeedMod;

        int ParticleCounter = 0;
        int PoisonParticleCounter = 0;

        /// <summary>
        /// Trail samples, oldest first, each packing X, Y and the rotation in Z.
        /// </summary>
        List<Vector3> mPositionHistory;
        private float mScale;

        internal RotatingLinearAttackFx(int attackvalue, int currentPoisonValue, float arcHeight = 0, float delay = 0, float speedMod = 1, float scale = 1)
        {
            mInterval = 0f;
            mElapsed = 0;
            mRotation = 0;
            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mDamageDealt = false;
            mTimeScale = -1f;

            mFirstUpdate = false;

            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;

            mScale = scale;

            mDelay = delay;

            mOriginScale = 1;

            mScaleX = 1;

            mPositionHistory = new List<Vector3>();

            mArcHeight = arcHeight;

            mSpeedMod = speedMod;
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            if (mDelay > 0)
            {
                mDelay -= deltaTime;

                if (mDelay > 0)
                {
                    return false;
                }
            }
            if (!mFirstUpdate)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_SpinnyThings);

                // Both sprite size and burst size derive from the attacker's scale times the
                // constructor scale; the sprite is drawn at half of it.
                mOriginScale = origin.scale * mScale;

                mFirstUpdate = true;

                if (origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    mSpriteObj.SetAllColours(1, 0.5f, 0.2f);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Water)
                {
                    mSpriteObj.SetAllColours(0.2f, 0.7f, 1);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Forest)
                {
                    mSpriteObj.SetAllColours(0.3f, 0.7f, 0.2f);
                }
                else
                {
                    mSpriteObj.SetAllColours(0.45f, 0.45f, 0.45f);
                }

                // Burst sizes by attack value: 0 gives 0, below 15 gives 5, 15 to 49 gives 15, and
                // 50 or more gives 30.
                if (mAttackValue == 0)
                {
                    ParticleCounter = 0;
                }
                else if (mAttackValue != 0 && mAttackValue < 15)
                {
                    ParticleCounter = 5;
                }
                else if (mAttackValue >= 15 && mAttackValue < 50)
                {
                    ParticleCounter = 15;
                }
                else if (mAttackValue >= 50)
                {
                    ParticleCounter = 30;
                }

                if (mPoisonValue == 0)
                {
                    PoisonParticleCounter = 0;
                }
                else if (mPoisonValue != 0 && mPoisonValue < 15)
                {
                    PoisonParticleCounter = 5;
                }
                else if (mPoisonValue >= 15 && mAttackValue < 50)
                {
                    PoisonParticleCounter = 15;
                }
                else if (mPoisonValue >= 50)
                {
                    PoisonParticleCounter = 30;
                }
            }
            if (mTimeScale < 0)
            {
                float totalLength = (origin.GameAttackBody.WorldAttackOrigin - target.GameAttackBody.WorldTargetStartPoint).Length();

                if (totalLength != 0)
                {
                    // Travel takes distance/600 seconds: a 300-unit gap gives 2 per second, so 0.5
                    // s; a zero gap falls back to 1 s.
                    mTimeScale = (1f / totalLength) * 600;
                }
                else
                {
                    mTimeScale = 1;
                }

                if (origin.IsOpponnet)
                {
                    mScaleX = -1;
                }
            }

            if (mScaleX >= 0)
            {
                mRotation += deltaTime * 15f;
            }
            else
            {
                mRotation -= deltaTime * 15f;
            }

            // Read before the clamp, so on the frame progress passes 1 the sprite is still drawn
            // exactly at the target before the hit and end are reported.
            bool ended = mElapsed > 1;

            mElapsed = Math.Min(1f, Math.Max(0, mElapsed));

            mSpritePos.X = MathHelper.Lerp(origin.GameAttackBody.WorldAttackOrigin.X, target.GameAttackBody.WorldTargetStartPoint.X, mElapsed);
            // Subtracting sin(pi t) times the arc height lifts the path most at the midpoint; for
            // example, an arc of 80 at t = 0.5 puts the sprite 80 units above the straight line,
            // and the lift is 0 at both ends.
            mSpritePos.Y = MathHelper.Lerp(origin.GameAttackBody.WorldAttackOrigin.Y, target.GameAttackBody.WorldTargetStartPoint.Y, mElapsed) - (float)Math.Sin(mElapsed * Math.PI) * mArcHeight;

            mInterval += deltaTime;

            // A trail sample is taken only after more than 0.05 s has passed, and at most 10 are
            // kept by dropping the oldest.
            if (mInterval > 0.05f)
            {
                if (mPositionHistory.Count == 10)
                {
                    mPositionHistory.RemoveAt(0);
                }

                mPositionHistory.Add(new Vector3(mSpritePos, mRotation));

                mInterval = 0f;
            }

            mElapsed += deltaTime * mTimeScale;

            if (mSpriteObj != null)
            {
                mSpriteObj.Update(deltaTime);
            }

            // Runs once because of mDamageDealt; the burst colour follows the same element choice
            // as the tint. Damage is applied even for an attack value of 0, while poison is
            // applied once and then zeroed.
            if (!mDamageDealt && ended)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_SpinnyThings);
                if (origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(1, 0.4f, 0.2f), mOriginScale / 20f, 0.4f, ParticleCounter);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Water)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.2f, 0.7f, 1), mOriginScale / 20f, 0.4f, ParticleCounter);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Forest)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.3f, 0.7f, 0.2f), mOriginScale / 20f, 0.4f, ParticleCounter);
                }
                else
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.45f, 0.45f, 0.45f), mOriginScale / 20f, 0.4f, ParticleCounter);
                }

                mDamageDealt = true;
                target.TakeDamage(mAttackValue, DicePointsType.Attack);
                if (mPoisonValue > 0)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.8f, 0f, 1.0f), mOriginScale / 20f, 0.4f, PoisonParticleCounter);
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }
            }

            return ended;
        }

        internal override void Draw()
        {
            if (mSpriteObj == null)
                return;

            if (mFirstUpdate)
            {
                int i = 0;

                // Draws the newest sample first at alpha 0.7 and each older one 0.1 lower, using
                // its stored rotation; the live sprite is drawn last at full opacity so it sits on
                // top.
                for (int n = mPositionHistory.Count - 1; n >= 0; n--)
                {
                    i++;

                    mSpriteObj.Draw(new Vector2(mPositionHistory[n].X, mPositionHistory[n].Y), mScaleX * mOriginScale / 2f, mPositionHistory[n].Z, 0.8f - i * 0.1f);
                }

                mSpriteObj.Draw(mSpritePos, mScaleX * mOriginScale / 2f, mRotation, 1f);
            }

        }
    }
}
