/*
 * Shows the "waiting for server" line with an animated row of dots and slides it off screen on
 * request. The constructor sets up the entry lerp. UpdateMessageManager advances the lerp and
 * steps the dots every 0.15 seconds. After BeginCycle, it returns true once the lerp value drops
 * below -1000, which tells the caller the line has left the screen.
 */
using Microsoft.Xna.Framework; //required for xna framework
using Microsoft.Xna.Framework.Graphics; //required for xna framework
using PrilaTro;
using Ionic.Zlib;
using System.Xml.Serialization;

namespace PrilaTro.PVP_Mode
{
    class MessageManager
    {
        private LerpHandler_Float lerper;

        /// <summary>
        /// Set by BeginCycle; only while set can UpdateMessageManager report the line as gone.
        /// </summary>
        private bool Exiting;

        private string Waiter;
        /// <summary>
        /// Starts at zero, so the first update already moves the dots to their first step.
        /// </summary>
        private float Timer;
        private int WaiterPlace;
        public MessageManager()
        {

            Exiting = false;

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, 1024f, 2f);

            // Every dot string is four characters long, so the text length stays the same while
            // the dots change.
            Waiter = " ";
        }
        public bool UpdateMessageManager(float DeltaTime)
        {
            bool ReturnBool = false;

            lerper.UpdateLerpHandler(DeltaTime);

            Timer -= DeltaTime;

            if (Timer < 0f)
            {
                Timer = 0.15f;

                // Counts 1, 2, 3 and then the default case, which shows four dots and resets to 0,
                // so the next step is ".   " again: a four-step loop taking 0.6 seconds.
                WaiterPlace++;
                switch (WaiterPlace)
                {
                    case 1:
                        Waiter = ".   ";
                        break;
                    case 2:
                        Waiter = "..  ";
                        break;
                    case 3:
                        Waiter = "... ";
                        break;
                    default:
                        Waiter = "....";
                        WaiterPlace = 0;
                        break;
                }
            }

            if (Exiting)
            {
                // The exit lerp is set with -1024 as one bound, so this threshold is only crossed
                // near the end of that slide.
                if (lerper.Value < -1000f)
                {
                    ReturnBool = true;
                }
            }

            return ReturnBool;
        }
        public void BeginCycle()
        {
            // The caller keeps calling this on every frame once the network is idle; the guard
            // stops the exit lerp from being restarted each time.
            if (!Exiting)
            {
                Exiting = true;

                lerper.SetLerp(false, -1024f, 0f, 2f);
            }
        }
        public void DrawMessageHandler(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            // The x position follows the lerp, and the alpha pulses between 0.5 and 1 with the
            // shared fast flashing colour.
            TextFunctions.DrawTextWithDropShadow(AllGameText.LeaderBoard_WaitingForServer + Waiter, 6f, new Vector2(260 + lerper.Value, 400f), Color.White, 0.5f + 
                CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false); 
        }
    }
}
