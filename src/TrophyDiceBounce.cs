using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    class TrophyDiceBounce
    {
        private const int BOUNCES_MAX = 10;
        private const float EPSILON = 1.0f;
        private const float INTERNAL_HEIGHT = 1000.0f;
        /// <summary>
        /// Negative values are above the rest position, since screen Y increases downward.
        /// </summary>
        public float posY;	            // current vertical offset
        int bounceCount;        // number of bounces 
        float bounceDuration;	// total time of all bounces
        float bounceElasticity;	// elasticity = current bounceHeight/ previous bounceHeight
        float bounceMultiplier; // the multiplier to external height
        float bounceAcceleration;	// bounceAcceleration = bounceHeight*2 / (current bounce duration/2)^2
        float bounceDurationProgress;	// the time elapsed so far
        bool startFromTop;       //start from the position above the initialize position
        float[] allBounceDuration;	// each bounce duration
        float[] allBounceHeight;	// each bounce height
        float[] allBouceVelocity;	// inicialize bounce velocity = bounceDuration/2 * bounceAcceleration	
        // The Constructor of TrophyDiceBounce.
        public TrophyDiceBounce()
        {
            this.bounceDuration = 0;
            this.bounceDurationProgress = 0;
            this.bounceCount = 0;
            this.bounceElasticity = -1;
            this.bounceAcceleration = 0;
            this.startFromTop = false;
            this.allBounceDuration = new float[BOUNCES_MAX];
            this.allBounceHeight = new float[BOUNCES_MAX];
            this.allBouceVelocity = new float[BOUNCES_MAX];
        }
        // Setup the instance of TrophyDiceBounce
        public void SetupTrophyDiceBounce(float startPos, float _duration, int _bounceCount, float _elasticity, float _multiplier, bool _startFromTop)
        {
            this.bounceMultiplier = _multiplier;
            this.posY = startPos;

            //Setup the elasticity or the bounce count
            if (_bounceCount > 0 && _elasticity < 0)	// if elasticity is not set
            {
                // Picks elasticity so the height falls from 1000 to 1 over the bounces: 2 bounces
                // give sqrt(0.001), about 0.0316.
                _elasticity = (float)System.Math.Pow(EPSILON / INTERNAL_HEIGHT, 1.0f / _bounceCount);
            }
            else if (_elasticity > 0 && _bounceCount <= 0)	// if bounceCount is not set
            {
                // Truncated, so the final bounce may still be slightly above 1 in internal units.
                _bounceCount = (int)(System.Math.Log(1 / INTERNAL_HEIGHT) / System.Math.Log(_elasticity)); 		// get a proper value to bounceCount
            }

            this.bounceDurationProgress = 0;
            this.bounceCount = _bounceCount;
            this.bounceElasticity = _elasticity;
            this.startFromTop = _startFromTop;
            // the basic acceleration
            float acceleration = 1;
            float totalDuration = 0;
            float height = INTERNAL_HEIGHT;
            // Arrays hold 10 entries, so bounceCount must not exceed BOUNCES_MAX.
            for (int i = 0; i < this.bounceCount; i++)
            {
                // Full up-and-down time for this height at unit acceleration; from the top, the
                // first pass is only the fall.
                float duration = (float)System.Math.Sqrt(2 * height / acceleration) * 2;
                if (this.startFromTop && i == 0)
                {
                    duration = duration / 2; // For the first time is the first bounce downward
                }
                this.allBounceDuration[i] = duration;
                this.allBounceHeight[i] = height;
                totalDuration += duration;
                height = height * bounceElasticity;
            }
            this.bounceDuration = 0;
            for (int i = 0; i < this.bounceCount; i++)
            {
                // Scales the durations so their total is exactly the requested duration.
                float duration = this.allBounceDuration[i] * _duration / totalDuration; 
                this.allBounceDuration[i] = duration;
                this.bounceDuration += duration;		// accumulate the total duration
            }
            // Calculate acceleration
            float ta = this.startFromTop ? this.allBounceDuration[0] : this.allBounceDuration[0] / 2;
            // Acceleration that covers the full internal height in the first fall time.
            this.bounceAcceleration = 2 * INTERNAL_HEIGHT / (ta * ta);
            for (int i = 0; i < this.bounceCount; i++)
            {
                if (i == 0 && _startFromTop) // the first bounce starts falling from rest
                {
                    this.allBouceVelocity[i] = 0;
                }
                else
                {
                    this.allBouceVelocity[i] = (this.allBounceDuration[i] / 2) * this.bounceAcceleration;
                }
            }
            // Stored negative so the height formulas read as launch speed minus gravity.
            this.bounceAcceleration = -this.bounceAcceleration;
        }

    
        public void UpdateTrophyDiceBounce(float DeltaTime)
        {

            this.bounceDurationProgress += DeltaTime;
            this.posY = -(GetPos(this.bounceDurationProgress) * this.bounceMultiplier);
            // Snaps residual motion under one unit to zero so it does not jitter at rest.
            if (System.Math.Abs(this.posY) <= EPSILON)
            {
                posY = 0;
            }
        }

        // Get the normalised height at the given time.
        private float GetPos(float _durationProgress)
        {
            // Clamps time so once finished it stays at the end of the last bounce.
            if (_durationProgress < 0)
            {
                _durationProgress = 0;
            }
            else if (_durationProgress > this.bounceDuration)
            {
                _durationProgress = this.bounceDuration;
            }
            int i = 0;
            float totalDuration = 0;
            // Finds the current bounce and the time since it started.
            for (; i < this.bounceCount && _durationProgress > totalDuration + this.allBounceDuration[i]; totalDuration += this.allBounceDuration[i], i++)
            ;
            _durationProgress -= totalDuration;
            float height = 0;
            if (i == 0 && startFromTop)	// when start from the top
            {
                height = INTERNAL_HEIGHT + this.bounceAcceleration * (_durationProgress * _durationProgress) / 2;
            }
            else
            {
                height = _durationProgress * (this.allBouceVelocity[i] + this.bounceAcceleration * _durationProgress / 2);
            }

            // Normalised to 0..1; the caller multiplies by bounceMultiplier, 800 here.
            return height / INTERNAL_HEIGHT;
        }
    }

}
