using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace PrilaTro
{
    class AnimatedGameObject : GameObject
    {
        public float AnimationFrameRate;
        float CurrentAnimationFrameTime = 0.00f;
        int MaxFrames;
        public int Frame;
        Rectangle OriginalAnimationRootRectangle;
        public bool PingPong = false;
        /// <summary>
        /// Starts at 1 and switches to -1 while a ping-pong animation runs backwards.
        /// </summary>
        int FrameIncrementor; //Negative when moving backwards
        bool UseCustomRectangleList = false;
        Rectangle[] AnimationRectangleList;

        public bool PlayOnlyOnce = false;

        public bool IsAnimated;

        //Pings between the frames
        public void SetPingPong()
        {
            PingPong = true;
        }

        /// <summary>
        /// Copies the frames into a separate array, so later edits to the caller's array do not
        /// change the animation. The frame count still comes from SetUpAnimation.
        /// </summary>
        public void SetToUseCustomRectangles(Rectangle[] frames)
        {
            UseCustomRectangleList = true;
            AnimationRectangleList = new Rectangle[frames.Length];
            for (int i =0; i < AnimationRectangleList.Length; i++ )
            {
                AnimationRectangleList[i] = frames[i];
            }
        }

        //sets up the animation

        public void SetUpAnimation(Rectangle RootAnimationRectangle, int FramesInAnimation, bool StartOnRandomFrame, float FrameRateMin_deltaTime, float FrameRateMax_DeltaTime, System.Random Rnd)
        {
            

            IsAnimated = true;
            PingPong = false;                                           //default to not ping ponng
            FrameIncrementor = 1;                                       //moves foward through frames
            OriginalAnimationRootRectangle = RootAnimationRectangle;      //instance variable
            MaxFrames = FramesInAnimation;

            if (StartOnRandomFrame)
            {
                // Next's upper bound is exclusive, so the start frame is in 0..MaxFrames-1.
                Frame = Rnd.Next(0, MaxFrames);                         //starting on frame max frame - can;t be max frame minus 1, because you can't start on the last frame cause you will pulled back due to ping poing
            }
            else
            {
                Frame = 0;                                              //Strat on frame 0
            }



            // The random rate is in hundredths. For example, 0.14 and 0.20 become 14 and 20, Next
            // gives 14..19, and the result is 0.14..0.19. Max itself is never chosen, and anything
            // finer than 0.01 is cut off.
            if (FrameRateMin_deltaTime != FrameRateMax_DeltaTime)       //there is no Rand.NextFloat method, so first make it a int, and then add the points on
            {
                int MinInt = (int)(FrameRateMin_deltaTime * 100);       //making a float a intiger 0.14 * 100=
                int MaxInt = (int)(FrameRateMax_DeltaTime * 100);
                AnimationFrameRate = (float)(Rnd.Next(MinInt, MaxInt));               //frame rate is between min and max delta_time
                AnimationFrameRate *= 0.01f;                        //make the frame rate a float again
                
            }
            else
            {
                AnimationFrameRate = FrameRateMin_deltaTime;         //just use the set frame rate
            }
            SetAnimationDrawRectangle();
        }

        //updates the animation frame
        public void UpdateAnimation(float DeltaTime)
        {
            if (IsAnimated) //only run if it is animated
            {
                CurrentAnimationFrameTime += DeltaTime;

                if (CurrentAnimationFrameTime > AnimationFrameRate)     //time to flip to the next frame
                {
                        Frame += FrameIncrementor;


                        //Ping Pong goes backwards and forwards, for sky animations
                        if (PingPong)
                        {
                            // Ping-pong lets Frame reach MaxFrames before turning back. With 4
                            // frames it goes 0,1,2,3,4, then 3, then down. That means MaxFrames+1
                            // rectangles must exist.
                            if (Frame > MaxFrames)
                            {
                                Frame -= 2;
                                FrameIncrementor = -1;                  //controls the fats frame
                            }
                            else if (Frame < 0)
                            {
                                // When playing only once, the animation stays on frame 0 after the
                                // backward sweep instead of bouncing forward again.
                                if (PlayOnlyOnce)
                                {
                                    Frame = 0;                    
                                }
                                else
                                {
                                    Frame = 1;
                                    FrameIncrementor = 1;
                                }
                            }
                        }
                        else
                        {
                            if (Frame >= MaxFrames)
                            {
                                if (PlayOnlyOnce)
                                {
                                    // This holds Frame at MaxFrames-1, the last index of
                                    // 0..MaxFrames-1.
                                    Frame = MaxFrames - 1; //hold the last frame
                                }
                                else
                                {
                                    Frame = 0;
                                }
                            }
                        }

                    SetAnimationDrawRectangle();

                    // Carrying the leftover time keeps the average rate steady. The reset below
                    // stops one long frame from causing several catch-up flips.
                    CurrentAnimationFrameTime -= AnimationFrameRate; //not just setting it to zero incase there is a wierd spike in DeltaTime, so just go down the frames a little quicker

                    //sanity check like normal
                    if (CurrentAnimationFrameTime > AnimationFrameRate)
                    {
                        CurrentAnimationFrameTime = 0.00f;

                    }
                
                }
            }
            


        }

        public void SetAnimationDrawRectangle()
        {
            if (UseCustomRectangleList)
            {
                // Frame indexes the custom list directly, so the list must cover every Frame value
                // the update can produce.
                DrawRect = AnimationRectangleList[Frame];
                SetDrawOriginToCentre();
            }
            else
            {
                // Frames are laid left to right in equal cells. For example, a root at x=100 that
                // is 16 wide gives frame 3 at x=148.
                DrawRect = new Rectangle(OriginalAnimationRootRectangle.Left + (Frame * OriginalAnimationRootRectangle.Width), OriginalAnimationRootRectangle.Top, OriginalAnimationRootRectangle.Width, OriginalAnimationRootRectangle.Height);
            }



        }



        







    }
}
