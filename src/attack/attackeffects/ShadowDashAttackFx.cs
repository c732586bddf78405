/*
 * Dashes the attacking figure itself across to the target and back, trailing five fading
 * after-images. After the delay, the first active frame records the start X and picks a stop point
 * offset from the target by both half-widths plus 20: to the left for an opponent, to the right
 * otherwise. It also builds the after-images from the attacker's frame. A state machine then eases
 * the figure out over 0.65 s, holds, waits while the after-images catch up, and eases it back over
 * 0.65 s, writing the figure's X into origin every frame. Damage lands once, when the figure first
 * crosses the target's X, and Update returns true when the return finishes.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Tween;

namespace PrilaTro.attack.attackeffects
{
    class ShadowDashAttackFx : IAttackEffect
    {
        Vector2 mSpritePos;
        /// <summary>
        /// Start position, which is also the X the figure returns to.
        /// </summary>
        Vector2 mOriginalPos;
        /// <summary>
        /// mElapsed times the current state and is reset between states. mAlphaElapsed keeps
        /// running through states 0, 1 and 3, so the after-images keep easing while the figure
        /// holds.
        /// </summary>
        float mElapsed, mAlphaElapsed;

        bool mFirstUpdate;

        /// <summary>
        /// Tint for the figure itself, read from origin on the first active frame.
        /// </summary>
        Color mModifiedColor;

        int mAttackValue;
        int mPoisonValue;

        /// <summary>
        /// X the dash stops at; compared with mOriginalPos.X to tell the direction of travel.
        /// </summary>
        float mTargetX;

        /// <summary>
        /// 0 dash out, 1 short hold, 2 one-frame step, 3 wait for after-images, 4 dash back, 5
        /// finished.
        /// </summary>
        int mState;

        Vector2 mScale;

        bool mDamageTaken;

        int ParticleCounter = 0;
        int PoisonParticleCounter = 0;

        /// <summary>
        /// Object drawn as the dashing figure; it is assigned origin on the first active frame.
        /// </summary>
        SmartObject mGfxCopy;
        /// <summary>
        /// The five after-images and their alphas share indices; higher indices lag further behind.
        /// </summary>
        List<GameObject> mShadows;
        List<float> mAlpha;

        internal ShadowDashAttackFx(int attackvalue, int currentPoisonValue, float delay = 0)
        {
            mElapsed = mAlphaElapsed = 0;

            mOriginalPos = mSpritePos = new Vector2(0);
            mFirstUpdate = false;

            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;

            mDelay = delay;

            mState = 0;

            mDamageTaken = false;

            mShadows = new List<GameObject>();
            mAlpha = new List<float>();
            mScale = new Vector2(1, 1);
        }

        /// <summary>
        /// Called each frame; it returns true only after state 5 is reached, about 0.65 + 0.1 + 0.5
        /// + 0.65 s plus a few frames after the delay.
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
                Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_Sword);

                mSpritePos = mOriginalPos = origin.vLocation;
                if (origin.IsOpponnet)
                {
                    // Example: target at 600 with scaled widths of 80 for the target and 60 for
                    // the attacker gives 600 - 40 - 30 - 20 = 510 for an opponent, and 690
                    // otherwise.
                    mTargetX = target.vLocation.X - (target.DrawRect.Width * target.scale / 2f) - (origin.scale * origin.DrawRect.Width / 2f) - 20;
                }
                else
                {
                    mTargetX = target.vLocation.X + (target.DrawRect.Width * target.scale / 2f) + (origin.scale * origin.DrawRect.Width / 2f) + 20;
                }

                mFirstUpdate = true;

                mGfxCopy = origin;

                if (origin.IsOpponnet)
                {
                    // A negative X scale mirrors both the figure and the after-images when they
                    // are drawn.
                    mScale.X = -1;
                }

                for (int i = 0; i < 5; ++i)
                {
                    GameObject obj = new GameObject();

                    obj.DrawOrigin = origin.DrawOrigin;
                    // After-images use the frame one row below the figure's in the sheet: the same
                    // left, width and height, with the top moved down by the height plus one.
                    obj.DrawRect = new Rectangle(origin.DrawRect.Left, origin.DrawRect.Top + origin.DrawRect.Height + 1, origin.DrawRect.Width, origin.DrawRect.Height);
                    obj.scale = origin.scale;

                    obj.vLocation = origin.vLocation;

                    mModifiedColor = origin.GetModfiedColour();

                    mShadows.Add(obj);
                    mAlpha.Add(0.5f);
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

            // Hit test, run once: damage lands on the first frame the figure's X reaches the
            // target's X in the direction of travel, with a 0.001 tolerance. If the stop point
            // equals the start, neither branch runs and no damage is dealt.
            if (!mDamageTaken)
            {
                if (mTargetX > mOriginalPos.X)
                {
                    if (mSpritePos.X > target.vLocation.X - 0.001f)
                    {
                        target.TakeDamage(mAttackValue, DicePointsType.Attack);
                        // Grey burst at the target, lifted by half its head height plus its flight
                        // height, both scaled; the particle count comes from the attack bands.
                        Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.7f, 0.7f, 0.7f), target.scale / 20f, 0.4f, ParticleCounter);
                        if (mPoisonValue > 0)
                        {
                            target.battledata.AddPoisonDamage(mPoisonValue);
                            mPoisonValue = 0;
                            Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.8f, 0f, 1.0f), target.scale / 20f, 0.4f, PoisonParticleCounter);
                        }
                        CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.5f, 1.0f, false, true, 1.2f);

                        Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Sword);
                        mDamageTaken = true;
                    }
                }
                else if (mTargetX < mOriginalPos.X)
                {
                    if (mSpritePos.X < target.vLocation.X + 0.001f)
                    {
                        target.TakeDamage(mAttackValue, DicePointsType.Attack);
                        Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.7f, 0.7f, 0.7f), target.scale / 20f, 0.4f, ParticleCounter);
                        if (mPoisonValue > 0)
                        {
                            target.battledata.AddPoisonDamage(mPoisonValue);
                            mPoisonValue = 0;
                            Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.8f, 0f, 1.0f), target.scale / 20f, 0.4f, PoisonParticleCounter);
                        }
                        CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.5f, 1.0f, false, true, 1.2f);

                        Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Sword);
                        mDamageTaken = true;
                    }
                }
            }

            switch (mState)
            {
                case 0:
                    {
                        if (mElapsed > 0.65f)
                        {
                            mElapsed = 0;
                            mSpritePos.X = mTargetX;
                            mState = 1;
                        }
                        else
                        {
                            // The figure eases from the start toward mTargetX over 0.65 s; once
                            // more than 0.65 s has passed it snaps to mTargetX and the hold
                            // begins.
                            mSpritePos.X = Easing.EaseInBack(mElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f);

                            for (int i = 0; i < mAlpha.Count; ++i)
                            {
                                // After-image i eases over 0.65 + 0.15i seconds, so image 0 moves
                                // with the figure and image 4 takes 1.25 s; its alpha moves from
                                // 0.5 toward 0.1 and is floored at 0.
                                mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + (0.15f * i));
                                mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];

                                mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + (0.15f * i));
                                // Clamp so an after-image never ends up past the stop point in the
                                // direction of travel.
                                if (mTargetX > mOriginalPos.X)
                                {
                                    if (mShadows[i].vLocation.X > mTargetX)
                                    {
                                        mShadows[i].vLocation.X = mTargetX;
                                    }
                                }
                                else if (mTargetX < mOriginalPos.X)
                                {
                                    if (mShadows[i].vLocation.X < mTargetX)
                                    {
                                        mShadows[i].vLocation.X = mTargetX;
                                    }
                                }
                            }

                            mElapsed += deltaTime;
                            mAlphaElapsed += deltaTime;
                        }
                    }
                    break;

                case 1:
                        {
                        mElapsed += deltaTime;
                        mAlphaElapsed += deltaTime;

                        // Hold at the stop point for 0.1 s while the after-images keep moving.
                        if (mElapsed > 0.1f)
                        {
                            mElapsed = 0;
                            mState = 2;
                        }

                        for (int i = 0; i < mAlpha.Count; ++i)
                        {
                            mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + (0.15f * i));
                            mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];

                            mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + (0.15f * i));
                            if (mTargetX > mOriginalPos.X)
                            {
                                if (mShadows[i].vLocation.X > mTargetX)
                                {
                                    mShadows[i].vLocation.X = mTargetX;
                                }
                            }
                            else if (mTargetX < mOriginalPos.X)
                            {
                                if (mShadows[i].vLocation.X < mTargetX)
                                {
                                    mShadows[i].vLocation.X = mTargetX;
                                }
                            }

                        }
                    }
                    break;

                case 2:
                    // Passes through for one frame; neither timer advances here.
                    mState = 3;
                    break;

                case 3:
                    {
                        mElapsed += deltaTime;
                        mAlphaElapsed += deltaTime;

                        // After 0.5 s more, every alpha is zeroed, so the after-images stay hidden
                        // during the return.
                        if (mElapsed > 0.5f)
                        {
                            mElapsed = 0;
                            mState = 4;
                            for (int i = 0; i < mAlpha.Count; ++i)
                            {
                                mAlpha[i] = 0;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < mAlpha.Count; ++i)
                            {
                                mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + (0.15f * i));
                                mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];

                                mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + (0.15f * i));
                                if (mTargetX > mOriginalPos.X)
                                {
                                    if (mShadows[i].vLocation.X > mTargetX)
                                    {
                                        mShadows[i].vLocation.X = mTargetX;
                                    }
                                }
                                else if (mTargetX < mOriginalPos.X)
                                {
                                    if (mShadows[i].vLocation.X < mTargetX)
                                    {
                                        mShadows[i].vLocation.X = mTargetX;
                                    }
                                }

                            }
                        }
                    }
                    break;

                case 4:
                    {
                        // Reverse ease from mTargetX back to the start over 0.65 s, then snap
                        // exactly to the start and finish.
                        mSpritePos.X = Easing.EaseOutBack(mElapsed, mTargetX, mOriginalPos.X - mTargetX, 0.65f);
                        mElapsed += deltaTime;
                        if (mElapsed > 0.65f)
                        {
                            mElapsed = 0;
                            mSpritePos.X = mOriginalPos.X;
                            mState = 5;
                        }

                    }
                    break;
            }

            // Moves the real attacker on every frame after the delay, including the final snap
            // back to the start.
            origin.vLocation.X = mSpritePos.X;

            if (mState == 5)
                return true;

            return false;
        }

        internal override void Draw()
        {
            if (!mFirstUpdate)
                return;

            if (SimpleSprite.PointSpriteBatch == null)
                return;

            // After-images are drawn first so the figure draws over them, each with its own alpha
            // and a plain white tint.
            for (int i = 0; i < mShadows.Count; ++i)
            {
                mShadows[i].WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mShadows[i].vLocation, mShadows[i].scale * mScale, 0, true, mShadows[i].DrawRect, mAlpha[i], Color.White);
            }
            mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, mGfxCopy.DrawRect, 1, mModifiedColor);

            // Optional second layer: when the secondary colour's X is not -1, the frame one row
            // above the figure's is drawn over it at full opacity in that colour.
            if (mGfxCopy.GameBattleData.SecondaryColour.X != -1)
            {
                mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, new Rectangle(mGfxCopy.DrawRect.X, mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1), mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1, new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
            }
        }
    }
}
