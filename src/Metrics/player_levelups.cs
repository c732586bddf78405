/*
 * Adds a level-up's new level, hero flag, hero name and monster name as four fields with
 * KeenAddEvent. It calls neither KeenStart nor KeenClose, so opening and closing the event is left
 * to the calling code.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;




namespace PrilaTro.Metrics
{
    class player_levelups
    {
        public player_levelups()
        {

        }

        internal static void set_player_levelups(int XPLevel,bool isHero,string heroname,string monstername)
        {


            bool active = true;

            if (active)
            {
              SollenexApple.mInstance.KeenAddEvent("new_level", XPLevel);
              SollenexApple.mInstance.KeenAddEvent("ishero", isHero);
               
                SollenexApple.mInstance.KeenAddEvent("heroname", heroname);
                SollenexApple.mInstance.KeenAddEvent("monstername", monstername);


              }
        }
    }
}
