/*
 * Keeps daily-dungeon state in statics: a built-in dungeon string, the latest string from the
 * network, and flags for a newly received string or a failed connection. The network callback
 * stores what it receives. NewStringsRecieved then either marks a failure on empty input, or
 * parses the string, adopts it as DailyDungeonString and raises NewDialyDungeonStringFound. Each
 * instance owns a framed button that ActivateDailyDungeonButton either rebuilds or lerps off.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class DailyDungeon
    {
        // Public
        internal static bool DailyDungeonActive = false;
        /// <summary>
        /// Raised only after a received string has been parsed and adopted.
        /// </summary>
        internal static bool NewDialyDungeonStringFound = false;

        // Private.
        private FramedButton DailyDungeonButton;
        
        internal static bool DailyDungeonConnectionFailed = false;
        internal static string DailyDungeonStringFromNetwork = string.Empty;
        
        private DailyStringRequest serverrequest;

        /// <summary>
        /// Building an instance resets all of the static flags and the network string, so any
        /// earlier connection result is forgotten.
        /// </summary>
        public DailyDungeon(Player localplayer)
        {
            DailyDungeonButton = new FramedButton(ButtonResult.None, new Vector2(165, 520), false, 1, 4, true,
                        0, true, false, false, true, localplayer);
            DailyDungeonButton.SetButtonText(true, AllGameText.DailyDungeon_Daily, AllGameText.DailyDungeon_Dungeon);
            DailyDungeonButton.DrawRect = new Rectangle(392, 202, 75, 27);
            DailyDungeonButton.SetAllColours(1f, 1f, 1f);
            DailyDungeonButton.SetDrawOriginToCentre();
            // The text scale is set to 4 here and multiplied by 0.8 below, giving 3.2. The
            // button's own scale is also cut to 80 percent.
            DailyDungeonButton.ButtonText.scale = 4;
            DailyDungeonConnectionFailed = false;
            DailyDungeonButton.ButtonText.scale *= 0.8f;
            DailyDungeonButton.SetAlpha(false, 0, 0.8f, 0.8f);
            DailyDungeonButton.scale *= 0.8f;
            DailyDungeonStringFromNetwork = string.Empty;

            DailyDungeonActive = false;
            NewDialyDungeonStringFound = false;
        }

        

        /// <summary>
        /// The dungeon string in use. It starts as this built-in value and is replaced only when a
        /// non-empty network string arrives.
        /// </summary>
        internal static string DailyDungeonString = "This amazing DUngeon~3.4,3.6,3.127,~100~Boss Name!~100,200,300,400,~1~4~12,13,15,~1~2~3~4~5~6~7~7~4~8~";
        private void DungeonStringFromNetworkCallback(string input)
        {
            DailyDungeonStringFromNetwork = input;
            System.Console.Write("String received: " + DailyDungeonStringFromNetwork + "\n");

            NewStringsRecieved();
        }
        private void NewStringsRecieved()
        {
            // An empty reply counts as a failed connection. The current DailyDungeonString stays
            // as it is, and no new-string flag is raised.
            if (DailyDungeonStringFromNetwork == string.Empty)
            {
                DailyDungeonConnectionFailed = true;
                return;
            }

            // The string is parsed before it is adopted, so if parsing throws, neither
            // DailyDungeonString nor the new-string flag changes.
            DailyDungeonStringConverter.SplitStringIntoDungeon(DailyDungeonStringFromNetwork);

            DailyDungeonString = DailyDungeonStringFromNetwork;

            NewDialyDungeonStringFound = true;
        }

        public void ActivateDailyDungeonButton(bool BringOnToScreen, Player localplayer)
        {
            // The button comes on only when asked, when more than one level has been played and
            // when no tutorial is active. Each bring-on builds a fresh button with the
            // constructor's settings. In every other case the existing button lerps off.
            if ((BringOnToScreen == true) && (Player.LevelsPlayed > 1) && (Game1.tutorialmode == ActiveTutorialMode.None) )
            {
                DailyDungeonButton = new FramedButton(ButtonResult.None, new Vector2(165, 520), false, 1, 4, true,
                        0, true, false, false, true, localplayer);
                DailyDungeonButton.SetButtonText(true, AllGameText.DailyDungeon_Daily, AllGameText.DailyDungeon_Dungeon);
                DailyDungeonButton.DrawRect = new Rectangle(392, 202, 75, 27);
                DailyDungeonButton.SetAllColours(1f, 1f, 1f);
                DailyDungeonButton.SetDrawOriginToCentre();
                DailyDungeonButton.ButtonText.scale = 4;

                DailyDungeonButton.ButtonText.scale *= 0.8f;
                DailyDungeonButton.SetAlpha(false, 0, 0.8f, 0.8f);
                DailyDungeonButton.scale *= 0.8f;
            }
            else
            {
                DailyDungeonButton.LerpOffScreen();
            }
        }

        public bool UpdateDailyDungeonButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool ButtonTapped = false;

            return ButtonTapped;
        }

        public void DrawDailyDungeonButton(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
        }


      
    }

    public class DailyStringRequest 
    {

        public DailyStringRequest()
        {
        }
    }
}
