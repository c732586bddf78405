/*
 * Turns the items held by an attacker and a defender into percentage-point bonuses, all kept in
 * static fields shared across calls. SetAttackerElement and SetDefenderEnemyElement must run first
 * to record each side's element and up to four item IDs. GetTotalPercentModifier then refreshes
 * the defender's defence sums and the attacker's attack sums, and combines them with the element
 * matchup into OverAllPercentBonus. ConvertAttackPointsToValueWithItems turns that bonus into
 * points. GetValuesFromItems reuses the pre-matchup bonus for attack and adds per-item poison and
 * health points. An item ID of 0 counts as an empty slot.
 */
using System;
using PrilaTro;

namespace PrilaTro
{
    /// <summary>
    /// Items baiscally give you multipliers based on how well they are matched up.
    /// The multipliers are added together and then applied to the base score.
    /// </summary>
    internal static class ItemEffectsCalculator
    {
        /// <summary>
        /// Each array holds exactly four IDs from GetArrayFromItemsHeld. Only entries above zero
        /// are looked up in ItemArray.itemsArray.
        /// </summary>
        private static int[] ItemsArrayofIDsForEnemy;
        private static int[] ItemsArrayIDsForAttacker; 
        //defence multipliers
        internal static float NeutralDefenceMultiplier;
        internal static float PoisonDefenceMultiplier;
        internal static float HealthDefenceMultiplier;
        internal static float ForestDefenceMultiplier;
        internal static float FireDefenceMultiplier;
        internal static float WaterDefenceMultiplier;
        //attack multipliers
        internal static float NeutralAttackMultiplier;
        internal static float PoisonAttackMultiplier;
        internal static float HealthAttackMultiplier;
        internal static float FireAttackMultiplier;
        internal static float WaterAttackMultiplier;
        internal static float ForestAttackMultiplier;
        //The overall (subtraction of defence multiplier from attacker) multiplier
        internal static float OverAllMultiplier_WithoutReductionAndElementVElemnt ;
        /// <summary>
        /// This is the final bonus in percentage points. For example, 235 means the attack is
        /// scaled by 2.35.
        /// </summary>
        internal static float OverAllPercentBonus;
        internal static Element_Or_AttackType ElementOfAttacker;
        internal static Element_Or_AttackType ElementOfDefender;
        /// <summary>
        /// These display strings change only when some defence sum is non-zero. Otherwise they keep
        /// the text from an earlier defender, and DefenceHasValue is false.
        /// </summary>
        internal static string S_StandardAttackDefenceMultiplier = string.Empty;
        internal static string S_PoisonDefenceMultiplier = string.Empty;
        internal static string S_HealthDefenceMultiplier = string.Empty;
        internal static string S_ForestDefenceMultiplier = string.Empty;
        internal static string S_FireDefenceMultiplier = string.Empty;
        internal static string S_WaterDefenceMultiplier = string.Empty;
        internal static bool DefenceHasValue;
        internal static bool DisplayMultiplier;

        /// <summary>
        /// Records the attacker's element and its first four item IDs. It must run before
        /// SetMultipliers or GetTotalPercentModifier, which read this array.
        /// </summary>
        public static void SetAttackerElement(SmartObject PlayerHeroOrMonster)
        {

            ElementOfAttacker = PlayerHeroOrMonster.battledata.ElementType;
            ItemsArrayIDsForAttacker = GetArrayOfIndexesFromSmartObject(PlayerHeroOrMonster);
        }
        public static void SetDefenderEnemyElement(SmartObject DefendingEnemy)
        {
            ElementOfDefender = DefendingEnemy.battledata.ElementType;
            ItemsArrayofIDsForEnemy = GetArrayOfIndexesFromSmartObject(DefendingEnemy);
            
            
            
        }

