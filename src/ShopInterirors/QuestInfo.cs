/*
 * Returns one of eight quest headings at random. A fresh value is drawn from the game's shared
 * random source on every call, so repeats between calls are possible.
 */
using Ionic.Zlib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


using PrilaTro;
using System.Xml.Serialization;

namespace PrilaTro.ShopInterirors
{
    internal class QuestInfo
    {
        public QuestInfo()
        {

        }
        internal static string GetQuestHeadingText()
        {
            // Each value from 0 to 7 selects its heading in order. If any other value comes back,
            // the first heading assigned on the next line stays.
            int SetInformationStringToText = Game1.Rnd.Next(0, 8);
            string Line = TransitionalText.QuestHeading1;
            switch (SetInformationStringToText)
            {
                case 0:
                    Line = TransitionalText.QuestHeading1; break;
                case 1:
                    Line = TransitionalText.QuestHeading2; break;
                case 2:
                    Line = TransitionalText.QuestHeading3; break;
                case 3:
                    Line = TransitionalText.QuestHeading4; break;
                case 4:
                    Line = TransitionalText.QuestHeading5; break;
                case 5:
                    Line = TransitionalText.QuestHeading6; break;
                case 6:
                    Line = TransitionalText.QuestHeading7; break;
                case 7:
                    Line = TransitionalText.QuestHeading8; break;
            }
            return Line;
        }
    }
}
