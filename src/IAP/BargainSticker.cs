/*
 * A pulsing discount badge for one row of a price list. It draws a sprite and, on top of it, text
 * that alternates between a percentage label chosen by index and the shared save text.
 * UpdateBargainSticker drives the alternation timer each frame, and DoFade restarts that timer so
 * a badge that is fading in always begins on the percentage.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro.IAP
{
    class BargainSticker : GameObject
    {
        float Timer;
        string StringA;
        string StringB;
        bool ShowingMessageA;
        public BargainSticker(Vector2 location, int Index)
        {
            DrawRect = new Rectangle(942, 366, 24, 24);
            SetDrawOriginToCentre();
            SetAlpha(false);
            // Shifts the centred origin by 1.5 source pixels vertically, so the badge sits
            // slightly off its anchor point.
            DrawOrigin.Y -= 1.5f;
            scale = 4;

            vLocation = location;
            ShowingMessageA = true;
            StringA = AllGameText.Save;
            // Only indices 0 to 4 get a percentage label; the manager passes one index per table
            // row, so the table it is built from decides which labels appear.
            switch (Index)
            {
                case 0: { StringB = "20%"; break; }
                case 1: { StringB = "39%"; break; }
                case 2: { StringB = "49%"; break; }
                case 3: { StringB = "58%"; break; }
                case 4: { StringB = "99%"; break; }
            }
        }

        public void UpdateBargainSticker(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            Timer += DeltaTime;

            // While ShowingMessageA is true the percentage (StringB) is on screen for 0.8 s; then
            // the save text shows for 1.8 s, giving a 2.6 s cycle, and Timer resets at each
            // switch.
            if (Timer > 0.8f && ShowingMessageA)
            {
                Timer = 0;                
                ShowingMessageA = false;
            }
            else if(Timer > 1.8f && !ShowingMessageA)
            {
                Timer = 0;
                ShowingMessageA = true;
            }
        }

        public void DoFade(bool FadeIn)
        {
            if (FadeIn)
            {
                // Resetting Timer and the flag makes a fading-in badge start on the percentage
                // with a full 0.8 s.
                Timer = 0;

                SetAlpha(false, 0.3f, 0, 1);
                ShowingMessageA = true;
            }
            else
            {
                SetAlpha(false, 0.3f, 1, 0);
            }
        }

        public void DrawBargainSticker(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 OriginAndOffsetAndiceTabOrigin, SpriteFont GameFont)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + OriginAndOffsetAndiceTabOrigin, scale, 0, true);
            string DisplayString = StringB;
            if (!ShowingMessageA)
            {
                DisplayString = StringA;
            }
            // The text is drawn 3 pixels left of and 3 below the sprite position and uses the
            // badge's current fAlpha, so it fades with the sprite.
            TextFunctions.DrawJustifiedText(DisplayString, 3, vLocation + OriginAndOffsetAndiceTabOrigin + new Vector2(-3, 3), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
        }
    }
}