        /// <summary>
        /// Scales by bonus/100, clamps at zero and truncates. For example, 40 attack with a bonus
        /// of 235 gives 94. Any negative bonus gives 0. The bonus is whatever
        /// GetTotalPercentModifier computed last.
        /// </summary>
        internal static int ConvertAttackPointsToValueWithItems(int CurrentAttackValue)
        {
            float ItemsValue = CurrentAttackValue * (0.01f * OverAllPercentBonus);
            ItemsValue = Math.Max(ItemsValue, 0);
            return (int)ItemsValue;
        }
        internal static void GetTotalPercentModifier()
        {
            // This also calls SetMultipliers, so both the defender's defence sums and the
            // attacker's attack sums are fresh before they are read below.
            GetDefenceMultipliers();
            OverAllPercentBonus = 0.0f;
            float ElemntVElementMultiplier = GetElementVElementMultiplier(ElementOfAttacker, ElementOfDefender);
            // The factor becomes points: 2 gives 200, 0.5 gives 50 and a neutral or same-element
            // fight gives 100. That way a bonus of 0 still leaves the attack at its plain value.
            ElemntVElementMultiplier = ElemntVElementMultiplier * 100.0f;

            bool ElementMatchUpOccuring = false;

            // In a favourable matchup the attacker's own element multiplier is added here. It is
            // added again in the attacker block below, so it counts twice.
            if (ElementOfAttacker == Element_Or_AttackType.Fire && ElementOfDefender == Element_Or_AttackType.Forest)
            {
                OverAllPercentBonus = OverAllPercentBonus + (FireAttackMultiplier);
                ElementMatchUpOccuring = true;
            }
            else if(ElementOfAttacker == Element_Or_AttackType.Forest && ElementOfDefender == Element_Or_AttackType.Water)
            {
                OverAllPercentBonus = OverAllPercentBonus + (ForestAttackMultiplier);
                ElementMatchUpOccuring = true;
            }
            else if (ElementOfAttacker == Element_Or_AttackType.Water && ElementOfDefender == Element_Or_AttackType.Fire)
            {
                OverAllPercentBonus = OverAllPercentBonus + (WaterAttackMultiplier);
                ElementMatchUpOccuring = true;
            }

            // Without a favourable matchup, the multiplier that matches the defender's element is
            // added instead. A neutral defender contributes only half the neutral multiplier.
            if (ElementOfDefender == Element_Or_AttackType.Forest && !ElementMatchUpOccuring)
            {
                OverAllPercentBonus = OverAllPercentBonus + (ForestAttackMultiplier);
            }
            if (ElementOfDefender == Element_Or_AttackType.Water && !ElementMatchUpOccuring)
            {
                OverAllPercentBonus = OverAllPercentBonus + (WaterAttackMultiplier);
            }
            if (ElementOfDefender == Element_Or_AttackType.Fire && !ElementMatchUpOccuring)
            {
                OverAllPercentBonus = OverAllPercentBonus + (FireAttackMultiplier);
            }
            if (ElementOfDefender == Element_Or_AttackType.Neutral && !ElementMatchUpOccuring)
            {
                OverAllPercentBonus = OverAllPercentBonus + (NeutralAttackMultiplier*0.5f);
            }
            float NeutralDefenceAttackMultiplier = 1.0f;
            if (ElementOfDefender == Element_Or_AttackType.Neutral)
            {
                NeutralDefenceAttackMultiplier = 1.0f;
            }

            // The attacker's own element multiplier is always added once here.
            if (ElementOfAttacker == Element_Or_AttackType.Fire)
            {
                OverAllPercentBonus = OverAllPercentBonus + (FireAttackMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Water)
            {
                OverAllPercentBonus = OverAllPercentBonus + (WaterAttackMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Forest)
            {
                OverAllPercentBonus = OverAllPercentBonus + (ForestAttackMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Neutral)
            {
                OverAllPercentBonus = OverAllPercentBonus + (NeutralAttackMultiplier);
            }

            // Defence works down from 100. In the unfavourable matchups (fire against water,
            // forest against fire, water against forest) the defender's defence sum for the
            // attacker's element is subtracted here and again just below. In every other matchup
            // it is subtracted once.
            float DefenceMultiplierPercent = 100.0f;
            ElementMatchUpOccuring = false;
            //Attacker
            if (ElementOfAttacker == Element_Or_AttackType.Fire && ElementOfDefender == Element_Or_AttackType.Water)
            {
                DefenceMultiplierPercent = DefenceMultiplierPercent - (FireDefenceMultiplier);
                ElementMatchUpOccuring = true;
            }
            else if(ElementOfAttacker == Element_Or_AttackType.Forest && ElementOfDefender == Element_Or_AttackType.Fire)
            {
                DefenceMultiplierPercent = DefenceMultiplierPercent - (ForestDefenceMultiplier);
                ElementMatchUpOccuring = true;
            }
            else if (ElementOfAttacker == Element_Or_AttackType.Water && ElementOfDefender == Element_Or_AttackType.Forest)
            {
                DefenceMultiplierPercent = DefenceMultiplierPercent - (WaterDefenceMultiplier);
                ElementMatchUpOccuring = true;
            }
            if (ElementOfAttacker == Element_Or_AttackType.Fire)
            {
                DefenceMultiplierPercent = DefenceMultiplierPercent - (FireDefenceMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Water)
            {
                DefenceMultiplierPercent = DefenceMultiplierPercent - (WaterDefenceMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Forest)
            {
                DefenceMultiplierPercent = DefenceMultiplierPercent - (ForestDefenceMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Neutral)
            {
                DefenceMultiplierPercent = DefenceMultiplierPercent - (NeutralDefenceMultiplier);
            }
            // This turns the remainder into the amount taken away. For example, fire against water
            // with FireDefenceMultiplier 10 leaves 100-10-10 = 80, so 20 points are removed.
            DefenceMultiplierPercent = 100.0f - DefenceMultiplierPercent;
            
              OverAllMultiplier_WithoutReductionAndElementVElemnt = OverAllPercentBonus;

            // Trace for a fire attacker against a forest defender, with 20 from fire items and 5
            // from fire defence. The bonus is 20+20 = 40, plus 200 for the element, minus 5 for
            // defence, which gives 235.
            OverAllPercentBonus = OverAllPercentBonus + ElemntVElementMultiplier;
            OverAllPercentBonus = OverAllPercentBonus - DefenceMultiplierPercent;
        }

       /// <summary>
       /// Water beats fire, fire beats forest and forest beats water, each giving 2. The reverse of
       /// each gives 0.5. Same elements and any pairing with neutral give 1.
       /// </summary>
       internal static float GetElementVElementMultiplier(Element_Or_AttackType Attacker, Element_Or_AttackType Defender)
       {
           float overallmultiplier = 1.0f;
           if (Attacker == Element_Or_AttackType.Water && Defender == Element_Or_AttackType.Fire)
           {
               overallmultiplier = 2.0f;
           }
           else if (Attacker == Element_Or_AttackType.Fire && Defender == Element_Or_AttackType.Forest)
           {
               overallmultiplier = 2.0f;

           }
           else if (Attacker == Element_Or_AttackType.Forest && Defender == Element_Or_AttackType.Water)
           {
               overallmultiplier = 2.0f;

           }
           else if (Attacker == Element_Or_AttackType.Water && Defender == Element_Or_AttackType.Forest)
           {
               overallmultiplier = 0.5f;
           }
           else if (Attacker == Element_Or_AttackType.Forest && Defender == Element_Or_AttackType.Fire)
           {
               overallmultiplier = 0.5f;
           }
           else if (Attacker == Element_Or_AttackType.Fire && Defender == Element_Or_AttackType.Water)
           {
               overallmultiplier = 0.5f;
           }
           return overallmultiplier;
       }

       /// <summary>
       /// SetMultipliers runs first, so the attacker ID array must already be set. Attack uses the
       /// stored pre-matchup bonus. Poison and health are rounded item by item. For example, 3
       /// poison points with two 10% items gives ceil(0.3) twice, which is 2 rather than 1.
       /// </summary>
       public static void GetValuesFromItems(Player player, SmartObject[] Monsters, int AttackPointsToAdd,
           int PoisonPointsToAdd, int HealthPointsToAdd, out int ItemsAttackPointsToBeAdded,
           out int Items_PoisonPointsToBeAdded, out int Items_HealthPointsToBeAdded, Game1 Game1Instance)
        {
            ItemsAttackPointsToBeAdded = 0;
            Items_PoisonPointsToBeAdded = 0;
            Items_HealthPointsToBeAdded = 0;

            SetMultipliers();
            ItemsAttackPointsToBeAdded = ItemsAttackPointsToBeAdded +
                GetRoudedUpOrDown(AttackPointsToAdd, OverAllMultiplier_WithoutReductionAndElementVElemnt);
            
            
                      
            for (int i = 0; i < ItemsArrayIDsForAttacker.Length; i++)
            {
                if (ItemsArrayIDsForAttacker[i] > 0)
                {
                    Items_PoisonPointsToBeAdded = Items_PoisonPointsToBeAdded +
                        GetRoudedUpOrDown(PoisonPointsToAdd, ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].PosionMod);
                    Items_HealthPointsToBeAdded = Items_HealthPointsToBeAdded +
                        GetRoudedUpOrDown(HealthPointsToAdd, ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].HealthMod);
                        
                    
                }
            }
        }

        /// <summary>
        /// Sums the attacker's item bonuses per element. For each item, the mod for the attacker's
        /// own element is added in full. For every other element only its excess over that
        /// own-element mod is added, and only when positive. For example, a fire attacker with fire
        /// 10, water 25 and neutral 5 gets fire +10, water +15 and neutral +0. If the element is
        /// none of the four, every positive mod is added in full. Defence sums are not touched
        /// here.
        /// </summary>
        internal static void SetMultipliers()
        {
            ForestAttackMultiplier = 0.0f;
            FireAttackMultiplier = 0.0f;
            WaterAttackMultiplier = 0.0f;
            NeutralAttackMultiplier = 0.0f;
            PoisonAttackMultiplier = 0.0f;
            HealthAttackMultiplier = 0.0f;

            for (int i = 0; i < ItemsArrayIDsForAttacker.Length; i++)
            {
                if (ItemsArrayIDsForAttacker[i] > 0)
                {
                    float AttackMultiplier = 0.0f;

                    //Work out the bonus for the attackers element
                    if (ElementOfAttacker == Element_Or_AttackType.Neutral)
                    {
                        AttackMultiplier = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].AttackMod;
                    }

                    else if (ElementOfAttacker == Element_Or_AttackType.Fire)
                    {
                        AttackMultiplier = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].FireAttackMod;
                    }
                    else if (ElementOfAttacker == Element_Or_AttackType.Forest)
                    {
                        AttackMultiplier = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].ForestAttackMod;
                    }
                    else if (ElementOfAttacker == Element_Or_AttackType.Water)
                    {
                        AttackMultiplier = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].WaterAttackMod;
                    }

                    if (ElementOfAttacker != Element_Or_AttackType.Neutral)
                    {
                        float value = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].AttackMod - AttackMultiplier;
                        if (value > 0)
                        { NeutralAttackMultiplier = NeutralAttackMultiplier + value; }
                    }
                    else
                    {
                        NeutralAttackMultiplier = NeutralAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].AttackMod;
                    }
                    if (ElementOfAttacker != Element_Or_AttackType.Forest)
                    {
                        float xvalue = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].ForestAttackMod - AttackMultiplier;
                        if (
                            xvalue >0)
                        { ForestAttackMultiplier = ForestAttackMultiplier + xvalue; }
                    }
                    else
                    {
                        ForestAttackMultiplier = ForestAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].ForestAttackMod;
                    }
                    if (ElementOfAttacker != Element_Or_AttackType.Fire)
                    {
                        float fvalue = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].FireAttackMod- AttackMultiplier;
                        if (fvalue > 0)
                        {
                            FireAttackMultiplier = FireAttackMultiplier + fvalue; }
                    }
                    else
                    {
                        FireAttackMultiplier = FireAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].FireAttackMod;
                    }
                    if (ElementOfAttacker != Element_Or_AttackType.Water)
                    {
                        float wvalue = ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].WaterAttackMod - AttackMultiplier;
                        if (wvalue > 0)
                        { WaterAttackMultiplier = WaterAttackMultiplier + wvalue; }
                    }
                    else
                    {
                        WaterAttackMultiplier = WaterAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].WaterAttackMod;
                    }
                    PoisonAttackMultiplier = PoisonAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].PosionMod; ;
                    HealthAttackMultiplier = HealthAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[i]].HealthMod;
                   
                }
            }
        }

        /// <summary>
        /// Adds up each defence mod over the defender's non-empty item slots, starting from zero on
        /// each call. It then refreshes the attacker sums through SetMultipliers.
        /// </summary>
        internal static void GetDefenceMultipliers()
        {
            NeutralDefenceMultiplier = 0.0f;
            PoisonDefenceMultiplier = 0.0f;
            HealthDefenceMultiplier = 0.0f;
            ForestDefenceMultiplier = 0.0f;
            FireDefenceMultiplier = 0.0f;
            WaterDefenceMultiplier = 0.0f;

            for (int i = 0; i < ItemsArrayofIDsForEnemy.Length; i++)
            {
                if (ItemsArrayofIDsForEnemy[i] > 0)
                {
                    NeutralDefenceMultiplier = NeutralDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[i]].AttackDefenceMod;
                    PoisonDefenceMultiplier = PoisonDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[i]].PosionDefenceMod;
                    HealthDefenceMultiplier = HealthDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[i]].HealthDefenceMod;
                    ForestDefenceMultiplier = ForestDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[i]].ForestDefenceMod;
                    FireDefenceMultiplier = FireDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[i]].FireDefenceMod;
                    WaterDefenceMultiplier = WaterDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[i]].WaterDefenceMod;
                   
                }
            }

            SetMultipliers();


            // The strings are rebuilt only when at least one sum is non-zero. DefenceHasValue
            // tells readers whether they belong to the current defender.
            DefenceHasValue = false;
               if (NeutralDefenceMultiplier != 0 || PoisonDefenceMultiplier != 0
                || HealthDefenceMultiplier != 0 || ForestDefenceMultiplier != 0 ||  FireDefenceMultiplier != 0 || WaterDefenceMultiplier != 0)
            {
                   DefenceHasValue = true;
                   S_StandardAttackDefenceMultiplier = GetDefenceString(NeutralDefenceMultiplier);
                   S_PoisonDefenceMultiplier =  GetDefenceString(PoisonDefenceMultiplier);
                   S_HealthDefenceMultiplier =  GetDefenceString(HealthDefenceMultiplier);
                   S_ForestDefenceMultiplier = GetDefenceString(ForestDefenceMultiplier);
                   S_FireDefenceMultiplier = GetDefenceString(FireDefenceMultiplier);
                   S_WaterDefenceMultiplier = GetDefenceString(WaterDefenceMultiplier);
               }
        }

        internal static void CombineDefenceAndATtackItems()
        {
            

            // This sets only the display flag. No multipliers are combined here.
            DisplayMultiplier = true;
        }

        /// <summary>
        /// Truncation goes toward zero, so 12.9 shows as "+12%". A value such as -0.5 shows as
        /// "0%", because the sign test sees a negative but the cast gives 0.
        /// </summary>
        private static string GetDefenceString(float Value)
        {
            string Message_Increment = string.Empty;
            if (Value > 0)
            {
                Message_Increment = "+";
            }

            // The value is in percentage points and truncated, so 25 shows as "+25%". Zero shows
            // as "0%" with no sign, and negatives carry their own minus sign.
            Message_Increment = Message_Increment + string.Empty + (int)(Value);
            Message_Increment = Message_Increment + "%";
            return Message_Increment;

        }

        /// <summary>
        /// Rounds away from zero and returns 0 for a zero product. For example, 7 at 15% is 1.05
        /// and gives 2, while -7 at 15% gives -2. A single point with any non-zero percent
        /// therefore yields at least one point of that sign.
        /// </summary>
        private   static int GetRoudedUpOrDown(int Value, float Percent)
        {
            float x = ((float)Value * (Percent*0.01f));

            int ReturnValue=0;
            if (x < 0)
            {
                ReturnValue= (int)System.Math.Floor(x);
            }
            else if (x > 0)
            {
                ReturnValue = (int)System.Math.Ceiling(x);
            }
            return ReturnValue;
        }

        #region GetArrayofItemIDs
        /// <summary>
        /// The result always has four entries. Items past the fourth are ignored, and unused slots
        /// stay 0, which the callers treat as empty.
        /// </summary>
        public static int[] GetArrayFromItemsHeld(Item[] itemsArray)
        {
            int[] ReturnArray = new int[4];
            for (int i = 0; i < itemsArray.Length; i++)
            {
                if (i < 4)
                {
                    ReturnArray[i] = itemsArray[i].ItemID;
                }
              
            }
            return ReturnArray;
        }


     

        /// <summary>
        /// Refreshes only the attacker's item IDs and leaves ElementOfAttacker unchanged.
        /// </summary>
        internal static void SetAttackerItemIDArray( SmartObject Attacker)
        {
            ItemsArrayIDsForAttacker = new int[4];
            ItemsArrayIDsForAttacker = GetArrayFromItemsHeld(Attacker.battledata.itemsheld.items);
        }

        /// <summary>
        /// Returns the four-entry ID array for any object's held items, without storing it.
        /// </summary>
        public static int[] GetArrayOfIndexesFromSmartObject(SmartObject Attacker)
        {
            int[] ReturnArray = new int[4];

                ReturnArray = GetArrayFromItemsHeld(Attacker.battledata.itemsheld.items);
            return ReturnArray;

        }

        #endregion
    }
}
