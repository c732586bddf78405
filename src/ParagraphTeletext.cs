using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Splits a paragraph into width-limited lines for typewriter playback through a
    /// TeletextLineMaker, and can size a frame around them.
    /// </summary>
    class ParagraphTeletext
    {
        //various settable values that dictate the way the paragraph is drawn.
        public TeletextLineMaker linemaker;
        private float BoxHeight;
        private float BoxWidth;
        private Vector2 ParagraphTopLeft;
        private float Padding;
        private float TextScale;

        //string stuff
        private string TotalString;
        private string[] Strings;
        private int Numberoflines;

        //values dictating progression of paragraph
        public bool ParagraphIsComplete;

        //FRAME
        public FF_Frame ff_frame;
        public bool DrawWithFrame;
        private bool DrawCursorAtEnd;
        public ParagraphTeletext(bool DrawWithaFrame)
        {
            DrawWithFrame = DrawWithaFrame;
            DrawCursorAtEnd = false;
        }


        /// <summary>
        /// Calculates text extents for Box sizes, and sets up the textspeed and capacity of a text box.
        /// There are some hard coded values in here, avert your eyes if you need to look at this at all.
        /// </summary>
        /// <param name="TopLeft"> the 'Origin' of the text as if it were a box, i guess</param>
        /// <param name="PadSize">the padding of the box, if we want to pad the text with invisible spaces</param>
        /// <param name="GameFont">the font with which we're drawing with. The text is Set-Up with the selected font in mind</param>
        /// <param name="Textscale">the scale of the text size, too</param>
        /// <param name="ParagraphString">the actual text that gets drawn with this instance of the class</param>
        /// <param name="tutorialmode">A hard coded size to make each paragraph uniform, depending on which tutorial state we're in.</param>
        /// <param name="TgtLength">a string to compare lengths to, when the tutorial mode has no hard coded size.</param>
        /// <param name="FlashingCursorAtEnd">If the textbox has focus, then a carat symbol gets added to the end of the text, with a flashing timer. Dangerous, though</param>
        /// <returns>the total height of the paragraph</returns>
        public float SetUpParagraph(Vector2 TopLeft, float PadSize, SpriteFont GameFont, float Textscale, string ParagraphString, ActiveTutorialMode tutorialmode, string TgtLength, bool drawWithFrame, bool FlashingCursorAtEnd = false)
        {
            // Returns the paragraph height as line count times the height of one letter, so
            // callers can place content underneath.
            DrawCursorAtEnd = FlashingCursorAtEnd;
            //Set up paragraph for Teletext Playback.
            ParagraphIsComplete = false;
            this.TextScale = Textscale;
            Padding = PadSize;
            ParagraphTopLeft = TopLeft;


            //This dictates the target length of the lines, right here- idealistically, THIS IS THE MAX LENGTH OF LINES
            // Each tutorial step swaps in a fixed sample string whose measured width becomes
            // the maximum line width. This keeps boxes the same size within a step and
            // overrides any TgtLength the caller passed.
            if (tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
            {
                TgtLength = "This is ENEMEIEhhhhh"; 
            }
            else if (tutorialmode == ActiveTutorialMode.StopTheDice)
            {
                TgtLength = "ATTACK    ";  
            }

            else if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
            {
                TgtLength = "ATTACK    ";  
            }
            else if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
            {
                TgtLength = "ATTACK   dasdasdasdasdas";    
            }
            else if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice)
            {
                TgtLength = "ATTACK   dasdasdaasdadsdfsdas";    
            }
            else if (tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
            {
                TgtLength = "ATTACKas";   
            }
            else if (tutorialmode == ActiveTutorialMode.EarnHealth)
            {
                TgtLength = "ATTACK   dsda   s";   
            }
            

            // Lines must be built before the line maker and frame, because both read Strings and
            // Numberoflines.
            BreakInToStrings(ParagraphString, TgtLength, GameFont, FlashingCursorAtEnd);
            linemaker = new TeletextLineMaker(this.Strings, GameFont, FlashingCursorAtEnd);

            if (DrawWithFrame)
            {
                //Take the Target string length and figure out how tall to make the box. The width is always the same.
                Vector2 MaxVector = GameFont.MeasureString(TgtLength) * TextScale;
                // Frame height is one line's height times the line count. Frame width is the
                // widest line actually produced, not the sample string.
                MaxVector.Y *= Numberoflines;

                float MaxX = 0;

                for (int i = 0; i < Strings.Length; i++)
                {
                    Vector2 vec = GameFont.MeasureString(Strings[i]) * TextScale;
                    if (vec.X > MaxX)
                    {
                        MaxX = vec.X;
                    }
                }
                MaxVector.X = MaxX;

                ff_frame = new FF_Frame(TopLeft, MaxVector, TextScale);
            }
            //finally, return the total size of the Paragraph in Y height, so stuff can be drawn underneath.
            //Corner case: this only works if the writing overflow adds another line to every single page.

            //RETURN ALWAYS THE TOTAL NUMBER/THE MAX NUMBER OF LINES.
            return (Numberoflines * TextScale * GameFont.MeasureString("A").Y);
        }

        /// <summary>
        /// Breaks text at spaces into at most 20 lines no wider than the sample string plus 4
        /// pixels. A '~' forces a line break and the next line starts right after it, so '~~' leaves
        /// an empty line. The input must not be empty, because the first character is read before
        /// any length check.
        /// </summary>
        public void BreakInToStrings(string StringToBeBroken, string TargetStringLength, SpriteFont GameFont, bool FlashingCursorAtEnd)
        {
            if (FlashingCursorAtEnd)
            {
                // The caret is added before splitting so it counts toward line widths like any
                // other character.
                StringToBeBroken += '^';
            }
            //create a string array of size 20, then fill it with empty strings.
            Numberoflines = 0;
            bool TextChunkingIsComplete = false;
            Strings = new string[20];
            for (int i = 0; i < Strings.Length; i++)
            {
                Strings[i] = string.Empty;
            }

            int TotalLettersInStrings = 0;
            int CharactersInTotalString = StringToBeBroken.Length;

            int CurrentArrayIndex = 0;


            int CharactersChecked = 0; //local iterator


            while (TextChunkingIsComplete == false)
            {

                StringBuilder StringBeingCreated = new StringBuilder(string.Empty);

                ///take the total line length and break it into chunks, length dependant
                //local variables within the scope of a chunk
                string ChunkString = string.Empty;
                bool bBreakLoop = false;
                int LettersInString = 0;
                string CompletedNewString = string.Empty;

                while (bBreakLoop == false)
                {
                    //create a temp string until a space is found, then a carriage return is specified.

                    bool StringComplete = false;
                    while (StringComplete == false)
                    {
                        if (StringToBeBroken[CharactersChecked] != '~')
                        {
                            StringBeingCreated.Append(StringToBeBroken[CharactersChecked]);
                        }
                        else
                        {
                            StringBeingCreated.Append(' ');
                            StringComplete = true;
                            bBreakLoop = true;
                            CharactersChecked += 2;         //skip writing the next two characters.
                        }


                        if (StringComplete == false)
                        {
                            // A space ends the current word, and the space stays in the line being
                            // built.
                            if (Convert.ToString(StringBeingCreated)[LettersInString] == ' ' && StringComplete == false)
                            {
                                StringComplete = true;
                                LettersInString += 1;
                                CharactersChecked += 1;     
                            }
                            else if (StringComplete == false)
                            {
                                LettersInString += 1;
                                CharactersChecked += 1;
                            }
                        }

                        if (CharactersChecked >= CharactersInTotalString)
                        {
                            StringComplete = true;
                        }
                    }
                    // Once the words gathered so far are wider than the limit, the line keeps only
                    // the text saved before the last word, and that word is read again for the
                    // next line. A word alone on its line is kept whole.
                    if (GameFont.MeasureStringBFC(Convert.ToString(StringBeingCreated)).X > GameFont.MeasureStringBFC(TargetStringLength).X + 4)
                    {
                        bBreakLoop = true;
                        if (CompletedNewString.Length == 0)
                        {
                            CompletedNewString = Convert.ToString(StringBeingCreated);
                        }
                    }
                    else if (Convert.ToString(StringBeingCreated).Length + TotalLettersInStrings >= StringToBeBroken.Length)
                    {
                        //if the current string creation + the current length already exceeds the length of the string, get out of here
                        bBreakLoop = true;
                        CompletedNewString = Convert.ToString(StringBeingCreated);
                        TextChunkingIsComplete = true;
                    }
                    else
                    {
                        CompletedNewString = Convert.ToString(StringBeingCreated);
                    }

                    if (bBreakLoop)
                    {
                        Numberoflines += 1;
                    }

                }


                if (CurrentArrayIndex < Strings.Length)
                {
                    Strings[CurrentArrayIndex] = CompletedNewString;
                }
                else
                {
                    TextChunkingIsComplete = true;          //if there aren't any slots to fill the string into, break here.
                    Numberoflines -= 1;
                }
                //incrememnt the total number of letters in the final assembled string.

                TotalLettersInStrings += CompletedNewString.Length;
                // The read position restarts from the summed lengths of stored lines, so a word
                // that overflowed is picked up again at the start of the next line.
                CharactersChecked = 0;

                for (int i = 0; i < Strings.Length; i++)
                {
                    CharactersChecked += Strings[i].Length;
                }

                if (CharactersChecked >= CharactersInTotalString)
                {
                    TextChunkingIsComplete = true;
                }
                else
                {
                    CurrentArrayIndex += 1;
                }

            }


            for (int i = 0; i < Strings.Length; i++)
            {
                //just to be safe, loop back through the assembled array, and make absolutely sure there are no trailing spaces. 
                int L = Strings[i].Length;
                L--;
                // Removes one trailing space from lines longer than two characters.
                if (L > 1 && Strings[i][L] == ' ')
                {
                    StringBuilder SB = new StringBuilder(string.Empty);
                    for (int j = 0; j < L; j++)
                    {
                        SB.Append(Strings[i][j]);
                    }
                    Strings[i] = Convert.ToString(SB);
                }
            }

        }

        public void UpdateParagraphTeleText(float DeltaTime)
        {
            // Completion is read before updating, so ParagraphIsComplete trails the line maker by
            // one update.
            ParagraphIsComplete = linemaker.ParagraphComplete;
            linemaker.UpdateLineMaker(DeltaTime);
        }


        /// <summary>
        /// draw a Paragraph, with teletext playback, as well as any flourishes that are drawn afterwards, it seems.
        /// </summary>
        /// <param name="GameFont">the current selected GameFont used to calculate the length of the textboxes and lines</param>
        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch,Texture2D HUDSheet, float VerticalScaleForFrame,Vector2 Offset, bool disableText)
        {
            if (DrawWithFrame)
            {
                ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, VerticalScaleForFrame, Offset);
            }


            // The text is drawn only when disableText is true.
            if (disableText)
            {
                DrawParagraphTeletext(GameFont, pointspritebatch, Offset);
            }
        }

        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch,Vector2 Offset)
        {
            linemaker.DrawLineMaker(ParagraphTopLeft, GameFont, pointspritebatch, Offset);
        }

    }
}
