/*
 * Draws a framed text box that glides from a start point to a target point and fades its frame and
 * text colours. It starts parked off screen and inactive. SetLerpLocations gives it its path and
 * makes it active. UpdateTextBlock moves it, and turns it off after it reaches its target if it
 * was leaving. The text is scaled against a fixed reference string so that long labels shrink to
 * fit the frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
    class TextFrameBlock : GameObject
    {
        Vector2 TargetLocation;
        public string textstring;
        float lerptimer;
        public GameObject TextStringGameObject;
        public bool TransitioningOffScreen;

        public TextFrameBlock(string Text)
        {
            textstring = Text;
            DrawtoRectangle = true;
            DrawRect = new Rectangle(0, 600, 200, 70);
            bActive = false;
            TextStringGameObject = new GameObject();
            SetDrawOriginToCentre();
            // Parked far off screen, with the target equal to the position, so nothing moves until
            // SetLerpLocations is called.
            vLocation = new Vector2(-1000, -1000);
            TargetLocation = vLocation;
        }

        public void SetLerpLocations(Vector2 start, Vector2 End)
        {
            TargetLocation = End;
            vLocation = start;
            // Resetting the timer restarts the glide from the new start point, even if a glide was
            // already underway.
            lerptimer = 0;
            bActive = true;
        }

        public void UpdateTextBlock(float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);
                TextStringGameObject.UpdateColours(DeltaTime);
                MathStuff.LerpVector(DeltaTime, 0.3f, 0.3f, ref lerptimer, TargetLocation, ref vLocation);
                // Deactivation needs an exact match of the position and the target. It only
                // happens after TransitioningOffScreen has been set by outside code, because it is
                // a public field.
                if (TransitioningOffScreen && TargetLocation == vLocation)
                {
                    bActive = false;
                }
            }
        }

        public void DrawTextBlock(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont)
        {
            Draw(pointspritebatchtoplayer, HUDSheet);
            // The text size is the fit ratio against the reference string, times 4.5, times the
            // screen's Y ratio. The text is drawn one unit left and three units up from the
            // frame's centre.
            TextFunctions.DrawJustifiedText(textstring, TextFunctions.GetStringPercentageReScaledToSpecificLength(textstring, AllGameText.TextFrameBlock_PlayerT, GameFont, true) * 4.5f * Game1.ScreenRationReductionMultiplier.Y, vLocation - new Vector2(1,3), TextStringGameObject.GetColour(), TextStringGameObject.fAlpha, GameFont, pointspritebatchtoplayer, true, true);
        }
    }
}
