/*
 * Shows how long remains until the weekly monster set changes, after first waiting for the server
 * time. The constructor starts a server-time request. On the first update after that request
 * finishes, the timer picks the monster set, compares the local clock with the server time and
 * reports ServerLoaded once. Later updates rebuild an hours, minutes and seconds string from the
 * set's end time. Until the server time arrives, drawing shows an animated waiting message; after
 * that, ExtraLerperForReveal shifts the countdown vertically.
 */
using System;
using Microsoft.Xna.Framework;

namespace PrilaTro.WeeklyMonsters
{
    class CountDownTimer
    {
        string StringForDrawing;
        bool UseLocalTimeForCountDown;
        /// <summary>
        /// Whole minutes by which the local clock differs from the server; it stays zero when the
        /// local clock is trusted.
        /// </summary>
        int OffsetForLocalClockVsServerTimeInMinutes;
        bool OfsetForServerTimeShouldBeAddedNotSubrtracted;
        public LerpHandler_Float ExtraLerperForReveal;
        bool GettingTime;
        float Counter;
        public CountDownTimer()
        {
            ServerDateTime.GetServerDateTime();
            GettingTime = true;
            ExtraLerperForReveal = new LerpHandler_Float();
        }
        /// <summary>
        /// Runs once, after the server time arrives. MonstersAvailableByID sets TimeThisSetWillEnd
        /// from the server time. The local clock is trusted only when it is not the default
        /// DateTime and lies within 20 minutes either side of the server time.
        /// </summary>
        void SetUpMonsterTime()
        {
            MonstersAvailableByID.SetMonsters();
            OffsetForLocalClockVsServerTimeInMinutes = 0;
            StringForDrawing = " ";
            TimeClockSystem.UptadeCurretTime();
            if (TimeClockSystem.CurrentDateTime.AddMinutes(20) > ServerDateTime.ServerDataTime)
            {
                if (TimeClockSystem.CurrentDateTime > new DateTime() && TimeClockSystem.CurrentDateTime.AddMinutes(-20) < ServerDateTime.ServerDataTime)
                {
                    UseLocalTimeForCountDown = true;

                }
            }
            if (!UseLocalTimeForCountDown)
            {
                // Example: local 10:00 and server 10:50 fail the 20-minute test, so the offset is
                // -50. The server-based end time is then shifted 50 minutes earlier to match the
                // local clock. The cast truncates toward zero.
                OffsetForLocalClockVsServerTimeInMinutes = (int)(TimeClockSystem.CurrentDateTime - ServerDateTime.ServerDataTime).TotalMinutes;
            }

        }
        public void UpdateCountDownTimer(float DeltaTime, out bool ServerLoaded)
        {
            ExtraLerperForReveal.UpdateLerpHandler(DeltaTime);
            ServerLoaded = false;
            if (GettingTime)
            {
                if (!ServerDateTime.GettingDateTimeFromServer)
                {
                    Counter += DeltaTime * 4;
                    GettingTime = false;
                    SetUpMonsterTime();
                    ServerLoaded = true;
                }
            }

            // After setup, this branch runs on every frame, including the frame on which setup
            // happened.
            if (!GettingTime)
            {
                TimeClockSystem.UptadeCurretTime();
                DateTime newenfddate;
                newenfddate = new DateTime();
                newenfddate = MonstersAvailableByID.TimeThisSetWillEnd;
                // The comparison uses the end time before the offset is applied. After that moment
                // passes, the last built string stays unchanged.
                if (newenfddate > TimeClockSystem.CurrentDateTime)
                {
                    newenfddate = newenfddate.AddMinutes((double)OffsetForLocalClockVsServerTimeInMinutes);
                    int RealMinutes, RealSeconds, RealHours;
                    // Example: 2 h 05 m 30 s remaining gives RealMinutes 125, RealSeconds 30 and
                    // RealHours 2, which builds "2hrs 5m 30s".
                    RealMinutes = (int)(newenfddate - TimeClockSystem.CurrentDateTime).TotalMinutes;
                    // Seconds is the seconds component of the span, 0 to 59, not its total.
                    RealSeconds = (newenfddate - TimeClockSystem.CurrentDateTime).Seconds;
                    RealHours = (int)Math.Floor((float)RealMinutes / 60);
                    StringForDrawing = string.Empty + RealHours + "hrs ";
                    StringForDrawing += string.Empty + (RealMinutes - (RealHours * 60)) + "m " + RealSeconds + "s";

                }
            }

        }
        /// <summary>
        /// Restarts ExtraLerperForReveal with the hunt settings. Its value is added to the
        /// countdown text's Y position.
        /// </summary>
        public void BegineHunt()
        {
            ExtraLerperForReveal.SetLerp(false, -512, 0, 3);
        }
        public void BringBack()
        {
            ExtraLerperForReveal.SetLerp(false, 0, 0, 3);
        }
        public void DrawCountDownTimer(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Vector2 Offset)
        {
            if (GettingTime)
            {
                string String = "Waiting For Server";
                // Counter modulo 4 selects zero to three trailing dots.
                int GNum = ((int)Counter % 4);
                switch (GNum)
                {
                    case 1:
                        String += ".";
                        break;
                    case 2:
                        String += "..";
                        break;
                    case 3:
                        String += "...";
                        break;
                    default:
                        break;
                }

                // The alpha is 0.6 plus 0.4 times a shared flashing value, so the text pulses with
                // that value.
                TextFunctions.DrawTextWithDropShadow(String, 4f, new Vector2(20, 20)+ Offset, new Microsoft.Xna.Framework.Graphics.Color(FramedButton.MainButtonColourBlue.X, FramedButton.MainButtonColourBlue.Y, FramedButton.MainButtonColourBlue.Z), 0.6f + CharacterSelect.FastFlashingLessExtreme.fRed * 0.4f, GameFont, pointspritebatch, Game1.ScreenResolution, true, false);

            }
            else
            {
                // Only the countdown text uses ExtraLerperForReveal; the waiting text stays fixed.
                TextFunctions.DrawTextWithDropShadow(StringForDrawing + " UNTIL NEW MONSTERS", 4f, new Vector2(20, 20 + ExtraLerperForReveal.Value)+ Offset, new Microsoft.Xna.Framework.Graphics.Color(FramedButton.MainButtonColourBlue.X, FramedButton.MainButtonColourBlue.Y, FramedButton.MainButtonColourBlue.Z), 0.8f + CharacterSelect.FastFlashingLessExtreme.fRed * 0.2f, GameFont, pointspritebatch, Game1.ScreenResolution, true, false, false, 1f, 0);

            }


        }
    }
}
