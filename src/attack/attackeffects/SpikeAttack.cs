/*
 * Animates a spike of sprite type T that shoots up at a random X near the target's attack point,
 * strikes, lingers, then sinks while fading. mQuit tracks three phases: 0 rising, 1 holding then
 * retracting, 2 done. Update returns true once the fade completes. Damage and poison land on the
 * frame the spike first reaches full height, and Draw shows nothing until the first post-delay
 * Update has placed the sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
namespace PrilaTro.attack.attackeffects
{
    /// <summary>
    /// Damage objects at desired poisition for the attack
    /// </summary>
    class SpikeAttack<T> : IAttackEffect where T : SimpleSprite, new()
    {
        Vector2 mSpritePos;
        bool mFirstUpdate;
        int mAttackValue;
        int mPoisonValue;
        float mOriginScale;
        float mYVel;
        float mAlpha;
        int mRange;
        float mElapsed;
        float mScaleMod;
        int mQuit;
        internal SpikeAttack(int attackvalue, int currentPoisonValue, int range = 1, float delay = 0, float ScaleMod = 1.0f)
        {
            mQuit = 0;
            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mAlpha = 0f;
            mFirstUpdate = false;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mScaleMod = ScaleMod;
            mRange = range;
            mDelay = delay;
            mOriginScale = 1;
        }

        /// <summary>
        /// Update the animation, return true when the animation is finished
        /// </summary>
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
                mSpriteObj.SetDrawOriginToCentre();
                // Spike size follows the target: its scale times 0.4 times the constructor's
                // ScaleMod. Draw halves this again.
                mOriginScale = target.scale * 0.4f * mScaleMod;
                mFirstUpdate = true;
                int range = 50 * mRange;
                // X is random within a band 50*mRange wide centred on WorldTargetStartPoint.X;
                // with mRange 2 that runs from start - 50 to start + 50.
                float x = target.GameAttackBody.WorldTargetStartPoint.X - 50 * mRange / 2 + (float)(GlobalInstances.RandomObject.NextDouble() * range);
                mSpritePos.X = x;
                mSpritePos.Y = 0;
                mYVel = 0;
            }
            if (mQuit == 0)
            {
                mAlpha += deltaTime * 30;
                mAlpha = Math.Min(mAlpha, 1);
                // Velocity changes by -4000 per second, so Y moves ever faster in the negative
                // direction until it reaches the cap below.
                mYVel += deltaTime * -4000;
                mSpritePos.Y += deltaTime * mYVel;
                // The cap is minus half the sprite height times the scale; the height is halved
                // with integer division before scaling.
                if (mSpritePos.Y <= mSpriteObj.DrawRect.Height / 2 * -mOriginScale)
                {
                    mSpritePos.Y = mSpriteObj.DrawRect.Height / 2 * -mOriginScale;
                }
            }
            else if (mQuit == 1)
            {
                mElapsed += deltaTime;

                // Holds for 0.3 s after the hit. Then the spike fades at 5 alpha per second, while
                // +3000 per second first slows the halved upward speed and then pulls the spike
                // back down.
                if (mElapsed > 0.3f)
                {
                    mAlpha -= 5f * deltaTime;
                    mYVel += deltaTime * 3000;
                    mSpritePos.Y += deltaTime * mYVel;
                }
            }

            // Reaching the cap ends the rise. This block runs once, because it moves mQuit to 1.
            if (mQuit == 0 &&
                mSpritePos.Y <= mSpriteObj.DrawRect.Height / 2 * -mOriginScale)
            {
                mQuit++;
                mYVel *= 0.5f;
                CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.8f, 1, true, false, 0.5f);
                if (mAttackValue > 0)
                {
                    target.TakeDamage(mAttackValue, DicePointsType.Attack);
                }
                if (mPoisonValue > 0)
                {
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }

            }
            // From full alpha the fade drops under 0.01 in about 0.2 s (1 / 5), which ends the
            // effect.
            if (mQuit == 1 && mAlpha < 0.01f)
            {
                mQuit++;
            }
            return mQuit == 2;
        }
        bool HasAttackEnded()
        {
            return false;
        }

        /// <summary>
        /// Default attack draw
        /// </summary>
        internal override void Draw()
        {
            if (mSpriteObj == null)
            {
                return;
            }
            if (mFirstUpdate == true)
            {
                mSpriteObj.Draw(mSpritePos, mOriginScale/2, 0, mAlpha);
            }
        }
    }
}
