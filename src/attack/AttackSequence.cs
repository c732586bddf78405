/*
 * Groups attack effects between an origin and a target and runs them as a small state machine:
 * IDLE until Play, ATTACKING while any effect is alive, then ATTACKING_END. Update returns true
 * when the controller should drop the sequence. Draw shows only live effects whose delay has run
 * out.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PrilaTro.attack
{
    public class AttackSequence
    {
        public enum State
        {
            IDLE,
            ATTACKING,
            ATTACKING_END
        };

        public AttackSequence(SmartObject origin, SmartObject target)
        {
            // Half the draw width is the mirror line, and IsOpponnet decides whether to flip; the
            // world attack points are fixed once, here.
            float originXCenter = origin.DrawRect.Width * 0.5f;
            float targetXCenter = target.DrawRect.Width * 0.5f;

            mOrigin = origin;
            mOrigin.GameAttackBody.UpdateTransform(mOrigin.scale, mOrigin.DrawOrigin, mOrigin.vLocation, originXCenter, origin.IsOpponnet);

            mTarget = target;
            mTarget.GameAttackBody.UpdateTransform(mTarget.scale, mTarget.DrawOrigin, mTarget.vLocation, targetXCenter, target.IsOpponnet);

            mAttackList = new List<IAttackEffect>();
            mAttackState = State.IDLE;
        }

        public void Add(IAttackEffect atk)
        {
            mAttackList.Add(atk);
        }

        internal void Play()
        {
            if (mAttackState == State.IDLE)
            {
                mAttackState = State.ATTACKING;
            }
        }

        internal bool Update(float deltaTime)
        {
            // An empty sequence finishes on its first update, whatever its state.
            if (mAttackList.Count == 0)
            {
                return true;
            }

            switch (mAttackState)
            {
                // Not yet played: the sequence stays in the list without progressing.
                case State.IDLE:
                    break;
                case State.ATTACKING:
                    {
                        int count = 0;
                        foreach (IAttackEffect atk in mAttackList)
                        {
                            // An effect's Update returning true marks it dead; dead effects are
                            // not updated again but still count.
                            if (!atk.IsDead)
                            {
                                atk.IsDead = atk.Update(deltaTime, mOrigin, mTarget);
                            }

                            count += atk.IsDead ? 1 : 0;
                        }

                        // Once every effect is dead it moves to ATTACKING_END, and Update returns
                        // true on the next call.
                        if (count >= mAttackList.Count)
                        {
                            mAttackState = State.ATTACKING_END;
                        }
                    }
                    break;
                case State.ATTACKING_END:
                    {
                        return true;
                    }
            }

            return false;
        }

        internal void Draw()
        {
            if (mAttackState == State.ATTACKING)
            {
                foreach (IAttackEffect atk in mAttackList)
                {
                    if (atk.Delay <= 0f && !atk.IsDead)
                    {
                        atk.Draw();
                    }
                }
            }
        }

        private State mAttackState;
        private SmartObject mOrigin;
        private SmartObject mTarget;
        private List<IAttackEffect> mAttackList;
    }
}
