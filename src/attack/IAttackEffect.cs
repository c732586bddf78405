/*
 * Base for one visual attack effect. Update returns true when the effect is finished, and
 * AttackSequence stores that in IsDead; mDelay, which subclasses may set, holds drawing back until
 * it is zero or below.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro.attack
{
    public abstract class IAttackEffect
    {
        internal IAttackEffect()
        {
            mDelay = 0.0f;
            IsDead = false;
        }

        internal bool IsDead { get; set; }
        internal float Delay { get { return mDelay; } }

        internal void SetObject(SimpleSprite obj)
        {
            mSpriteObj = obj;
        }

        internal abstract bool Update(float deltaTime, SmartObject origin, SmartObject target);
        internal abstract void Draw();

        protected SimpleSprite mSpriteObj;
        protected float mDelay;
    }
}
