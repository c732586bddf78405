/*
 * Reveals a target string one character at a time at a fixed rate, then holds for a set time
 * before reporting the line as finished. Characters are copied into two space-filled buffers:
 * builder gets every character, while builderNoCursor skips '^', so a caller can switch between
 * them to make '^' blink. UpdateTeleText is called each frame until it returns true. The blink
 * phase is one static flag shared by all instances.
 */
using System.Text;
namespace PrilaTro
{
    class TeleText
    {
        public StringBuilder builder;

        public StringBuilder builderNoCursor;

        public string TargetString;
        float NextLetterTimer;
        float TimeBetweenLetters;
        float HoldTime;

        public bool IsComplete;
        public bool ShowCursorAtEnd;
        
        int LetterCounter;
        public bool LineComplete_ExcludimgHoldTime;

        float CursorTimer;
        internal static bool DisplayingCursorNow;
        

        public TeleText(string StringYouPlanToWrite, float TextRate, float HoldTimeAtEnd, bool DrawCursor = false)
        {
            // Characters are written in place by index, so a target string must be no longer than
            // these padded buffers.
            builder = new StringBuilder("                                                                                                      ");
            builderNoCursor = new StringBuilder("                                                                                                      ");
            TargetString = StringYouPlanToWrite;
            LetterCounter = 0;
            TimeBetweenLetters = TextRate;
            HoldTime = HoldTimeAtEnd;
            IsComplete = false;
            LineComplete_ExcludimgHoldTime = false;

            ShowCursorAtEnd = DrawCursor;

        }

        public bool UpdateTeleText(float DeltaTime)
        {
            bool IsLineNowComplete = false;

            NextLetterTimer += DeltaTime;

            bool bBreakOut = false;

            // Each pass spends one TimeBetweenLetters: a 0.05 delta at rate 0.02 reveals two
            // letters and carries 0.01 over.
            while (NextLetterTimer > TimeBetweenLetters && bBreakOut == false && IsComplete == false) // will be true for e.g when delta time is particularly large
            {
                if (LetterCounter < TargetString.Length)
                {
                    NextLetterTimer -= TimeBetweenLetters;
                    builder[LetterCounter] = TargetString[LetterCounter];

                    if (TargetString[LetterCounter] != '^')
                    {
                        builderNoCursor[LetterCounter] = TargetString[LetterCounter];
                    }

                    LetterCounter++;
                }
                else
                {
                    // After the last letter, the leftover timer measures the hold, and both
                    // branches end the loop for this frame.
                    LineComplete_ExcludimgHoldTime = true;
 
                    if (IsComplete == false)
                    {
                        // A HoldTime of -1 never completes, so the full line stays up and the
                        // caller never moves on.
                        if (NextLetterTimer > HoldTime && HoldTime != -1.0f)
                        {
                            bBreakOut = true;
                            NextLetterTimer = 0;
                            // IsComplete blocks every later pass, so this method returns true only
                            // once.
                            IsComplete = true;
                            IsLineNowComplete = true;
                        }
                        else
                        {
                            bBreakOut = true;
                        }
                    }
                   
                }
            }

            return IsLineNowComplete;
        }

        /// <summary>
        /// CursorTimer starts at 0, so the first call flips the flag, and after that it flips every
        /// 0.2 time units. Because the flag is static, each call from any instance advances the one
        /// shared blink.
        /// </summary>
        public void UpdateFlashingCursor(float DeltaTime)
        {
            CursorTimer -= DeltaTime;

            if (CursorTimer < 0)
            {
                CursorTimer = 0.2f;
                DisplayingCursorNow = !DisplayingCursorNow;
            }
        }
    }
}
