using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

/// <summary>
/// An object that handles the status of the character's dice collection
/// status - none.. locked.. unlocked.. locked.. built.. or equipped
/// Also deals with the slot assignment for a built dice and the dicelevel 
/// </summary>
namespace PrilaTro
{
	[Serializable]
	public class DiceStatusObject
	{
		/// <summary>
		/// Dice Status - hidden locked unlocked etc.
		/// </summary>
		public DiceStatus dicestatus;
		
		/// <summary>
		/// Slot which the dice is currently equipped in
		/// </summary>
		public int SlotAssignedTo;
		
		/// <summary>
		/// Dice level
		/// </summary>
		public int DiceLevel;
		/// <summary>
		/// Dice XP in current level
		/// </summary>
		public int DiceXP_ThisLevel;
		
		public DiceStatusObject()
		{
		}
	}
}
