/*
 * Simulates a dropped item with gravity, horizontal drag, optional side walls and a damped floor
 * bounce. SetUp_DropItem starts it falling, and each UpdateBouncer step moves Position until a
 * floor contact brings it to rest. Y grows downward: gravity adds to Speed.Y, and the floor is hit
 * when Position.Y exceeds FloorHeight, which stays 0 until SetFlootHeight is called.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class VerticalBounceController
    {
        /// <summary>
        /// BASIC GRAVITY MOTION
        /// </summary>
        float Gravity;
        float Acceleration;
        float Bouncyness_ZeroToOne;


        Vector2 Speed;
        public Vector2 Position;
        float HorizontalDrag;
        float HorizontalDragOnImpact;


        public float FloorHeight;
        float Grip;

        public bool Falling;

        float LeftWall;
        float RightWall;
        bool WallsEnabled;

        public VerticalBounceController()
        {
        }


        /// <summary>
        /// The multipliers scale fixed bases of 2000 for gravity and 10 for grip. Example: with
        /// GravityMultiplier 1, downward speed grows by 200 every 0.1 s.
        /// </summary>
        public void SetUp_DropItem(float GravityMultiplier, float AccelerationMultiplier, float _Bouncyness_ZeroToOne,
            Vector2 StartingPosition, Vector2 StartingSpeed, float _HorizontalDrag, float _HorizontalDragOnImpact, float GripToFloorMultiplier_ThisStopsTheBounce)
        {
            Grip = 10 * GripToFloorMultiplier_ThisStopsTheBounce;

            Speed = StartingSpeed;
            Bouncyness_ZeroToOne = _Bouncyness_ZeroToOne;

            Gravity = 2000 * GravityMultiplier;
            Acceleration = 500 * AccelerationMultiplier;

            Position = StartingPosition;
            HorizontalDrag = _HorizontalDrag;
            HorizontalDragOnImpact = _HorizontalDragOnImpact;

  
            Falling = true;
        }

        public void SetFlootHeight(float _floorHeight)
        {
            FloorHeight = _floorHeight;
        }

        public void EnableWalls(float _LeftWall, float _RightWall)
        {
            WallsEnabled = true;

            LeftWall = _LeftWall;
            RightWall = _RightWall;
        }

        public void UpdateBouncer(float DeltaTime)
        {
            // With Falling false the controller is frozen until SetUp_DropItem is called again.
            if (Falling)
            {
                Speed.Y += DeltaTime * Gravity;

                // Drag works against the direction of travel, so both leftward and rightward speed
                // slow to zero.
                if (Speed.X != 0)
                {
                    bool Noodle = true;

                    if (Speed.X < 0)
                    {
                        Noodle = false;
                    }

                    // Example: Speed.X 100 with drag 300 and DeltaTime 0.5 gives -50, which the
                    // clamp below sets to 0 instead of letting it reverse.
                    Speed.X -= (Noodle ? HorizontalDrag : -HorizontalDrag) * DeltaTime;
                    if (Noodle)
                    {
                        if (Speed.X < 0)
                        {
                            Speed.X = 0;
                        }
                    }
                    else //noodle - false
                    {
                        if (Speed.X > 0)
                        {
                            Speed.X = 0;
                        }
                    }

                    // Walls are tested only while there is horizontal speed. A crossing pins
                    // Position.X to the wall and reverses Speed.X with no loss.
                    if (WallsEnabled)
                    {
                        if (Position.X < LeftWall)
                        {
                            Position.X = LeftWall;
                            Speed.X = -Speed.X;
                        }
                        else if (Position.X > RightWall)
                        {
                            Speed.X = -Speed.X;
                            Position.X = RightWall;
                        }
                    }

                }

                Position += Speed * DeltaTime;
                // On floor contact the vertical speed is reversed and scaled by bounciness, and
                // horizontal speed is scaled by HorizontalDragOnImpact. Example: hitting at 400
                // with bounciness 0.5 gives Speed.Y of -200, an upward speed of 200.
                if (Position.Y > FloorHeight)
                {
                    Position.Y = FloorHeight;
                    Speed.Y = -Speed.Y;
                    Speed.Y *= Bouncyness_ZeroToOne;
                    Speed.X *= HorizontalDragOnImpact;
                    if (Grip > Speed.Y)
                    {
                        Speed.Y = 0;
                        Speed.X = 0;
                        Falling = false;

                    }


                }

            }
        }

     
    }
}
