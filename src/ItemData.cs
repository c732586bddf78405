/*
 * Holds the fixed data for one catalogue item in public fields, all set by a single constructor.
 * ItemEffectsCalculator looks items up by ID in ItemArray.itemsArray. It sums the attack mods of
 * the attacker's items and the defence mods of the defender's items, and reads them as percentage
 * points.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Static data for one item: display text, the sprite rectangle, a special effect, and
    /// per-element attack and defence modifiers. ItemEffectsCalculator adds these modifiers up as
    /// percentage points, and GetDefenceString shows them as they are.
    /// </summary>
    public class ItemData
    {
        public string Description;
        public string Name;
        public string SpecialDescription;
        public SpecialItemEffect SpecialitemEffect;
        public float SpecialItemEffectValue;
        
        private bool ValuesArePercent;
        /// <summary>
        /// The attack mods come in a fire, forest and water set plus a neutral AttackMod.
        /// SetMultipliers picks the one that matches the attacker's element.
        /// </summary>
        public float FireAttackMod;
        public float ForestAttackMod;
        public float WaterAttackMod;
        /// <summary>
        /// The defence mods are summed over the defender's items by GetDefenceMultipliers. They are
        /// subtracted from the attack bonus according to the attacker's element.
        /// </summary>
        public float FireDefenceMod;
        public float ForestDefenceMod;
        public float WaterDefenceMod;
        public float NeutralMod;
        public float AttackMod;
        public float AttackDefenceMod;
        public float PosionMod;
        public float PosionDefenceMod;
        public float HealthMod;
        public float HealthDefenceMod;
        /// <summary>
        /// This is the source rectangle of the item's sprite in its texture, using the XNA
        /// Rectangle type.
        /// </summary>
        public Rectangle DrawRect;
        public int Rarity;
        public int Split;
        public int MinimumPlayerLevel;
        Element_Or_AttackType ElemenToSplit;
        /// <summary>
        /// The argument order differs from the field order. All six attack mods, ending with poison
        /// and health, come before the six defence mods in the same order. A caller who swaps two
        /// floats gets no compile error. _AttackDamageDefenceMod fills AttackDefenceMod.
        /// </summary>
        public ItemData(string name, string description, string specialdexcription, Microsoft.Xna.Framework.Rectangle drawrectangle,
            SpecialItemEffect specialitemeffect,float specialitemeffectvalue,float _FireAttackMod,float _ForestAttackMod, float _WaterAttackMod, float _AttackMod, 
            float _PosionMod, float _HealthMod, float _FireDefenceMod, float _ForestDefenceMod, float _WaterDefenceMod, float _AttackDamageDefenceMod,
            float _PosionDefenceMod,float _HealthDefwnceMod, int _Split,Element_Or_AttackType elementtosplit,int _Rarity,
              int _MinimumPlayerLevel)
        {
            Name = name;
            Description = description;
            SpecialDescription = specialdexcription;
             DrawRect = drawrectangle;
             SpecialitemEffect = specialitemeffect;
             SpecialItemEffectValue = specialitemeffectvalue;
            FireAttackMod =  _FireAttackMod;
            ForestAttackMod = _ForestAttackMod;
            WaterAttackMod = _WaterAttackMod;
            FireDefenceMod = _FireDefenceMod;
            ForestDefenceMod = _ForestDefenceMod;
            WaterDefenceMod = _WaterDefenceMod;
            AttackMod =  _AttackMod;
            AttackDefenceMod = _AttackDamageDefenceMod;
            PosionMod = _PosionMod;
            PosionDefenceMod = _PosionDefenceMod;
            HealthMod = _HealthMod;
            HealthDefenceMod = _HealthDefwnceMod;
            // Split and ElemenToSplit are stored together. ElemenToSplit is private, and nothing
            // in this class reads it.
            Split = _Split;
            ElemenToSplit = elementtosplit;
            Rarity = _Rarity;
            MinimumPlayerLevel = _MinimumPlayerLevel;
        }
    }
}
