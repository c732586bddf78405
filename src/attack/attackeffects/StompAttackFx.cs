/*
 * Plays a jump-and-stomp. After an optional delay the origin's Y is set to 0 and it is launched
 * with the given vertical velocity. It hangs briefly at the top, then drops under tripled gravity.
 * On touching back down it shakes the camera, plays a landing sound and damages the target. Update
 * writes the new Y into origin.vLocation each frame and returns true on the landing frame.
 * mFirstUpdate starts true and setup clears it; Draw skips while it is still true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro.attack.attackeffects
{
    /// <summary>
    /// Damage objects at desired poisition for the attack
    /// </summary>
    class StompAttackFx : IAttackEffect
    {
        Vector2 mSpritePos;
        Vector2 mOriginalPos;
        bool mFirstUpdate;
        Color mModifiedColor;
        int mAttackValue;
        int mPoisonValue;
        Vector2 mScale;
        SmartObject mGfxCopy;
        float mVelocityY;
        bool mFastJump;

        /// <summary>
        /// Time spent hovering once upward speed has run out; the fall starts once this passes 0.25
        /// s.
        /// </summary>
        float holdinairtimer;
        bool isFalling;

        /// <summary>
        /// Per-second increase of mVelocityY; starts at 100 and is tripled once, when the fall
        /// begins.
        /// </summary>
        float GRAVITY;
        internal StompAttackFx(int attackvalue, int currentPoisonValue, float jumpVelocity, float delay, bool FastJump = false)
        {
            

            mOriginalPos = mSpritePos = new Vector2(0);
            GRAVITY = 100;
            // A negative value moves the sprite up first. Zero or positive skips the rise, and the
            // hover begins at once.
            mVelocityY = jumpVelocity;

            //first update
            mFirstUpdate = true;

                mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mDelay = delay;
            mFastJump = FastJump;
            mScale = new Vector2(1, 1);
            holdinairtimer = 0f;
            isFalling = false;
        }

        /// <summary>
        /// Update the animation, return true when the animation is finished
        /// 
        /// Each attack animation up to the implementor to write
        /// </summary>
        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            // Counts down the start delay; the frame that reaches zero continues into the jump.
            if (mDelay > 0)
            {
                mDelay -= deltaTime;
                if (mDelay > 0)
                {
                    return false;
                }
            }
            if (mFirstUpdate)
            {
                // The start sound depends on FastJump; the flag is not used anywhere else in this
                // class.
                if (!mFastJump)
                    Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_Meteor_Boulder);
                else
                    Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_MeteorSHower);
                //set up the positions first, and configure it . so what? 
                origin.vLocation.Y = 0;
                // Y is forced to 0 first, so the landing line mOriginalPos.Y is always 0.
                mSpritePos = mOriginalPos = origin.vLocation;
                mFirstUpdate = false;
                mModifiedColor = origin.GetModfiedColour();
                mGfxCopy = origin;
                if (origin.IsOpponnet)
                {
                    mScale.X = -1;
                }
                // Starting one unit above the landing line means the strict greater-than landing
                // test needs real downward travel.
                mSpritePos.Y--;
            }

            //quit - start jumping
            mVelocityY += deltaTime * GRAVITY;

            if (!isFalling)
            {
                // Once the rise has spent its speed, velocity is held at 0 while holdinairtimer
                // runs. For example, a launch of -10 at 60 fps gains about 1.67 per frame, reaches
                // zero after six frames, then hovers for about 15 frames.
                if (mVelocityY >= 0)
                {
                    //start falling delay timer.
                    mVelocityY = 0f;
                    holdinairtimer += deltaTime;
                    if (holdinairtimer > 0.25f)
                    {
                        isFalling = true;
                        GRAVITY *= 3f;  //increase weight
                    }
                }
            }

            // Velocity is added to Y once per frame, not scaled by deltaTime. After the hover,
            // gravity of 300 per second adds 5 per frame at 60 fps.
            mSpritePos.Y += mVelocityY;
            // Passing the landing line clamps Y back onto it, applies the hit and ends the effect
            // on this same frame.
            if (mSpritePos.Y > mOriginalPos.Y)
            {
                mSpritePos.Y = mOriginalPos.Y;
                origin.vLocation.Y = mSpritePos.Y;
                CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 1, 1, true, false, 1.2f);
                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_LandBoulder);

                target.TakeDamage(mAttackValue, DicePointsType.Attack);
                if (mPoisonValue > 0)
                {
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    // Zeroing poison after applying it keeps it from being added twice.
                    mPoisonValue = 0;
                }
                return true;
            }
            
            // While airborne the origin's Y follows the sprite; X is never changed.
            origin.vLocation.Y = mSpritePos.Y;
            return false;
        }

        /// <summary>
        /// Default attack draw
        /// </summary>
        internal override void Draw()
        {
            if (mFirstUpdate == true
                || SimpleSprite.PointSpriteBatch == null)
            {
                return;
            }
            // The origin draws at full opacity with the tint captured at setup, mirrored for
            // opponents by mScale.
            mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, mGfxCopy.DrawRect, 1, mModifiedColor);
            if (mGfxCopy.GameBattleData.SecondaryColour.X != -1f)
            {
                // The overlay cell depends on type. For a Hero it is one frame-height plus one
                // above the current frame; for anything else it is one frame-width plus one to the
                // right.
                if (mGfxCopy is Hero)
                    mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true,
                        new Rectangle(mGfxCopy.DrawRect.X, mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1), mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1,
                    new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
                else
                    mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true,
                        new Rectangle(mGfxCopy.DrawRect.X + mGfxCopy.DrawRect.Width + 1, mGfxCopy.DrawRect.Y, mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1,
                        new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
            }
        }
    }
}
