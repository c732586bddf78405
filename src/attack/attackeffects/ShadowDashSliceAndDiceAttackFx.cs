/*
 * Plays a dash attack for the origin object. After an optional delay it records the origin's start
 * X and picks a stop point just past the target. Update then runs a state machine from 0 to 7:
 * dash to the stop point, ease back, dash out again with five fading afterimages trailing, hold,
 * and ease home. Each frame the eased X is written into origin.vLocation, so the caller's object
 * is what moves. Damage and any poison land once, when the sprite's X first reaches the target's
 * X. Draw depends on the setup done by the first Update after the delay and draws nothing before
 * it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Tween;
using System.Collections.Generic;
namespace PrilaTro.attack.attackeffects
{
    /// <summary>
    /// Damage objects at desired poisition for the attack
    /// </summary>
    class ShadowDashSliceAndDiceAttackFx : IAttackEffect
    {
        /// <summary>
        /// Current eased position; its X is copied into origin.vLocation.X at the end of every
        /// Update.
        /// </summary>
        Vector2 mSpritePos;
        /// <summary>
        /// The origin's location when setup ran; every return leg eases back toward its X.
        /// </summary>
        Vector2 mOriginalPos;
        float mElapsed;
        /// <summary>
        /// Separate clock for the afterimages that is never reset, so their longer per-shadow
        /// durations keep progressing across states 2, 3 and 5.
        /// </summary>
        float mAlphaElapsed;
        /// <summary>
        /// Stays false until the first post-delay Update has captured positions and built the
        /// shadows; Draw returns early while it is false.
        /// </summary>
        bool mFirstUpdate;
        Color mModifiedColor;
        int mAttackValue;
        int mPoisonValue;
        /// <summary>
        /// Stop point of each dash, fixed at setup from the target's and origin's scaled widths.
        /// </summary>
        float mTargetX;
        /// <summary>
        /// Where the return leg in state 1 actually ended, used as the start of the second dash.
        /// </summary>
        float mTemptTargetX;
        /// <summary>
        /// Animation step: 0 dash out, 1 ease back, 2 second dash with shadows, 3 short hold, 4
        /// one-frame hand-off, 5 shadow fade, 6 return home, 7 finished.
        /// </summary>
        int mState;
        /// <summary>
        /// Multiplier on every draw scale here; X becomes -1 for opponents to mirror the sprites.
        /// </summary>
        Vector2 mScale;
        /// <summary>
        /// Guards the hit test so the target is damaged only once, even though the sprite passes it
        /// on several legs.
        /// </summary>
        bool mDamageTaken;
        /// <summary>
        /// Set to the origin passed to Update so Draw can render it without parameters.
        /// </summary>
        SmartObject mGfxCopy;
        /// <summary>
        /// Afterimages, index-aligned with mAlpha: shadow i is drawn with mAlpha[i].
        /// </summary>
        List<GameObject> mShadows;
        List<float> mAlpha;
        internal ShadowDashSliceAndDiceAttackFx(int attackvalue, int currentPoisonValue, float delay = 0)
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
            mScale = new Vector2(1,1);
        }

        /// <summary>
        /// Update the animation, return true when the animation is finished
        /// 
        /// Each attack animation up to the implementor to write
        /// </summary>
        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            // Counts down the start delay. On the frame it reaches zero or below, Update carries
            // straight on into the animation, and the overshoot is not carried over.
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
                //set up the positions first, and configure it . so what? 
                mSpritePos = mOriginalPos = origin.vLocation;
                if (origin.IsOpponnet)
                {
                    // For an opponent the stop point is left of the target by half the target's
                    // scaled width, half the origin's scaled width and a 20-unit gap. For example,
                    // target X 400, width 64, scale 1 and origin width 48, scale 2 give 400 - 32 -
                    // 48 - 20 = 300.
                    mTargetX = target.vLocation.X - target.DrawRect.Width * target.scale / 2 - origin.scale * origin.DrawRect.Width / 2 - 20;
                }
                else
                {
                    // Mirror case for a non-opponent: the same numbers give 400 + 32 + 48 + 20 =
                    // 500.
                    mTargetX = target.vLocation.X + target.DrawRect.Width * target.scale / 2 + origin.scale * origin.DrawRect.Width / 2 + 20;
                }
                mFirstUpdate = true;
                mGfxCopy = origin;
                if (origin.IsOpponnet)
                {
                    mScale.X = -1;
                }
                // Builds five afterimages at the origin's location with its draw origin and scale.
                for (int i = 0; i < 5; i++)
                {
                    GameObject gameObject = new GameObject();
                    gameObject.DrawOrigin = origin.DrawOrigin;
                    // The shadow frame is the origin's frame moved down by its height plus one,
                    // which is the cell directly below it on the sprite sheet.
                    gameObject.DrawRect = new Rectangle(origin.DrawRect.Left, origin.DrawRect.Top + origin.DrawRect.Height + 1, origin.DrawRect.Width, origin.DrawRect.Height);
                    gameObject.scale = origin.scale;
                    gameObject.vLocation = origin.vLocation;
                    mShadows.Add(gameObject);
                    // Shadows start invisible and only gain alpha once state 2 begins easing it.
                    mAlpha.Add(0f);
                    mModifiedColor = origin.GetModfiedColour();
                }
            }
            if (!mDamageTaken)
            {
                // The direction comes from comparing mTargetX with the start. Moving right, the
                // hit fires once the sprite's X reaches the target's X, less a 0.001 tolerance;
                // moving left, once it drops to it. This runs before the state switch, so it tests
                // the position written on the previous frame.
                if ((mTargetX > mOriginalPos.X && mSpritePos.X > target.vLocation.X - 0.001f) ||
                    (mTargetX < mOriginalPos.X && mSpritePos.X < target.vLocation.X + 0.001f))
                {
                    target.TakeDamage(mAttackValue, DicePointsType.Attack);
                    if (mPoisonValue > 0)
                    {
                        target.battledata.AddPoisonDamage(mPoisonValue);
                        // Zeroing poison after applying it keeps it from being added twice.
                        mPoisonValue = 0;
                    }
                    CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.5f, 1, false, true, 1.2f);
                    mDamageTaken = true;
                }
            }
            switch (mState)
            {
                case 0:
                    // State 0: first dash from home to mTargetX over 0.65 s of mElapsed. On
                    // timeout X snaps exactly to mTargetX, because back easing may not end on it.
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0f;
                        mSpritePos.X = mTargetX;
                        mState = 1;
                    }
                    else
                    {
                        // Easing arguments here are elapsed time, start, change, duration and
                        // overshoot 1.70158.
                        mSpritePos.X = Easing.EaseInBack(mElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f, 1.70158f);
                        mElapsed += deltaTime;
                    }
                    break;
                // State 1: eases from mTargetX back toward home over 0.65 s. Unlike the other legs
                // it does not snap when done, so the last eased value is kept.
                case 1:
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0f;
                        // Recording where the return actually stopped lets the next dash start
                        // there without a jump.
                        mTemptTargetX = mSpritePos.X;
                        mState = 2;
                    }
                    else
                    {
                        mSpritePos.X = Easing.EaseInBack(mElapsed, mTargetX, mOriginalPos.X - mTargetX, 0.65f, 1.70158f);
                        mElapsed += deltaTime;
                    }
                    break;
                case 2:
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0f;
                        mSpritePos.X = mTargetX;
                        mState = 3;
                    }
                    else
                    {
                        // The second dash starts at mTemptTargetX with the same change as the
                        // first. Because mElapsed advances 1.5 times as fast, the 0.65 duration
                        // takes about 0.43 s of real time.
                        mSpritePos.X = Easing.EaseInBack(mElapsed, mTemptTargetX, mTargetX - mOriginalPos.X, 0.65f, 1.70158f);
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            // Shadow i uses duration 0.65 + 0.15*i (0.65, 0.80, 0.95, 1.10, 1.25),
                            // so later shadows lag further. Alpha eases from 0.5 by -0.4, and the
                            // clamp keeps it from going negative while mAlphaElapsed runs past
                            // those durations.
                            mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i, 1.70158f);
                            mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];
                            mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mTemptTargetX, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i, 1.70158f);
                            // A shadow that overshoots the stop point in the dash direction is put
                            // back on mTargetX.
                            if ((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX)
                                || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                            {
                                mShadows[i].vLocation.X = mTargetX;
                            }
                            
                        }
                        mElapsed += deltaTime * 1.5f;
                        mAlphaElapsed += deltaTime;
                    }
                    break;
                // State 3: a 0.1 s hold at the stop point while the shadows keep easing, now
                // measured from mOriginalPos.X instead of mTemptTargetX.
                case 3:
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if (mElapsed > 0.1f)
                    {
                        mElapsed = 0f;
                        mState = 4;
                    }
                    for (int i = 0; i < mAlpha.Count; i++)
                    {
                        mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i, 1.70158f);
                        mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];
                        mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i, 1.70158f);
                        if ((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX)
                            || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                        {
                            mShadows[i].vLocation.X = mTargetX;
                        }
                    }
                    break;
                // State 4 only hands over to state 5; nothing moves on that frame.
                case 4:
                    mState = 5;
                    break;
                // State 5: shadows keep trailing for 0.5 s, then every alpha is forced to 0 so
                // they vanish before the return.
                case 5:
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if (mElapsed > 0.5f)
                    {
                        mElapsed = 0;
                        mState = 6;
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            mAlpha[i] = 0;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i, 1.70158f);
                            mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];
                            mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i, 1.70158f);
                            if ((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX)
                                || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                            {
                                mShadows[i].vLocation.X = mTargetX;
                            }
                        }
                    }
                    break;
                case 6:
                    // State 6: eases home from mTargetX with an out-back curve over 0.65 s, then
                    // snaps exactly to mOriginalPos.X and moves to the final state 7.
                    mSpritePos.X = Easing.EaseOutBack(mElapsed, mTargetX, mOriginalPos.X - mTargetX, 0.65f, 1.70158f);
                    mElapsed += deltaTime;
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0f;
                        mSpritePos.X = mOriginalPos.X;
                        mState = 7;
                    }
                    break;
                default:
                    break;
            }
            // The origin's X follows the animation every frame, including the final snap, so it
            // ends at its start X; Y is not touched.
            origin.vLocation.X = mSpritePos.X;
            if (mState == 7)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Default attack draw
        /// </summary>
        internal override void Draw()
        {
            // This returns early when setup has not happened or there is no sprite
            // batch.
            if (mFirstUpdate == false
                || SimpleSprite.PointSpriteBatch == null)
            {
                return;
            }

            // Shadows draw first so the origin renders on top of them; each uses its own alpha and
            // an untinted colour.
            for (int i = 0; i < mShadows.Count; i++)
            {
                mShadows[i].WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mShadows[i].vLocation, 
                    mShadows[i].scale * mScale,
                    0, true, mShadows[i].DrawRect, mAlpha[i], Color.White);
            }

            // The origin draws at full opacity with the tint captured at setup.
            mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation,
                mGfxCopy.scale * mScale,
                0, true, mGfxCopy.DrawRect, 1, mModifiedColor);
            // When SecondaryColour.X is not -1, the cell one frame-height plus one above the
            // current frame is drawn over the origin in that colour.
            if (mGfxCopy.GameBattleData.SecondaryColour.X != -1f)
            {
                mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true,
                    new Rectangle(mGfxCopy.DrawRect.X, mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1), mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1,
                    new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
            }
        }
    }
}
