/*
 * Types a paragraph line by line, giving each string its own TeleText. Only the line at ActiveLine
 * advances, so the next line starts only after the previous one finishes its hold.
 * ParagraphComplete becomes true after the last line completes. Drawing shows every line up to the
 * active one and switches between each line's two buffers with the shared blink flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
namespace PrilaTro
{
    class TeletextLineMaker : GameObject
    {
        static float TextRate = 0.02f;
        static float PauseTimeAtEndOfLastLine = 0.01f;

        float LineSpace;

        TeleText[] teletext;

        int ActiveLine;
        public bool ParagraphComplete;

        public TeletextLineMaker(string[] strings, SpriteFont GameFont, bool DrawCursorAtEnd)
        {
            teletext = new TeleText[strings.Length];
            ParagraphComplete = false;

            for (int i = 0; i < strings.Length; i++)
            {
                // Every line gets the same rate and end pause; only the last line takes the
                // caller's cursor choice.
                teletext[i] = new TeleText(strings[i], TextRate, PauseTimeAtEndOfLastLine, false);

                if (i == strings.Length - 1)
                {
                    teletext[i].ShowCursorAtEnd = DrawCursorAtEnd;
                }
            }

            ActiveLine = 0;

            scale = 4f;

            // Line spacing is the unscaled height of one glyph; DrawLineMaker multiplies it by
            // scale.
            LineSpace = GameFont.MeasureString("X").Y;

        }


        public void UpdateLineMaker(float DeltaTime)
        {
            for (int i = 0; i < teletext.Length; i++)
            {
                if (i == 0)
                {
                    teletext[0].UpdateFlashingCursor(DeltaTime);
                }

                if (i == ActiveLine)
                {
                    bool LineComplete = teletext[i].UpdateTeleText(DeltaTime);

                    if (LineComplete)
                    {
                        ActiveLine++;

                        // After the last line, ActiveLine equals teletext.Length, which matches no
                        // index, so no line updates again.
                        if (ActiveLine >= teletext.Length)
                        {
                            ParagraphComplete = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a single space when there are no lines; otherwise it returns the whole first
        /// buffer, trailing padding included.
        /// </summary>
        public string getFirstString()
        {
            string HelpText = " ";

            if (teletext.Length > 0)
            {
                HelpText = Convert.ToString(teletext[0].builder);
            }

            return HelpText;
        }

        public void DrawLineMaker(Vector2 TopLeft, SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            float YOffsetForLine = 0.0f;

            for (int i = 0; i < teletext.Length; i++)
            {
                // Lines after the active one stay hidden; once the paragraph is complete,
                // ActiveLine exceeds every index and all lines draw.
                if (i <= ActiveLine)
                {
                    string HelpText = string.Empty;

                    if (TeleText.DisplayingCursorNow)
                    { 
                        TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builderNoCursor), scale, Offset + new Vector2(TopLeft.X, YOffsetForLine + TopLeft.Y + (LineSpace * i * scale * (i == 0 ? 1f : 1.2f))), GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ScreenResolution, true, false);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builder), scale, Offset + new Vector2(TopLeft.X, YOffsetForLine + TopLeft.Y + (LineSpace * i * scale * (i == 0 ? 1f : 1.2f))), GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ScreenResolution, true, false);
                    }
                }

            }
        }


    }
}
