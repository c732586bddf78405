/*
 * Holds a character's item slots as Item objects built from type IDs. New instances have four
 * slots of ID 0. SetUpItems fills exactly four slots, and the tower variant fills as many as it is
 * given. The binary round trip writes the slot count and then each ID.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Xml.Serialization;
using System.IO;
namespace PrilaTro
{
    [Serializable]
    public class ItemsHeldByCharacter
    {
        public Item[] items;
        public ItemsHeldByCharacter()
        {
            items = new Item[4];
            for (int i = 0; i < 4; i++)
            {
                items[i] = new Item(0, false);
            }
        }
        /// <summary>
        /// ItemsByID needs at least 4 entries. Extra entries are ignored.
        /// </summary>
        public void SetUpItems(int[] ItemsByID)
        {
            for (int i = 0; i < 4; i++)
            {
                items[i] = new Item(ItemsByID[i], false);
            }
        }
        /// <summary>
        /// Replaces as many slots as there are IDs. Unfilled trailing slots keep their old items.
        /// </summary>
        public void SetUpItemsForRiskyTower(int[] ItemsByID)
        {
            for (int i = 0; i < ItemsByID.Length; i++)
            {
                items[i] = new Item(ItemsByID[i], false);
            }
        }
        public void SaveStreamForServer(BinaryWriter writer)
        {
            writer.Write(items.Length);
            for (int i = 0; i < items.Length; i++)
            {
                writer.Write(items[i].ItemID);
            }
        }

        public void LoadServer(BinaryReader reader)
        {
            int count = reader.ReadInt32();
            // Rejects negative counts. On seekable streams it also rejects counts larger than the
            // remaining bytes can hold as 4-byte IDs; for example, 20 bytes left allow at most 5.
            if (count < 0 || (reader.BaseStream.CanSeek && count > (reader.BaseStream.Length - reader.BaseStream.Position) / sizeof(int)))
            {
                throw new InvalidDataException("Invalid item count in stream.");
            }
            items = new Item[count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new Item(reader.ReadInt32(), false);
            }
        }
        public void DrawItems(SpriteBatch pointspritebatch, Texture2D HUDSheet,Vector2 Offset)
        {
           
            for (int i = 0; i < items.Length; i++)
            {
                // Slot index i chooses each item's place in the row.
                items[i].DrawItemInSlot(pointspritebatch, HUDSheet, Offset, i, false, false);
            }
        }
    }
}
