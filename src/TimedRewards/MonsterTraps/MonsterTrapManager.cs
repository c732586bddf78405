/*
 * Declares an empty monster-trap manager class; its constructor does nothing and the class keeps
 * no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using PrilaTro.RiskyTower;
using PrilaTro.AutoHint;
using PrilaTro.TimedRewards.MonsterTraps;
using PrilaTro.DailyCheckInSystem;

namespace PrilaTro.TimedRewards.MonsterTraps
{
    class MonsterTrapManager
    {
       
        
        public MonsterTrapManager()
        { 
        
        
        
        }
         

    }
}
