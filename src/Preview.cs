/*
 * Plays a timed preview sequence: one large image pans and zooms while a heading fades in and out
 * through five captions. UpdatePreview advances a State counter each time ScreenTimer passes the
 * next threshold. Each stage changes the heading and the fade; later stages also change the pan
 * target and the easing values that LerpVector3 uses every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace PrilaTro
{
    class Preview
    {
        Texture2D PreviewSheet;
        GameObject PreviewObj;

        /// <summary>
        /// Holds only an animated alpha for the heading text; its colours are updated, but it is
        /// never drawn.
        /// </summary>
        GameObject TextColour = new GameObject();

        public float ScreenTimer;
        int State;
        string HeadingText;

        float LerpTimer;

        Vector3 TargetLerpPos;
        Vector3 Position;
        float LerpA;
        float LerpB;


        public bool canskip;
        public Preview(ContentManager SplashMngr)
        {
            canskip = true;

            PreviewSheet = SplashMngr.Load<Texture2D>("Preview");

            PreviewObj = new GameObject();
            PreviewObj.DrawOrigin = new Vector2(512, 1024);

            PreviewObj.scale = 10;
            PreviewObj.DrawtoRectangle = false;

            // Starts high: with scale 10, Y is 2000 minus the reference screen height.
            PreviewObj.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, (200 * PreviewObj.scale) - Game1.ReferenceScreenRes.Y);

        }



        public void UpdatePreview(float DeltaTime)
        {
            ScreenTimer += DeltaTime;


            // State 0 runs on the first update. It seeds Position from the current location and
            // scale, and aims the pan at half the reference width and the full reference height.
            if (State == 0)
            {
                LerpA = 0.0045f;
                LerpB = 0.2f;
                HeadingText = AllGameText.Preview_World;
                State++;
                PreviewObj.SetAlpha(false, 2, 0, 1);
                TextColour.SetAlpha(false, 0, 0, 0);

                LerpTimer = 0;

                Position = new Vector3(PreviewObj.vLocation.X, PreviewObj.vLocation.Y, PreviewObj.scale);

                TargetLerpPos = new Vector3(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y, PreviewObj.scale);

            }

            // Heading timeline, in seconds: the first caption fades in at 1 and out at 3.5, and
            // the second fades in at 4.5 and out at 7. From 8 seconds on, each caption change also
            // moves the pan target.
            if (State == 1 && ScreenTimer > 1)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State++;
            }

            if (State == 2 && ScreenTimer > 3.5)
            {
                TextColour.SetAlpha(false, 1, 1, 0);
                State++;
            }

            if (State == 3 && ScreenTimer > 4.5f)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State++;
                HeadingText = AllGameText.Preview_Heroes;

            }

            if (State == 4 && ScreenTimer > 7f)
            {
                TextColour.SetAlpha(false, 1, 1, 0);
                State++;
            }

            // Each new pan target resets LerpTimer, so easing restarts from wherever Position has
            // reached. The targets are 400 to the left at scale 9, then X 700 at scale 7, then X
            // 512 at scale 1.
            if (State == 5 && ScreenTimer > 8f)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State++;

                TargetLerpPos.X -= 400;
                TargetLerpPos.Z = 9;


                LerpA = 0.02f;
                LerpB = 0.1f;
                LerpTimer = 0;

                HeadingText = AllGameText.Preview_Battles;
            }

            if (State == 6 && ScreenTimer > 10)
            {
                TextColour.SetAlpha(true, 1, 1, 0);
                State++;
            }

            if (State == 7 && ScreenTimer > 11)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State++;

                TargetLerpPos.X = 700;
                TargetLerpPos.Z = 7f;

                LerpA = 0.06f;
                LerpB = 0.2f;

                LerpTimer = 0;

                HeadingText = AllGameText.Preview_Bonds;

            }

            if (State == 8 && ScreenTimer > 12.5f)
            {
                TextColour.SetAlpha(true, 1, 1, 0);
                State++;
            }


            if (State == 9 && ScreenTimer > 13.5f)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State++;

                TargetLerpPos.X = 512;
                TargetLerpPos.Z = 1f;

                LerpA = 0.03f;
                LerpB = 0.2f;

                LerpTimer = 0;

                HeadingText = AllGameText.Preview_Legends;

            }

            // State 10 is the last stage; from 15 seconds on, every update sets canskip.
            if (State == 10 && ScreenTimer > 15)
            {
                canskip = true;
            }


            TextColour.UpdateColours(DeltaTime);
            PreviewObj.UpdateColours(DeltaTime);

            // Runs every frame, so the pan keeps easing between stage changes.
            MathStuff.LerpVector3(DeltaTime * 2, LerpA, LerpB, ref LerpTimer, TargetLerpPos, ref Position);

            PreviewObj.vLocation = new Vector2(Position.X, Position.Y);
            PreviewObj.scale = Position.Z;

        }


        public void DrawPreview(SpriteBatch pointSpriteBatch, SpriteFont GameFont)
        {
            PreviewObj.Draw(pointSpriteBatch, PreviewSheet);

            // The heading is drawn in a fixed colour, with TextColour supplying only the alpha.
            TextFunctions.DrawJustifiedText(HeadingText, 6, new Vector2(512, 100), Color.Goldenrod, TextColour.fAlpha, GameFont, pointSpriteBatch, true, true);

        }
    }
}
