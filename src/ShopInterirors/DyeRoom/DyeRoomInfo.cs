/*
 * Picks one of twelve dye keeper lines for the dye room's text box. A single randomizer over 0 to
 * 12 is created on the first call and kept in a static field. Its state therefore carries over
 * across calls and across every dye room that asks for a line.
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


namespace PrilaTro.ShopInterirors.DyeRoom
{
    internal class DyeRoomInfo
    {
        private static UniqueRandomizer randomizer;

        public DyeRoomInfo()
        {

        }
        internal static string GetDyeRoomString()
        {
            if (randomizer == null)
            {
                // Lazy creation means the randomizer exists only after the first request, and it
                // is not rebuilt after that.
                randomizer = new UniqueRandomizer(0, 12);
            }
            int SetInformationStringToText = randomizer.GetValue();
            string Line = " ";
            // Values 0 through 11 map in order to the twelve lines. Any other value falls back to
            // the first line, so the single-space starting value is never returned.
            switch (SetInformationStringToText)
            {
                case 0:
                    Line = TransitionalText.DYEGuy_01; break;
                case 1:
                    Line = TransitionalText.DYEGuy_02; break;
                case 2:
                    Line = TransitionalText.DYEGuy_03; break;
                case 3:
                    Line = TransitionalText.DYEGuy_04; break;
                case 4:
                    Line = TransitionalText.DYEGuy_05; break;
                case 5:
                    Line = TransitionalText.DYEGuy_06; break;
                case 6:
                    Line = TransitionalText.DYEGuy_07; break;
                case 7:
                    Line = TransitionalText.DYEGuy_08; break;
                case 8:
                    Line = TransitionalText.DYEGuy_09; break;
                case 9:
                    Line = TransitionalText.DYEGuy_10; break;
                case 10:
                    Line = TransitionalText.DYEGuy_11; break;
                case 11:
                    Line = TransitionalText.DYEGuy_12; break;
                default:
                    Line = TransitionalText.DYEGuy_01; break;
            }
            return Line;
        }
    }
}
