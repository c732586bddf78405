/*
 * Holds two points of an attack in a sprite's model space, the launch point and the target start
 * point, and converts them to world coordinates. UpdateTransform must run before the world
 * properties are read; until then they are zero.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro.attack
{
    [Serializable]
    public class AttackBody
    {
        public AttackBody()
        {
            ModelAttackOrigin = new Vector2(0);
            ModelTargetStartPoint = new Vector2(0);

            mWorldAttackOrigin = new Vector2(0);
            mWorldTargetStartPoint = new Vector2(0);
        }

        public Vector2 ModelAttackOrigin { get; set; }
        public Vector2 ModelTargetStartPoint { get; set; }

        public Vector2 WorldAttackOrigin
        {
            get { return mWorldAttackOrigin; }
        }

        public Vector2 WorldTargetStartPoint
        {
            get { return mWorldTargetStartPoint; }
        }

        public void UpdateTransform(float localScale, Vector2 origin, Vector2 worldPosition, float midptX, bool flip)
        {
            // Shifts by the origin, with Y scaled by Game1.ScreenRatioUpwardsMultiplier.Y, then
            // scales, then moves to worldPosition.
            Matrix transform = Matrix.CreateTranslation(-origin.X, -origin.Y * Game1.ScreenRatioUpwardsMultiplier.Y, 0) *
                        Matrix.CreateScale(localScale) *
                        Matrix.CreateTranslation(worldPosition.X, worldPosition.Y, 0);


            Vector2 modelShotPoint = ModelAttackOrigin;
            Vector2 modelTargetPoint = ModelTargetStartPoint;

            if (flip)
            {
                // Mirrors X around midptX, so x becomes 2*midptX - x; with midptX 50, a point at
                // 20 moves to 80.
                modelShotPoint.X += 2.0f * (midptX - modelShotPoint.X);
                modelTargetPoint.X += 2.0f * (midptX - modelTargetPoint.X);
            }

            mWorldAttackOrigin = Vector2.Transform(modelShotPoint, transform);
            mWorldTargetStartPoint = Vector2.Transform(modelTargetPoint, transform);
        }

        private Vector2 mWorldAttackOrigin;
        private Vector2 mWorldTargetStartPoint;
    }
}
