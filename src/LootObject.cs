/*
 * Plain data record for one loot drop: its kind, item index, dice shard type and number of copies.
 * SetUpLootItem fills all four fields in one call, defaulting the shard type to
 * DiceShardType.Count and the copies to 1.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
	public class LootObject
	{
		public LootType loottype;

		public int ItemID;

		public DiceShardType diceShardType;

		public int NumberOfDuplicates;

		public LootObject()
		{
		}

		public void SetUpLootItem(LootType _lootType, int _ItemIndex, DiceShardType _diceShardType = DiceShardType.Count, int _NumberOfDuplicates = 1)
		{
			this.loottype = _lootType;
			this.ItemID = _ItemIndex;
			this.diceShardType = _diceShardType;
			this.NumberOfDuplicates = _NumberOfDuplicates;
		}
	}
}
