/*
 * Plays a single dash attack with five afterimages. After an optional delay the origin dashes from
 * its start X to a point just past the target, pauses while its afterimages catch up and fade,
 * then eases home. A state machine from 0 to 5 in Update drives this, writing the eased X into
 * origin.vLocation every frame and returning true at state 5. Damage and any poison land once,
 * when the dashing X first reaches the target's X. Draw uses the shadows and tint prepared by the
 * first post-delay Update and draws nothing before it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using PrilaTro.Tween;
namespace PrilaTro.attack.attackeffects
{
    /// <summary>
    /// Damage objects at desired poisition for the attack
    /// </summary>
    class TwinShadowDashAttackFx : IAttackEffect
    {
        Vector2 mSpritePos;
        Vector2 mOriginalPos;
        /// <summary>
        /// Clock for the current state, reset to 0 on each state change.
        /// </summary>
        float mElapsed;
        /// <summary>
        /// Clock for the afterimages that is never reset, so they keep easing across states 0, 1
        /// and 3.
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
        float mTargetX;
        /// <summary>
        /// Animation step: 0 dash with shadows, 1 0.1 s hold, 2 one-frame hand-off, 3 0.5 s shadow
        /// fade, 4 return home, 5 finished.
        /// </summary>
        int mState;
        Vector2 mScale;
        /// <summary>
        /// Guards the hit test so the target is damaged once, even though the sprite passes it
        /// again on the way home.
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
        internal TwinShadowDashAttackFx(int attackvalue, int currentPoisonValue, float delay =0)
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
        /// Update the animation, return true when the animation is finished
        /// 
        /// Each attack animation up to the implementor to write
        /// </summary>
        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            // Counts down the start delay; the frame that reaches zero carries straight on into
            // the animation.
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
                    // For an opponent the stop point is left of the target by both half scaled
                    // widths plus 20. For example, target X 400, width 64, scale 1 and origin
                    // width 48, scale 2 give 400 - 32 - 48 - 20 = 300.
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
                    // Mirrors every sprite drawn here for opponents.
                    mScale.X = -1;
                }
                for (int i = 0; i < 5; i++)
                {
                    GameObject gameObject = new GameObject();
                    gameObject.DrawOrigin = origin.DrawOrigin;
                    // The shadow frame is the cell directly below the origin's frame on the sprite
                    // sheet: its height plus one further down.
                    gameObject.DrawRect = new Rectangle(origin.DrawRect.Left, origin.DrawRect.Top + origin.DrawRect.Height +1, origin.DrawRect.Width, origin.DrawRect.Height);
                    gameObject.scale = origin.scale;
                    gameObject.vLocation = origin.vLocation;
                    mModifiedColor = origin.GetModfiedColour();

                    mShadows.Add(gameObject);
                    // Shadows start at 0.5 alpha, matching the start of the alpha easing, so they
                    // are visible from the first dash frame.
                    mAlpha.Add(0.5f);
                }
            }
            if(!mDamageTaken){
                // The direction comes from comparing mTargetX with the start. Moving right, the
                // hit fires once X reaches the target's X, less 0.001; moving left, once it drops
                // to it. The test uses the position written on the previous frame.
                if( (mTargetX > mOriginalPos.X && mSpritePos.X > target.vLocation.X- 0.001f)||
                    (mTargetX < mOriginalPos.X && mSpritePos.X < target.vLocation.X + 0.001f) )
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
                    // State 0: dash over 0.65 s of mElapsed, snapping exactly to mTargetX when
                    // done, while the shadows follow on their own clock.
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0f;
                        mSpritePos.X = mTargetX;
                        mState = 1;
                    }
                    else
                    {
                        mSpritePos.X = Easing.EaseInBack(mElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f, 1.70158f);
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            // Shadow i uses duration 0.65 + 0.15*i (0.65, 0.80, 0.95, 1.10, 1.25),
                            // so later shadows lag further. Alpha eases from 0.5 by -0.4, clamped
                            // at zero.
                            mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i, 1.70158f);
                            mAlpha[i] = mAlpha[i] < 0? 0 : mAlpha[i];
                            mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i, 1.70158f);
                            // A shadow that overshoots the stop point in the dash direction is put
                            // back on mTargetX.
                            if ((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX)
                                || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                            {
                                mShadows[i].vLocation.X = mTargetX;
                            }
                        }
                        mElapsed += deltaTime;
                        mAlphaElapsed += deltaTime;
                    }
                    break;
                case 1:
                    // State 1: a 0.1 s hold at the stop point while the shadows keep closing in.
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if (mElapsed > 0.1f)
                    {
                        mElapsed = 0f;
                        mState = 2;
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
                case 2:
                    // State 2 only hands over to state 3; nothing moves on that frame.
                    mState = 3;
                    break;
                case 3:
                    // State 3: shadows keep trailing for 0.5 s, then every alpha is forced to 0 so
                    // they vanish before the return.
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if(mElapsed > 0.5f){
                        mElapsed = 0;
                        mState = 4;
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            mAlpha[i] = 0;
                        }
                    }
                    else{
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
               case 4:
                    // State 4: eases home from mTargetX with an out-back curve over 0.65 s, then
                    // snaps exactly to mOriginalPos.X and moves to the final state 5.
                    mSpritePos.X = Easing.EaseOutBack(mElapsed, mTargetX, mOriginalPos.X - mTargetX, 0.65f, 1.70158f);
                    mElapsed += deltaTime;
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0f;
                        mSpritePos.X = mOriginalPos.X;
                        mState = 5;
                    }
                    break;
                default:
                    break;
            }
            // The origin's X follows the animation every frame, including the final snap; Y is not
            // touched.
            origin.vLocation.X = mSpritePos.X;
            if (mState == 5)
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
            // Skips drawing when setup has not happened or no sprite batch exists.
            if (mFirstUpdate == false
                || SimpleSprite.PointSpriteBatch == null)
            {
                return;
            }
            
            for (int i = 0; i < mShadows.Count; i++)
            {
                // Shadows draw first so the origin renders on top of them; each uses its own alpha
                // and an untinted colour.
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
                    new Rectangle(mGfxCopy.DrawRect.X, mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1), mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height),1,
                    new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
            }
        }
    }
}
