using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    [System.SerializableAttribute]
    public class GameObject
    {
        // Declare item vector location
        public Vector2 vLocation;

        // Item active or not
        public bool bActive;
        public float fRed;
        public float fGreen;
        public float fBlue;
        public float fTargetRed;
        public float fTargetGreen;
        public float fTargetBlue;
        public float fAlpha;
        public float fColourTransitionTime;
        public float fTargetAlpha;
        public float fAlphaTransitionTime;

        public bool DrawtoRectangle;
        public Rectangle DrawRect;
        public float scale;
        public Vector2 DrawOrigin;
        public float Rotation;

        public GameObject()
        {
            // The blend times of 1 set here are only divisors. Current and target start equal, so
            // no blend runs until a setter changes a target.
            DrawtoRectangle = true;
            SetAlpha(false, 1, 1, 1);
            SetColours(false, 1, 1, 1, 1, 1, 1, 1);
            scale = 1;
        }

        /// <summary>
        /// Shows or hides: with a blend time the alpha fades there from where it is, without one it
        /// is set at once.
        /// </summary>
        public void SetAlpha(bool Visible, float blendTime = 0f)
        {
            float Target = Visible ? 1f : 0f;
            SetAlpha(blendTime > 0f, blendTime, Target, Target);
        }

        public virtual void SetAlpha(bool AlphaTargetOnly, float blendTime, float CurrentAlpha, float AlphaTarget)
        {
            fTargetAlpha = AlphaTarget;//Target state
            fAlphaTransitionTime = blendTime;//Time of event
            // When only the target is set, the blend starts from the current alpha, so the fade
            // carries on without a jump.
            if (AlphaTargetOnly==false)
            {
                fAlpha = CurrentAlpha;//Current state at run time
            }
        }
      
        /// <summary>
        /// All four channels must match exactly. This only happens after UpdateColours snaps them,
        /// or after a setter sets current and target together.
        /// </summary>
        public bool IsColourTargetReached()
        {
            bool IsTargetReached = true;
             if (fRed != fTargetRed || fGreen != fTargetGreen || fBlue != fTargetBlue || fAlpha != fTargetAlpha)
                {
                    IsTargetReached = false;
                }

            return IsTargetReached;

        }
        public void SetColoursToXNAColours(bool TargetColoursOnly, Color cl)
        {
            // The byte colour is turned into the same 0 to 1 range used by every other colour
            // field. Alpha in cl is not used here.
            fTargetRed = cl.R / 255f;
            fTargetGreen = cl.G / 255f;
            fTargetBlue = cl.B / 255f;

            if (TargetColoursOnly==false)
            {

           
            fBlue = fTargetBlue;
            fGreen = fTargetGreen;
            fRed = fTargetRed;
            }
        }
        public void SetDefaults()
        {
            // A zero blend time is only harmless because current and target alpha are set equal. A
            // later target-only SetAlpha must give a new time above zero.
            SetAlpha(false, 0, 1, 1);
            SetAllColours(1, 1, 1);
        }
        public Color GetColour()
        {
      

            // Channels are stored from 0 to 1 and cast down to whole numbers, so 0.999 becomes
            // 254, not 255.
            return new Color((int)(fRed*255f), (int)(fGreen*255f), (int)(fBlue*255f));
        }

        public Color GetModfiedColour()
        {
            // Dungeon.OverrideColour multiplies each channel, so its X, Y and Z work as
            // per-channel factors. The int Color constructor clamps each result to the range 0 to
            // 255.
            return new Color((int)(fRed * Dungeon.OverrideColour.X * 255f), (int)(fGreen * Dungeon.OverrideColour.Y * 255f), (int)(fBlue * Dungeon.OverrideColour.Z * 255f));
        }

        /// <summary>
        /// The first three colour values are ignored when TargetColoursOnly is true. The blend time
        /// is used for whichever targets are set.
        /// </summary>
        public virtual void SetColours(bool TargetColoursOnly, float blendTime, float Red, float Green, float Blue, float TargetRed, float TargetGreen, float TargetBlue)
        {
            fColourTransitionTime = blendTime;//in seconds
            fTargetRed = TargetRed;
            fTargetGreen = TargetGreen;
            fTargetBlue = TargetBlue;


            if (TargetColoursOnly == false)
            {
                fRed = Red;
                fGreen = Green;
                fBlue = Blue;
            }
        }

        public void SetAllColours(float Red, float Green, float Blue)
        {
            //The order here should not matter - start at a colour and move to new target
            fTargetRed = Red;
            fTargetGreen = Green;
            fTargetBlue = Blue;
            fRed = fTargetRed;
            fGreen = fTargetGreen;
            fBlue = fTargetBlue;

        }

        
        public virtual void UpdateColours(float DeltaTime)
        {


            // A zero or negative DeltaTime leaves every value untouched, so a paused frame cannot
            // run the timers backwards.
            if (DeltaTime > 0)
            {
                if (fRed != fTargetRed || fGreen != fTargetGreen || fBlue != fTargetBlue)
                {
                    
                    //Lerp colour from red green and blue to target
                    fRed = fRed + ((fTargetRed - fRed) / fColourTransitionTime) * DeltaTime;    
                    fGreen = fGreen + ((fTargetGreen - fGreen) / fColourTransitionTime) * DeltaTime;
                    fBlue = fBlue + ((fTargetBlue - fBlue) / fColourTransitionTime) * DeltaTime;
                    // The time left is counted down here rather than stored as a start time, so
                    // the divisor above always holds the time still remaining for the blend.
                    fColourTransitionTime = fColourTransitionTime - DeltaTime;
                    // Once the time left drops below zero the colour is snapped to the target.
                    // Without this snap, float error would leave the channels never exactly equal
                    // to the target, and the equality checks in IsColourTargetReached and
                    // ColourCycle would never pass.
                    if (fColourTransitionTime < 0)
                    {
                        fColourTransitionTime = 0;
                        fRed = fTargetRed;
                        fGreen = fTargetGreen;
                        fBlue = fTargetBlue;
                    }

                }
                //Lerp the alpha value
                if (fAlpha != fTargetAlpha)
                {
                    // The same linear step as the colour blend, with its own timer, so alpha and
                    // colour can blend over different times. A zero fAlphaTransitionTime while
                    // alpha differs from its target divides by zero.
                    fAlpha = fAlpha + ((fTargetAlpha - fAlpha) / fAlphaTransitionTime) * DeltaTime;
                    fAlphaTransitionTime = fAlphaTransitionTime - DeltaTime;
                    if (fAlphaTransitionTime < 0)
                    {
                        fAlphaTransitionTime =0 ;
                        // The exact snap matters because the check above and IsColourTargetReached
                        // both use exact float equality.
                        fAlpha = fTargetAlpha;
                    }
                }
            }
        }

        public void DrawCustomColourNonUniformRectangle(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha,float DrawRotation,Rectangle rectan,Vector2 ThisDrawOrigin)
        {   
            // Multiplying Color by Alpha scales all four channels, which gives premultiplied
            // transparency for SpriteBatch's default blend state.
            spritebatch.Draw(SpriteToDraw, Location, rectan, Clr*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);

        }

        public void DrawCustomColourNonUniform(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation = 0f, bool DrawToRect = true)
        {
            DrawCustomColourNonUniform(spritebatch, SpriteToDraw, Location, Scale, Clr,  Alpha, DrawRotation, DrawToRect,  DrawRect);
        }
        public void DrawCustomColourNonUniform(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, bool DrawToRect, Rectangle DrawToThisRect)
        {
            //Checking draw rect is null is not necessary - creates a source rectangle from texture and scales it.
            //Transform coordinates and scale according to viewport and game world size
            Location = Game1.Reposition(Location);
            // This half-unit shift upward is only in this overload, after Reposition, so it is
            // applied in screen units.
            Location.Y -= 0.5f;
            // The scale vector goes through Reposition, the same mapping as the location, while
            // the float overloads use Rescale.
            Scale = Game1.Reposition(Scale);
            

            ///Rescales an image with a rectangle based on the width and height of the render target/viewport in game1
            ///The screen size is not the render target size or the viewport size - we are drawing the render target to the backbuffer in the supplied viewport.
            ///This viewport coincides with that of the window size where the actual game content is drawn. This is supplied through setviewport.
            if (DrawToRect==false)
            {
                spritebatch.Draw(SpriteToDraw, Location, null, Clr*Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
            }
            else
            {
                
                spritebatch.Draw(SpriteToDraw, Location, DrawToThisRect, Clr * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
                //(Texture2D ,           Destination,   source,       colour)
            }

        }

        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
        {
            
            Draw(spritebatch, SpriteToDraw, vLocation, scale,Rotation, DrawtoRectangle);
        }
        public void SetDrawOriginToCentre()
        {
            // This uses DrawRect, so it must be called after DrawRect is set, and only for draws
            // that use that rectangle. The origin is in source-texture pixels.
            DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);

        }

        /// <summary>
        /// Draws at Location with the object's own scale, rotation and rectangle choice.
        /// </summary>
        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location)
        {
            Draw(spritebatch, SpriteToDraw, Location, scale);
        }

        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale)
        {
            Draw(spritebatch, SpriteToDraw, Location, Scale, Rotation, DrawtoRectangle);
        }

        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle)
        {
            Color colour;
            colour = GetColour();

            Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, colour);
       }

        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation,bool DrawInToRectangle,Rectangle DrawThisRectangle,float Alpha,Color MyColour)
        {
            Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, DrawOrigin);
            
        }
        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
        {
             //Checking draw rect is null is not necessary - creates a source rectangle from texture and scales it.
                //Transform coordinates and scale according to viewport and game world size
                if (Alpha > 0)//No need to rerender objects that have faded away
                {
                    Location = Game1.Reposition(Location);
                    Scale = Game1.Rescale(Scale);//Rescale for viewports widthht and scale of game world


                    /// Rescales an image with a rectangle based on the width and height of the render target/viewport in game1
                    ///The screen size is not the render target size or the viewport size - we are drawing the render target to the backbuffer in the supplied viewport.
                    ///This viewport coincides with that of the window size where the actual game content is drawn. This is supplied through setviewport.
                    if (DrawInToRectangle==false)
                    {
                        spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                    }
                    else
                    {
                         spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                        //(Texture2D ,           Destination,   source,       colour)
                    }
                }
            

        }

        /// <summary>
        /// This overload has no alpha check and always uses the source rectangle, even if it is
        /// empty.
        /// </summary>
        public void DrawFlipHorizontally(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
        {
            //Checking draw rect is null is not necessary - creates a source rectangle from texture and scales it.
            //Transform coordinates and scale according to viewport and game world size
            Location = Game1.Reposition(Location);
            Scale = Game1.Rescale(Scale);//Rescale for viewports widthht and scale of game world
            ///Rescales an image with a rectangle based on the width and height of the render target/viewport in game1
            ///The screen size is not the render target size or the viewport size - we are drawing the render target to the backbuffer in the supplied viewport.
            ///This viewport coincides with that of the window size where the actual game content is drawn. This is supplied through setviewport.
            spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.FlipHorizontally, 0);
            //(Texture2D ,           Destination,   source,       colour)


        }

        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
        {
            Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, DrawOrigin);

        }
        /// <summary>
        /// Location and scale pass through as given, with no viewport mapping, so the caller must
        /// supply screen-space values.
        /// </summary>
        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
        {
		//Checking draw rect is null is not necessary - creates a source rectangle from texture and scales it.
            ///Rescales an image with a rectangle based on the width and height of the render target/viewport in game1
            ///The screen size is not the render target size or the viewport size - we are drawing the render target to the backbuffer in the supplied viewport.
            ///This viewport coincides with that of the window size where the actual game content is drawn. This is supplied through setviewport.
            spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
            //(Texture2D ,           Destination,   source,       colour)

        }
        /// <summary>
        /// The vector-scale Draw with its settings spelled out: a horizontal flip, the layer depth,
        /// ScreenSpace (Location and Scale are screen values, not reference ones), DrawWhenFaded
        /// (draws at zero alpha too), an extra OffsetX/OffsetY on Location, and SnapToPixels (the
        /// screen location is rounded to whole pixels).
        /// </summary>
        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin, bool FlipHorizontally, float LayerDepth, bool ScreenSpace, bool DrawWhenFaded, float OffsetX, float OffsetY, bool SnapToPixels)
        {
            if (Alpha > 0 || DrawWhenFaded)
            {
                Location += new Vector2(OffsetX, OffsetY);
                if (!ScreenSpace)
                {
                    Location = Game1.Reposition(Location);
                    Scale = Game1.Reposition(Scale);
                }
                if (SnapToPixels)
                {
                    Location = new Vector2((float)Math.Round(Location.X), (float)Math.Round(Location.Y));
                }
                Rectangle? Source = null;
                if (DrawInToRectangle)
                {
                    Source = DrawThisRectangle;
                }
                spritebatch.Draw(SpriteToDraw, Location, Source, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, FlipHorizontally ? SpriteEffects.FlipHorizontally : SpriteEffects.None, LayerDepth);
            }
        }

        public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
        {
            //Checking draw rect is null is not necessary - creates a source rectangle from texture and scales it.
                //Transform coordinates and scale according to viewport and game world size
                if (Alpha > 0)//No need to rerender objects that have faded away
                {
                    Location = Game1.Reposition(Location);
                    // Here the vector scale is mapped with Reposition, as in
                    // DrawCustomColourNonUniform, while the float overloads use Rescale.
                    Scale = Game1.Reposition(Scale);//Rescale for viewports widthht and scale of game world


                    /// Rescales an image with a rectangle based on the width and height of the render target/viewport in game1
                    ///The screen size is not the render target size or the viewport size - we are drawing the render target to the backbuffer in the supplied viewport.
                    ///This viewport coincides with that of the window size where the actual game content is drawn. This is supplied through setviewport.
                    if (DrawInToRectangle==false)
                    {
                        spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
                        //(Texture2D ,           Destination,   source,       colour)
                    }
                }
            

        }

        //Sprites which are drawn to a world space scale - so their scale is offset by the game worlds zoom depth offset and recentered around 0,0
        public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
        {
            WorldOffsetDraw(spritebatch, SpriteToDraw, vLocation, scale, Rotation, DrawtoRectangle);
        }

        /// <summary>
        /// The float scale goes through the final overload with ScaleVector false, so a zero vector
        /// fills the unused scale argument.
        /// </summary>
        public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle)
        {
            Color MyColour = GetColour();
            WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, MyColour);

        }
        public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle)
        {
            Color MyColour = GetColour();
            // With ScaleVector true, the float scale of 0 is still worked out but never drawn.
            WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, MyColour, 0, true);

        }
        // This function take the game objects red green and blue colour fields and a target red green and blue field 
        // to cycle back and forth on a loop at a set time.
        public void ColourCycle(float TimeLength, float R, float G, float B, float TR, float TG, float TB)
        {
            //When the current game object changes colour - reposition the colour target to the new colour
            if (fRed == fTargetRed && fGreen == fTargetGreen && fBlue == fTargetBlue)//This results in this method only being run when the target is reached
            {
                //When the target is reached - if the target is currently at the current colour
                //Assign the target the new target colour - reassign it if it is already at its target.
                if (fRed == R && fGreen == G && fBlue == B)// object colour is at target before new colour is applied
                {
                    //Set new target
                    SetColours(true, TimeLength, 0, 0, 0, TR, TG, TB);

                }
                else//else set the starting colour as the new target - target will be reassigned in next loop
                {
                    // Only targets change here. The current colour is kept, so the cycle carries
                    // on from wherever the object is.
                    SetColours(true, TimeLength, 0, 0, 0, R, G, B);
                }

            }
        }

        // This function take the game objects alpha field
        // to cycle back and forth on a loop with a max and min alpha value
        public void AlphaCycle(float TimeLength, float Max, float Min)
        {
            // Max is checked first, so when Max is at or below Min the target is always Min.
            // Because the blend snaps to its target exactly, alpha lands on Max or Min and the
            // next call turns it round.
            if (fAlpha >= Max)
            {
                SetAlpha(true, TimeLength, fAlpha, Min);
            }
            else if (fAlpha <= Min)
            {
                SetAlpha(true, TimeLength, fAlpha, Max);
            }
        }

        /// <summary>
        /// With no custom vector the float scale is drawn; Vector2.Zero only fills the unused
        /// argument.
        /// </summary>
        public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw)
        {
            WorldOffsetDrawCustomWorldScale(Location, NewWorldScale, Scale, spritebatch, SpriteToDraw, false, Vector2.Zero);
        }

        public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale,Vector2 CustomVectorScale)
        {
            WorldOffsetDrawCustomWorldScale( Location,  NewWorldScale,  Scale,  spritebatch,  SpriteToDraw,  DrawCustomVectorScale, CustomVectorScale,Rotation);
        }

        public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale, Vector2 CustomVectorScale,float ThisRotation)
        {
            //Checking draw rect is null is not necessary - creates a source rectangle from texture and scales it.
            Location = Game1.TranslateLocationToWorldOffsetandCustomScale(Location, NewWorldScale);
            //Transform coordinates and scale according to viewport and game world size
            Location = Game1.Reposition(Location);
            if (DrawCustomVectorScale==false)
            {
                Scale = Game1.Rescale(Scale);//Rescale for viewports widthht and scale of game world


                /// Rescales an image with a rectangle based on the width and height of the render target/viewport in game1
                ///The screen size is not the render target size or the viewport size - we are drawing the render target to the backbuffer in the supplied viewport.
                ///This viewport coincides with that of the window size where the actual game content is drawn. This is supplied through setviewport.
                if (DrawtoRectangle == false)
                {
                    spritebatch.Draw(SpriteToDraw, Location, null, GetColour() * fAlpha, ThisRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
                }
                else
                {
                    spritebatch.Draw(SpriteToDraw, Location, DrawRect, GetColour() * fAlpha, ThisRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
                    //(Texture2D ,           Destination,   source,       colour)
                }
            }
            else//Draw with custom vector scale
            {
                if(DrawtoRectangle == false)
                {
                    // A custom vector scale is mapped with Reposition, not Rescale, and it ignores
                    // the float Scale.
                    spritebatch.Draw(SpriteToDraw, Location, null, GetColour() * fAlpha, ThisRotation, DrawOrigin, Game1.Reposition(CustomVectorScale), SpriteEffects.None, 0);
                }
                else
                {
                    spritebatch.Draw(SpriteToDraw, Location, DrawRect, GetColour() * fAlpha, ThisRotation, DrawOrigin, Game1.Reposition(CustomVectorScale), SpriteEffects.None, 0);
                }

            }
        }

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
        {
            // A zero vector fills Scale while the float scale is passed as fScale, with
            // ScaleVector false choosing it.
            WorldOffsetDraw(spritebatch, SpriteToDraw, Location, new Vector2(0, 0), DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, Scale, false);
        }

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 Offset = default(Vector2))
        {
            WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour,0,true, Offset);
        }
        /// This overload draws to world space with world offsets - translations and scaling.
        /// Offset is added to Location before the world translation.
        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, float fScale, bool ScaleVector, Vector2 Offset = default(Vector2))
        {
            Location += Offset;
            //Checking draw rect is null is not necessary - creates a source rectangle from texture and scales it.
                //Transform coordinates and scale according to viewport and game world size
            if (Alpha > 0)//No need to rerender objects that have faded away
            {


                    //Transform the location of the game object using the global world scale
                    Location = Game1.TranslateLocationToWorldOffsetandScale(Location);


                Location = Game1.Reposition(Location);
                 // WorldOffsetDraw has two scale paths: the float fScale and the vector Scale.
                 // Both are multiplied by the world zoom in Z before Rescale, so a sprite's size
                 // follows the camera zoom as its position does.
                 fScale = Game1.Rescale(fScale * Game1.WorldOriginandScale.Z);//The size of the game world space also is dictated by the global game world scale
                if (ScaleVector)
                {
                    Scale.X = Game1.Rescale(Scale.X * Game1.WorldOriginandScale.Z);//The size of the game world space also is dictated by the global game world scale
                    Scale.Y = Game1.Rescale(Scale.Y * Game1.WorldOriginandScale.Z);//The size of the game world space also is dictated by the global game world scale
                }

                /// Rescales an image with a rectangle based on the width and height of the render target/viewport in game1
                ///The screen size is not the render target size or the viewport size - we are drawing the render target to the backbuffer in the supplied viewport.
                ///This viewport coincides with that of the window size where the actual game content is drawn. This is supplied through setviewport.

                //Camera shake - this is done at world scope - after preprocessing for the world scale. Makes the effect more obvious.
                Location = Location + CameraShake.CameraShakeOffset;
                if (DrawInToRectangle==false)
                {
                    if (ScaleVector)
                    {
                        // DrawOrigin comes from the object, not a parameter, so every
                        // WorldOffsetDraw overload rotates and scales about the object's own
                        // origin.
                        spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spritebatch.Draw(SpriteToDraw, Location, null, MyColour * Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.None, 0);
                    }
                    
                }
                else
                {
                    if (ScaleVector)
                    {
                        spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour * Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.None, 0);
                    }
                    //(Texture2D ,           Destination,   source,       colour)
                }
            }
        }
    }
}
