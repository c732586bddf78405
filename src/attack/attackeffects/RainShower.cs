/*
 * Drops one sprite from above the target, lands it with a small bounce and then fades it out.
 * Update first waits out the delay. On the first active frame it picks a random X near the target
 * point, sizes the particle bursts from the attack value and starts the fall. While falling, the
 * sprite fades in. On the frame it reaches the landing line it applies positive damage and any
 * poison once, then fades out and reports finished. Draw shows nothing before that first active
 * frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro.attack.attackeffects
{
    class RainShower<T> : IAttackEffect where T : SimpleSprite,new()
    {
        /// <summary>
        /// Growth rate of the downward acceleration, so the fall keeps speeding up: acceleration
        /// gains 4500 per second and velocity gains 3.5 times the acceleration per second.
        /// </summary>
        const float GRAVITY = 4500;

        Vector2 mSpritePos;
        bool mFirstUpdate;
        float mRotation;
        int mAttackValue;
        int mPoisonValue;

        float mOriginScale;

        float mYVel;
        float mYAccel;

        float mAlpha;

        int ParticleCounter = 0;
        int PoisonParticleCounter = 0;

        /// <summary>
        /// Phase counter: 0 is falling and fading in, 1 is landed and fading out, and 2 is
        /// finished, at which point Update returns true.
        /// </summary>
        int mQuit;

        internal RainShower(int attackvalue, int currentPoisonValue, float scale, float delay = 0)
        {
            mQuit = 0;

            mRotation = 0;
            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mAlpha = 0;

            mFirstUpdate = false;

            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;

            mDelay = delay;

            mOriginScale = 1;
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            // Count the delay down; while any remains the effect does nothing and reports not
            // finished.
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
                // Burst sizes by attack value: 0 gives 0 particles, below 15 gives 5 (negative
                // values land here too), 15 to 49 gives 15, and 50 or more gives 30; for example,
                // 20 gives 15.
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

                mOriginScale = origin.scale * 0.8f;

                mFirstUpdate = true;
                int limit = 100;
                // Random offset in [0, 100), so after subtracting 50 the drop lands within 50
                // units either side of the target point; for example, target X 400 and offset 73
                // give 423.
                float xModifier = (float)(GlobalInstances.RandomObject.NextDouble() * limit);


                float xValue = target.GameAttackBody.WorldTargetStartPoint.X - 50 + xModifier;
                mSpritePos.X = xValue;
                // Start above the landing line by the target's scaled head height plus 50 times
                // the sprite scale.
                mSpritePos.Y = -target.HeadHeight * target.scale - 50 * mOriginScale;

                mYVel = 0;
                mYAccel = 0;

                mRotation = 0;

                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Drip);
            }

            if (mQuit == 0)
            {
                // Fades in at 5 per second and reaches full opacity after 0.2 s; fading out at 10
                // per second then takes about 0.1 s.
                mAlpha += deltaTime * 5f;

                mAlpha = Math.Min(mAlpha, 1f);
            }
            else if (mQuit == 1)
            {
                mAlpha -= 10f * deltaTime;
            }

            mYAccel += deltaTime * GRAVITY;

            mYVel += deltaTime * mYAccel * 3.5f;

            mSpritePos.Y += deltaTime * mYVel;

            // This landing test runs once because it bumps mQuit. The sprite bounces back at a
            // fifth of its speed, is lifted 5 units, and is clamped so the test point sits exactly
            // on zero.
            if (mQuit == 0 && mSpritePos.Y + mSpriteObj.DrawRect.Height * 2 > 0)
            {
                mQuit++;

                mYVel *= -0.2f;

                mSpritePos.Y -= 5f;

                if (mSpritePos.Y + mSpriteObj.DrawRect.Height * 2 >= 0)
                {
                    mSpritePos.Y = -(mSpriteObj.DrawRect.Height*2);
                }

                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Splash);

                CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.8f, 1.0f, true, false, 0.5f);

                Game1.poisoneffect.SpawnPosionDeathEffect(new Vector2(mSpritePos.X, mSpritePos.Y), new Vector3(0.3f, 0.6f, 0.9f), mOriginScale / 8f, 0.4f, ParticleCounter);
                // Damage is only applied for positive values; poison is applied once and then
                // zeroed.
                if (mAttackValue > 0)
                {
                    target.TakeDamage(mAttackValue, DicePointsType.Attack);
                }
                if (mPoisonValue > 0)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.8f, 0f, 1.0f), mOriginScale / 20f, 0.4f, PoisonParticleCounter);
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }
            }
            else if (mQuit == 1 && mAlpha < 0.01f)
            {
                mQuit++;
            }

            return mQuit == 2;
        }

        bool HasAttackEnded()
        {
            return false;
        }

        internal override void Draw()
        {
            if (mSpriteObj == null)
                return;

            if (mFirstUpdate)
                mSpriteObj.Draw(mSpritePos, mOriginScale / 2f, mRotation, mAlpha);
        }
    }
}
