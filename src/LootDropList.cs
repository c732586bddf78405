/*
 * Keeps, for one game, static lists of the loot the player picked up ("Collected") and the loot
 * left behind ("Missed"), with one list per kind of loot. ResetLootDropResultsListForGame must run
 * before anything touches these lists, because static reference fields start out null.
 * GivePlayerItemsFromList first moves missed items, shards, uncut dice, phoenix-ups and building
 * materials into the collected lists. It then credits the whole collected set to the player.
 * Missed creatures and trophy dice are neither moved nor credited there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
	internal class LootDropList
	{
		internal static List<Item> CollectedItems;

		internal static List<DiceShard> CollectedDiceShards;

		internal static List<UncutDice> CollectedUncutDice;

		internal static List<SmartObject> CollectedCreatures;

		internal static List<TrophyDice> CollectedTrophyDice;

		internal static List<PhoenixUp_LootItem> CollectedPhoenixUps;

		internal static List<BuildingMaterial> CollectedBuildingMaterials;

		internal static List<Item> MissedItems;

		internal static List<DiceShard> MissedDiceShards;

		internal static List<UncutDice> MissedUncutDice;

		internal static List<SmartObject> MissedCreatures;

		internal static List<TrophyDice> MissedTrophyDice;

		internal static List<PhoenixUp_LootItem> MissedPhoenixUps;

		internal static List<BuildingMaterial> MissedBuildingMaterials;

		/// <summary>
		/// Replaces all fourteen lists with new empty ones. Any reference to an old list taken
		/// earlier keeps pointing at that old list and keeps its contents.
		/// </summary>
		internal static void ResetLootDropResultsListForGame()
		{
			LootDropList.CollectedItems = new List<Item>();
			LootDropList.CollectedDiceShards = new List<DiceShard>();
			LootDropList.CollectedUncutDice = new List<UncutDice>();
			LootDropList.CollectedCreatures = new List<SmartObject>();
			LootDropList.CollectedTrophyDice = new List<TrophyDice>();
			LootDropList.CollectedPhoenixUps = new List<PhoenixUp_LootItem>();
			LootDropList.CollectedBuildingMaterials = new List<BuildingMaterial>();
			LootDropList.MissedItems = new List<Item>();
			LootDropList.MissedDiceShards = new List<DiceShard>();
			LootDropList.MissedUncutDice = new List<UncutDice>();
			LootDropList.MissedCreatures = new List<SmartObject>();
			LootDropList.MissedTrophyDice = new List<TrophyDice>();
			LootDropList.MissedPhoenixUps = new List<PhoenixUp_LootItem>();
			LootDropList.MissedBuildingMaterials = new List<BuildingMaterial>();
		}

		/// <summary>
		/// Adds to the player's existing counts. The collected lists are not cleared here, so a
		/// second call before a reset credits the same loot again.
		/// </summary>
		internal static void GivePlayerItemsFromList(Player localplayer)
		{
			foreach (Item current in LootDropList.MissedItems)
			{
				LootDropList.CollectedItems.Add(current);
			}
			// Each missed list is swapped for an empty one once its entries have been copied, so a
			// later call cannot move the same entry twice.
			LootDropList.MissedItems = new List<Item>();
			foreach (DiceShard current2 in LootDropList.MissedDiceShards)
			{
				LootDropList.CollectedDiceShards.Add(current2);
			}
			LootDropList.MissedDiceShards = new List<DiceShard>();
			foreach (UncutDice current3 in LootDropList.MissedUncutDice)
			{
				LootDropList.CollectedUncutDice.Add(current3);
			}
			LootDropList.MissedUncutDice = new List<UncutDice>();
			foreach (PhoenixUp_LootItem current4 in LootDropList.MissedPhoenixUps)
			{
				LootDropList.CollectedPhoenixUps.Add(current4);
			}
			LootDropList.MissedPhoenixUps = new List<PhoenixUp_LootItem>();
			foreach (BuildingMaterial current5 in LootDropList.MissedBuildingMaterials)
			{
				LootDropList.CollectedBuildingMaterials.Add(current5);
			}
			LootDropList.MissedBuildingMaterials = new List<BuildingMaterial>();
			// ItemsCollected_Unassigned is indexed by ItemID and uses -1 for an item never owned.
			// A first copy goes -1 → 0 → 1, and a later copy goes 2 → 3. Every ItemID must be
			// within the array's range.
			foreach (Item current6 in LootDropList.CollectedItems)
			{
				if (localplayer.ItemsCollected_Unassigned[current6.ItemID] == -1)
				{
					localplayer.ItemsCollected_Unassigned[current6.ItemID] = 0;
				}
				localplayer.ItemsCollected_Unassigned[current6.ItemID]++;
			}
			// Uncut dice are credited only by count, so the individual entries are not inspected.
			UncutDice.AddUncutDice(LootDropList.CollectedUncutDice.Count, localplayer);
			foreach (DiceShard current7 in LootDropList.CollectedDiceShards)
			{
				localplayer.DiceShardInventory.AddByDiceShardType(current7.ShardType, 1);
			}
			// Runs once, after every shard has been added to the inventory.
			StoryCheck.ForceShards(localplayer);
			// The loop variables are unused. Only the number of entries matters, and each one adds
			// 1 to a static Player counter that is not tied to localplayer.
			foreach (PhoenixUp_LootItem current8 in LootDropList.CollectedPhoenixUps)
			{
				Player.ShopItems_PhoenixUpItemsStored++;
			}
			foreach (BuildingMaterial current9 in LootDropList.CollectedBuildingMaterials)
			{
				Player.NumberOfBuildingPiecesStored++;
			}
		}
	}
}
