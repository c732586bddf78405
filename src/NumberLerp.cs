/*
 * Animates a HUD number from its current shown value to a target over a fixed transition time.
 * SetBasicNumberAndTarget must be called first: it sets all values equal and stores the time.
 * SetNewValue and AddOrRemoveValue move the target and recompute a constant speed from the value
 * shown now. Each UpdateNumberLerp call steps toward the target, snaps on overshoot and reports
 * whether the whole-number part changed.
 */
using System;

namespace PrilaTro
{
    [Serializable]
    class NumberLerp
    {
        // Used to see numbers counting up and down in HUD
        public int CurrentTargetValue_DoNotDraw; // the number this will end up lerping two, or current number
        /// <summary>
        /// Signed units per DeltaTime unit, set so the current gap closes in TimeForTransition.
        /// </summary>
        float CountDownSpeedForValue;
        public float CurrentTransitioningValue;
        float ValueAtLastSet;
        float TimeForTransition;

        public NumberLerp()
        {

        }

        public void SetBasicNumberAndTarget(int BaseValue, float TransitionTime)
        {
            this.CurrentTargetValue_DoNotDraw = BaseValue;
            ValueAtLastSet = BaseValue;
            CurrentTransitioningValue = BaseValue;
            this.TimeForTransition = TransitionTime;
            
        }




        public void AddOrRemoveValue(int NumberToAddOrRemove_NegativeToRemove)
        {
            this.CurrentTargetValue_DoNotDraw += NumberToAddOrRemove_NegativeToRemove;
            this.SetLerpSpeed();
        }

        public void SetNewValue(int NewTargetValue)
        {
            this.CurrentTargetValue_DoNotDraw = NewTargetValue;
            this.SetLerpSpeed();

        }


        private void SetLerpSpeed()
        {
            // The speed is based on the shown value, so a change made mid-animation restarts the
            // full transition time from wherever the number is. For example, shown 10, target 50
            // and time 2 give a speed of +20.
            float ValueDif = this.CurrentTransitioningValue - this.CurrentTargetValue_DoNotDraw;
            this.ValueAtLastSet = this.CurrentTransitioningValue;
            this.CountDownSpeedForValue = -(ValueDif / this.TimeForTransition);
        }

        public bool UpdateNumberLerp(float DeltaTime)
        {
            bool ThereWasAChange = false;
            if (this.CurrentTransitioningValue != this.CurrentTargetValue_DoNotDraw)
            {
                // True when the value is at or above the target, so it is moving down. The clamp
                // below uses it to stop overshoot in either direction.
                bool boolcountup = true;
                int intcastlerpvalue = (int)this.CurrentTransitioningValue;
                if (this.CurrentTransitioningValue < this.CurrentTargetValue_DoNotDraw)
                {
                    boolcountup = false;
                }

                // Steps by speed × DeltaTime. With speed 20 and delta 0.1, 10.0 becomes 12.0.
                this.CurrentTransitioningValue += this.CountDownSpeedForValue * (DeltaTime);

                if (boolcountup && this.CurrentTransitioningValue < this.CurrentTargetValue_DoNotDraw)
                {
                    this.CurrentTransitioningValue = this.CurrentTargetValue_DoNotDraw;
                }
                else if (!boolcountup && this.CurrentTransitioningValue > this.CurrentTargetValue_DoNotDraw)
                {
                    this.CurrentTransitioningValue = this.CurrentTargetValue_DoNotDraw;
                }

                // Only a change in the whole-number part counts. 10.4 to 10.9 reports false, and
                // 10.9 to 11.2 reports true, so the HUD needs redrawing only when the visible
                // integer changes.
                if (intcastlerpvalue != (int)this.CurrentTransitioningValue)
                {
                    ThereWasAChange = true;
                    
                }
            }

            return ThereWasAChange;
        }


        public bool LerpComplete()
        {

            bool ReturnBool = false;

            // Exact float equality works because the update snaps to the target instead of
            // approaching it.
            if (this.CurrentTargetValue_DoNotDraw == this.CurrentTransitioningValue)
            {
                ReturnBool = true;
            }

            return ReturnBool;
        }
    }
}
