/*
 * Declares an empty check-in manager class whose constructor holds no state and does no work.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using PrilaTro.RiskyTower;
using PrilaTro.AutoHint;
using PrilaTro.DailyCheckInSystem;
using PrilaTro.TimedRewards.MonsterTraps;
namespace PrilaTro.DailyCheckInSystem
{
    class DailyCheckInManager
    {

        public DailyCheckInManager()
        { 
        
        }
    }
}
