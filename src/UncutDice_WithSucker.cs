/*
 * Animates one uncut dice that drops onto a dice machine, bounces to rest, and is later pulled up
 * into a sucker sprite that then retracts. The dice position is kept as an offset from the machine
 * and multiplied by the machine's scale where used, while the sucker's screen Y comes from a float
 * lerp. DropNewSuckerDice starts a drop and SuckUp starts the pull. UpdateSuckerDice moves both
 * each frame and clears Active once the dice is inside and the lerp is back at 0.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;



namespace PrilaTro
{
    class UncutDice_WithSucker
    {
        UncutDice uncutdice;
        GameObject DiceSucker;

        float YTarget;

        float Speed;

        Vector2 OffsetFromDiceMachineForThisDice;
        LerpHandler_Float floatLerp;

        public bool Suck;
        bool DiceSuckedInsideSucker;

        public bool Active;

        float MaxY;

        public UncutDice_WithSucker()
        {

            Active = false;
            
            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            uncutdice.scale = 2  * Game1.ScreenRationReductionMultiplier.Y;
            uncutdice.Rotation = Game1.Rnd.Next(0, 650);
            // Gives a random starting rotation from 0 to 6.49, since Next excludes 650.
            uncutdice.Rotation *= 0.01f;


            DiceSucker = new GameObject();
            DiceSucker.DrawRect = new Rectangle(142,306,20,23);
            DiceSucker.SetDrawOriginToCentre();

            // Moves the origin to bottom centre, so the Y the sucker is drawn at is its lower
            // edge.
            DiceSucker.DrawOrigin.Y = DiceSucker.DrawRect.Height;


            floatLerp = new LerpHandler_Float();


        }
        /// <summary>
        /// Offset units per second squared, shared by every instance.
        /// </summary>
        static float Acceleration = 190;
        public void DropNewSuckerDice(Vector2 DiceMachineLocation, float DiceMachineScale)
        {
            //Set Draw Values

            DiceSucker.scale = DiceMachineScale;
            DiceSuckedInsideSucker = false;
            float CurrentUncutDiceWidth = uncutdice.DrawRect.Width;
            Suck = false;


            //Spawn Area
            float MinX = -16; 
            float MaxX = 6;

            // The X offset is a whole number from -16 to 5 because Next excludes MaxX; the dice
            // starts 85 units above the machine.
            OffsetFromDiceMachineForThisDice = new Vector2(Game1.Rnd.Next((int)MinX, (int)MaxX), -85);

            // The rest height is -38, -37 or -36 before screen scaling, and MaxY keeps it as the
            // lowest point the dice may reach.
            YTarget = Game1.Rnd.Next( -38, -35);
            YTarget *= Game1.ScreenRatioUpwardsMultiplier.Y;
            MaxY = YTarget;
        }

        public void SuckUp()
        {
            // -100 lies above every rest height, so the update makes the dice rise.
            YTarget = -100;
            Suck = true;
            // The lerp's value is the sucker's screen Y; the random second argument falls between
            // 120 and 179.
            floatLerp.SetLerp(false,Game1.Rnd.Next(120,180), 0,2);
            //Set Lerp to suck mode
        }
       
        
        public void UpdateSuckerDice(float DeltaTime,Vector2 DiceMachinePosition, float DiceMachineScale)
        {
            uncutdice.UpdateUncutDice(DeltaTime);

            floatLerp.UpdateLerpHandler(DeltaTime);

            // Deactivates only after the dice is inside and the lerp has returned to exactly 0.
            if (Suck == true && DiceSuckedInsideSucker == true)
            {
                if (floatLerp.Value == 0)
                {
                    Active = false;
                }
            }


            if (OffsetFromDiceMachineForThisDice.Y != YTarget)
            {
                //GO TO TARGET

                if(OffsetFromDiceMachineForThisDice.Y < YTarget)
                {
                    // While falling, speed grows by 190 per second each frame.
                    Speed += Acceleration * DeltaTime;
                    OffsetFromDiceMachineForThisDice.Y += Speed * DeltaTime;

                    //Once hit yP, bounce or stop, depending on speed
                    if (OffsetFromDiceMachineForThisDice.Y > YTarget)
                    {
                        OffsetFromDiceMachineForThisDice.Y = YTarget;
                        // A landing faster than 20 reverses the speed at half strength and plays a
                        // bounce sound. Example: landing at 60 gives -30, so bounces shrink until
                        // one at 20 or less stops the dice.
                        if (Speed > 20)
                        {

                            Speed = -Speed * .5f;
                            OffsetFromDiceMachineForThisDice.Y += Speed * DeltaTime;

                            Game1.PlaySpecificSoundEffect(SoundEffectType.CoinBounce);
                        }
                        else
                        {
                            Speed = 0;


                        }
                    }

                }
                else if(OffsetFromDiceMachineForThisDice.Y > YTarget)
                {
                    // While rising, speed grows more negative each frame, and the dice stops dead
                    // on reaching the target.
                    Speed -= Acceleration * DeltaTime;
                    OffsetFromDiceMachineForThisDice.Y += Speed* DeltaTime;
                    if (OffsetFromDiceMachineForThisDice.Y < YTarget)
                    {
                        OffsetFromDiceMachineForThisDice.Y = YTarget;

                        Speed = 0;
                    }
                }
              
            }


            if (Suck == true)
            {
                // Compares the dice's lower edge on screen (its top plus height times scale) with
                // the sucker's lower edge from the lerp. Once the dice is above it, the dice is
                // marked inside and the lerp is sent back toward 0.
                if ((((DiceMachinePosition + (OffsetFromDiceMachineForThisDice * DiceMachineScale)).Y + ((uncutdice.DrawRect.Height) * uncutdice.scale)) < floatLerp.Value) == true && DiceSuckedInsideSucker == false)
                {
                    DiceSuckedInsideSucker = true;
                    floatLerp.SetLerp(false, 0, 0, 2);
                }
            }



            //Bounce
            if(OffsetFromDiceMachineForThisDice.Y > MaxY)
            {
                // The dice can never drop below its rest height, whatever its speed.
                OffsetFromDiceMachineForThisDice.Y = MaxY;
            }
        }

        public void DrawSuckerDice(SpriteBatch pointspritebatch, Vector2 DiceMachinePosition,Texture2D SpriteSheet, float DiceMachineScale, Texture2D DungeonTiles)
        {
            if (Active == true)
            {
                Vector2 DiceLocationToDraw = DiceMachinePosition + (OffsetFromDiceMachineForThisDice * DiceMachineScale);

                // The sucker is still drawn after the dice is hidden, following the dice's X and
                // the lerp's Y.
                if(DiceSuckedInsideSucker == false)
                {
                    uncutdice.DrawUncutDice(pointspritebatch, DiceLocationToDraw, SpriteSheet, false); 
                }


                //Constrain to the sucker oyt here with a lerpsupport value
                DiceSucker.Draw(pointspritebatch, DungeonTiles, new Vector2(DiceLocationToDraw.X, floatLerp.Value), DiceSucker.scale, 0, true);
            }
        }
    }
}
