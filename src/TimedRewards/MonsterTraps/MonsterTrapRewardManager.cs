/*
 * Declares a monster-trap reward manager holding one private DateTime field; the empty constructor
 * leaves it at its default value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using PrilaTro.RiskyTower;
using System;
using PrilaTro.AutoHint;
using PrilaTro.TimedRewards.MonsterTraps;
namespace PrilaTro.TimedRewards.MonsterTraps
{
     class MonsterTrapRewardManager
    {
         private DateTime TimrFromInternet;
         
        public MonsterTrapRewardManager()
        { 
        
        
        
        }
    }
}
