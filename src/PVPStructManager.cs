/*
 * Keeps a capped list of opponents met in PVP, newest last. AddEntryToSavedPVPEnemies reads the
 * current opponent hero and its assigned party monsters from PVP_GameManager. It passes each one
 * to AddHero with the hero's display name and colour, then asks the save system to store the list.
 * AddHero fills the shared static oppData, trims the oldest entry at the cap and moves a repeat to
 * the end.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PrilaTro.SaveSystem;

namespace PrilaTro
{
    public struct OpponentData
    {
        public int ID;
        public bool isHero;
        public string name;
        public Vector3 colour;
        public OpponentData(int _ID, bool _isHero, string _name, Vector3 _colour)
        {
            this.ID = _ID;
            this.isHero = _isHero;
            this.name = _name;
            this.colour = _colour;
        }

      
    }

    class PVPStructManager
    {
        public PVPStructManager() {

        }
        public static OpponentData oppData;

        public static bool isHero;

        public static int maxSize = 200;
        /// <summary>
        /// Oldest entry at index 0; AddHero never lets it hold more than maxSize entries.
        /// </summary>
        public static List<OpponentData> oppDatas = new List<OpponentData>();

        internal static void AddEntryToSavedPVPEnemies()
        {
            string _name = PVP_GameManager.OpponentDisplayName;

            int _ID = PVP_GameManager.PVPOpponentHero.TemplateCharacterArrayIndexID;
            Vector3 _colour = PVP_GameManager.PVPOpponentHero.battledata.SecondaryColour;
            isHero = true;
            AddHero(_ID, isHero, _name, _colour);
            
            for (int i = 0; i < PVP_GameManager.PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                // Slots holding -1 are empty party places and are skipped; other values index
                // PetMonsters.
                if (PVP_GameManager.PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    _ID = PVP_GameManager.PVPOpponentHero.PetMonsters[PVP_GameManager.PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID;
                    isHero = false;  //monster of trainer
                    AddHero(_ID, isHero, _name, _colour);
                
                }

             }
            ScrollingWorldSaveSystem.SaveSeenEnemiesStructArrayAndIndex(0);

        }

        public static void AddHero(int _ID, bool _isHero, string _name, Vector3 _colour)
        {
            // oppData is one static value, overwritten on every call before it is compared or
            // stored.
            oppData.ID = _ID;
            oppData.isHero = _isHero;
            oppData.name = _name;
            oppData.colour = _colour;

            // The oldest entry is dropped before the repeat check, so at the cap even a repeat
            // removes one entry.
            if (oppDatas.Count >= maxSize)
                oppDatas.RemoveAt(0);


            //duplicate coulour and hero id - if not duplicate add.
            if (!oppDatas.Contains(oppData))
            {
                if (!_isHero)
                {
                    oppData.isHero = false;
                }
                //add naw hero
                oppDatas.Add(oppData);
            }
            else //move to top
            {
                // Contains and IndexOf use the struct's default equality, so a repeat needs ID,
                // hero flag, name and colour all equal; it is moved to the end, the newest
                // position.
                oppDatas.RemoveAt(oppDatas.IndexOf(oppData));
                oppDatas.Add(oppData);
            }

    

        }

    }
}
