/*
 * Describes one monster that can be placed in the tower. It extends the shared boss data with the
 * floor range the monster may appear on and a flag for whether it has already been used in the
 * current tower.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro.RiskyTower
{
    class RiskyTowerMonsterDataObject : BossData
    {
        public int LowestLevelCanAppear;
        public int HighestLevelCanAppear;
        public bool HasAppearedInThisTower;
        public DiceType[] ActiveDiceList;


        public RiskyTowerMonsterDataObject(string _BossName, int _health, DiceType[] _dicetypes, int[] _itemsbyID, float _scaleMultiplier, int _LowestLevelCanAppear, int _HighestLevelCanAppear)
        {
            AssociatedLevel = -1; //When the mosnter is added to the Tower this will be set                
            BossName = _BossName;
            Health = _health;
            // The caller's array is stored by reference, so later changes to it show up here.
            ActiveDiceList = _dicetypes;
            ItemsbyID = _itemsbyID;
            ScaleMultiplier = _scaleMultiplier;
            LowestLevelCanAppear = _LowestLevelCanAppear;
            HighestLevelCanAppear = _HighestLevelCanAppear;
            HasAppearedInThisTower = false;
            
        }
    }
}
