/*
 * Works out an elemental attack modifier from the attacker's and the target's element types,
 * builds a label naming the matchup, and formats the modifier as a signed percentage string for
 * display. The result is returned and also left in the static ElementAttackModifier and
 * S_ElementModifier fields, so anything reading those fields sees the values from the most recent
 * call. Each element gets +1 against the one it beats and -0.5 against the one that beats it: Fire
 * beats Forest, Water beats Fire and Forest beats Water. Same-element and Neutral matchups give 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
 internal static class Element_EffectsCalculator
    {
        /// <summary>
        /// Overwritten on every call to GetBaseValueForAttackMultiplier. It holds that call's
        /// returned modifier.
        /// </summary>
        internal static float ElementAttackModifier;
		/// <summary>
		/// Display text for the last computed modifier, such as "+100", "-50" or "0%".
		/// </summary>
		internal static string S_ElementModifier = string.Empty;
		public static float GetBaseValueForAttackMultiplier(BattleData attacker, BattleData Target, ItemsHeldByCharacter itemsofattacker, ItemsHeldByCharacter itemsofTarget, out string VsString )
        {
			
			// If the attacker's or the target's type matches none of the branches below, this
			// starting value of 1 stays in place. An attacker that matches no branch also leaves
			// the label prefix empty.
			ElementAttackModifier = 1f;
			VsString = string.Empty;
            if (attacker.ElementType == Element_Or_AttackType.Fire)
            {
				// The label is built in two parts: the attacker's prefix here, then the target's
				// element name appended further down.
				VsString = AllGameText.ElementCalculator_FireVs;
				
                if (Target.ElementType == Element_Or_AttackType.Fire)
                {
                    ElementAttackModifier = 0f;
                }
                else if (Target.ElementType == Element_Or_AttackType.Forest)
                {
                    ElementAttackModifier = 1f ;
                }
                else if (Target.ElementType == Element_Or_AttackType.Water)
                {
                    ElementAttackModifier = -0.5f;
                }
				else if (Target.ElementType == Element_Or_AttackType.Neutral)
				{
					ElementAttackModifier = 0f;
				}
            }
            else if (attacker.ElementType == Element_Or_AttackType.Water)
            {
				VsString = AllGameText.ElementCalculator_WaterVs;
				
                if (Target.ElementType == Element_Or_AttackType.Fire)
                {
                    ElementAttackModifier = 1;
                }
                else if (Target.ElementType == Element_Or_AttackType.Forest)
                {
                    ElementAttackModifier = -0.5f;
                }
                else if (Target.ElementType == Element_Or_AttackType.Water)
                {
                    ElementAttackModifier =  0f  ;
                }
				else if (Target.ElementType == Element_Or_AttackType.Neutral)
				{
					ElementAttackModifier = 0f;
				}
            }
            else if (attacker.ElementType == Element_Or_AttackType.Forest)
            {
				VsString = AllGameText.ElementCalculator_ForestVs;
				
                if (Target.ElementType == Element_Or_AttackType.Fire)
                {
                    ElementAttackModifier = -0.5f;
                }
                else if (Target.ElementType == Element_Or_AttackType.Forest)
                {
                    ElementAttackModifier = 0f;
                }
                else if (Target.ElementType == Element_Or_AttackType.Water)
                {
                    ElementAttackModifier = 1f;
                }
				else if (Target.ElementType == Element_Or_AttackType.Neutral)
				{
					ElementAttackModifier = 0f;
				}
            }
				else if (attacker.ElementType == Element_Or_AttackType.Neutral)
				{
					VsString = AllGameText.ElementCalculator_NeutralVs;
					
					if (Target.ElementType == Element_Or_AttackType.Fire)
					{
						ElementAttackModifier =  0f;
					}
					else if (Target.ElementType == Element_Or_AttackType.Forest)
					{
						ElementAttackModifier =  0f ;
					}
					else if (Target.ElementType == Element_Or_AttackType.Water)
					{
						ElementAttackModifier = 0f;
					}
					else if (Target.ElementType == Element_Or_AttackType.Neutral)
					{
						ElementAttackModifier = 0f;
					}
				}
			
			//ELement String....
			if(Target.ElementType == Element_Or_AttackType.Fire)
			{
				VsString += AllGameText.ElementCalculator_Fire; 
			
			}
				else if (Target.ElementType == (Element_Or_AttackType.Forest))
				{
					VsString += AllGameText.ElementCalculator_Forest; 
			
				}
			else if (Target.ElementType == Element_Or_AttackType.Water) 
			{
				VsString += AllGameText.ElementCalculator_Water;
			
			}
			
			else if (Target.ElementType == Element_Or_AttackType.Neutral) 
			{
				VsString += AllGameText.ElementCalculator_Neutral;
			
			}
			
			//Set up the modifier Sting to show the player .....
			S_ElementModifier = "0%";
			// A zero modifier keeps the "0%" set just above.
			if( ElementAttackModifier == 0)
			{
				
			}
			else if(ElementAttackModifier >0)
			{
				// Example: a Fire attacker against a Forest target gives 1, so 1 * 100 = 100 and
				// the text is "+100".
				S_ElementModifier = "+"+((int)(ElementAttackModifier*100));
			}
			else if(ElementAttackModifier <0)
			{
				// The minus sign comes from the number itself: -0.5 * 100 = -50, cast to int and
				// concatenated to give "-50".
				S_ElementModifier = string.Empty + (int)(ElementAttackModifier*100);
			}
			//Finally return the result.....
			
            return ElementAttackModifier;
        }
    }
}
