using System.Linq;

namespace PrilaTro
{
    /// <summary>
    /// All state is static and shared by player and opponent. Reset clears per-roll values, and
    /// ResetAtDungeonSetUp clears metrics for a new dungeon.
    /// </summary>
    class AttackPowerCalculator
    {
        internal static int Points; //This number is what gets multiplied by the AttackPower
        internal static float AttackPower;

        static float RawAttackOrRollValues; //The summed Dice values without all the extra bonuses factored in. Roll values could also contain the escape dice values used for returning to town
        static int NumberOfRolls;
        static float RawMultiplierAttackValues;
        static int RawPoisonDiceRollsValues;
        static int NumberOfPoisonAttackRolls;
        static int NumberOfMultiplierAttackRolls;

        static bool IsOpponent;　//Branch condition for player or opponent rollings
        static int CharacterLevel_OrRarity;　//Level value for Hero, Rariyt value for Monsters

        internal static int RiskyDiceRolled;　//Count of 1's
        internal static int RiskyDiceRolledRawValue;　//Sum of 1's
        static int FinalAttackValue; //The number that finally gets used to calculate for the Attack Power. 


        internal static int ActivePoisonPoints;　//UI indicator for poison damage
        internal static int ActiveAttackPoints;　//UI indicator for attack damage

        internal static int metrics_player_onesrolled;
        internal static int metrics_playerriskydicerolled; //identical to "RiskyDiceRolled"、but resets with each attack attempts
        internal static int metrics_attackertotaldicerolled;
        internal static int metrics_totalattackpoints; //"Cascading" base damage points. 
        internal static int metrics_totalpoisonpoints; //"Cascading" poison damage points. 
        internal static int metrics_totalhealthdicepoints; //"Cascading" heal points. includes from barrel, sword
        internal static int metrics_totalitemeffect; //"Cascading" item exceriment coefficient. Excessively weak effects are omitted. 1.0 is placed as default.
        
        internal static int metrics_enemy_onesrolled;
        internal static int metrics_enemy_totalattackpoints;
        internal static int metrics_enemy_totalpoisonpoints;
        internal static int metrics_enemy_totalitemeffect;
        internal static int metrics_enemy_totalhealthdice_enemy;
        
        internal static int metrics_shufflesused;

        internal static int metrics_defender_totaldicerolled;
        internal static int metrics_defender_totalriskydicerolled;
        

        internal static int metrics_DamageDealt_hero;
        internal static int metrics_DamageDealt_monster0;
        internal static int metrics_DamageDealt_monster1;
        internal static int metrics_DamageDealt_monster2;

        internal static int metrics_PhoenixUpUsed;
        internal static int metrics_softcurrencyearned;

        internal static int metrics_hardecurrency;

        internal static int metrics_TurnsTaken;
        internal static int metrics_HeroTurnsTaken;

        static bool PlayerTurn;
        

        public AttackPowerCalculator()
        {
        }

        internal static void DiceRolled(DiceType dicetype, int RollValue, SmartObject CharacterRollingDice)
        {
            
            // A turn is counted only when the side taking the turn changes. This is detected on
            // the first die rolled after the switch, so a turn with no rolls is not counted.
            if (PlayerTurn != Game1.PlayerTakingTurn)
            {
                PlayerTurn = Game1.PlayerTakingTurn;
                metrics_TurnsTaken++;
                if (PlayerTurn)
                {
                    metrics_HeroTurnsTaken++;
                }
            }
            
            //Dertermine the level or rarity for computing the factor rate of attack power
            if (Game1.PlayerTakingTurn)
            {
                metrics_attackertotaldicerolled++;
            }
            else
            {
                metrics_defender_totaldicerolled++;
            }

            // The last die rolled decides these values, so they describe whoever rolled most
            // recently.
            if (CharacterRollingDice.IsOpponnet)
            {
                IsOpponent = true;
                CharacterLevel_OrRarity = MonsterData.monstersdataobjects[CharacterRollingDice.TemplateCharacterArrayIndexID].Rarity;
            }
            else 
            {
                IsOpponent = false;
                CharacterLevel_OrRarity = CharacterRollingDice.battledata.CurrentXPLevel;
            }

            if (Dice.IsThisAnAttackDice(dicetype))
            {
                // A multiplier die clears the accumulated multiplier values and is not added to
                // the raw attack sum.
                if (Dice.IsThisAMultiplierDice(dicetype))
                {
                    //Reset the value when multiplier is detected. This Multiplier function is mutually exclusive with Item Effect System. 
                    RawMultiplierAttackValues = 0;
                    NumberOfMultiplierAttackRolls = 0;
                }
                else
                {
                    RawAttackOrRollValues += RollValue; //Count the Attack Dice (1~6
                    NumberOfRolls++;
                }

            }

            if (Dice.IsThisAPoisonDice(dicetype))
            {
                RawPoisonDiceRollsValues += RollValue;
                NumberOfPoisonAttackRolls++;
            }


            //Calculate the number of 1's rolled
            if (Dice.DoesThisDiceTypeRollAOne(dicetype))
            {
                RiskyDiceRolled++;

                //Count the number of 1's rolled regardless of the fact it is the attack, heal or poison phase

                if (Game1.PlayerTakingTurn)
                {
                    metrics_playerriskydicerolled++;
                }
                else
                {
                    metrics_defender_totalriskydicerolled++;
                }

                // The raw sum of ones is kept so the change can be worked out if a one is later
                // healed.
                RiskyDiceRolledRawValue += RollValue; //needed if you roll a 1, then get healed, this is needed to work out the delta talue


                //Add a new 1
                if (Game1.PlayerTakingTurn)
                {
                    // Only the player's ones spawn a new risky die.
                    Game1.riskydicecontroller.AddNewDice();
                }
            }

            
        }

        //Reset the attack value for the next Dice roll in the sequence. This needs to happed before the Item Effect System gets parsed through.
        internal static void AddBasePoints(int pointsbeforeitems, Hero hero)
        {
            
            Points = pointsbeforeitems;
            
            if (Game1.PlayerTakingTurn)
            {
            }
        }

        internal static void SetItemPoints(int pointsafteritems)
        {
            FinalAttackValue = pointsafteritems; //Final attack value after all the items 
        }

        /// <summary>
        /// Clears per-roll values only. The metrics_* totals carry on until ResetAtDungeonSetUp.
        /// </summary>
        internal static void Reset()
        {
            RawPoisonDiceRollsValues = 0;
            RawAttackOrRollValues = 0;
            NumberOfRolls = 0;
            RawMultiplierAttackValues = 0;
            NumberOfMultiplierAttackRolls = 0;
            NumberOfPoisonAttackRolls = 0;
            RiskyDiceRolled = 0;
            FinalAttackValue = 0;
            RiskyDiceRolledRawValue = 0;
            ActivePoisonPoints = 0;
            ActiveAttackPoints = 0;
        }

        internal static void ResetAtDungeonSetUp()　//Attack power calculator metrics
        {
            PlayerTurn = false;

            metrics_TurnsTaken = 0;
            metrics_TurnsTaken = 0;
            metrics_HeroTurnsTaken = 0;
            metrics_softcurrencyearned = 0;

            metrics_defender_totaldicerolled = 0;
            metrics_attackertotaldicerolled = 0;

            metrics_enemy_totalhealthdice_enemy = 0;
            metrics_totalhealthdicepoints = 0;
            metrics_shufflesused = 0;

            metrics_enemy_onesrolled = 0;
            metrics_player_onesrolled = 0;

            metrics_playerriskydicerolled = 0;
            metrics_defender_totalriskydicerolled = 0;


            metrics_totalattackpoints = 0;
            metrics_totalpoisonpoints = 0;
            metrics_totalitemeffect = 0;
            
            metrics_enemy_totalattackpoints = 0;
            metrics_enemy_totalpoisonpoints = 0;
            metrics_enemy_totalitemeffect = 0;

            metrics_DamageDealt_hero = 0;
            metrics_DamageDealt_monster0 = 0;
            metrics_DamageDealt_monster1 = 0;
            metrics_DamageDealt_monster2 = 0;

            metrics_PhoenixUpUsed = 0;

        }
        
        //Hero is 0 and monsters are 1,2,3
        private static int GetActiveCharacter_0Hero_123Mnsters(Hero hero, out int ArrayIndex)
        {
            // Returns 0 for the hero and 1..3 for party pets. The count goes up only for filled
            // slots, so empty slots (-1) do not shift the numbering. If no one is taking a turn,
            // it returns -1.
            int PlayerCharacterType = -1; //If still -1 at the end, this means we are getting an enemy character variable
            ArrayIndex = 0; //T default array index to zero, this allows us to get the stats for the hero

            if (hero.battledata.IsTakingTurnNow)
            {
                PlayerCharacterType = 0;
            }
            else //Find the pet monster thart is taking a turn now
            {
                int j = 1; // Because the 0 index is the hero who is playing taking his turn
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                  
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1) //if there is data in this location
                    {                       
                        // If more than one is marked as taking a turn, the last match wins.
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow == true)
                        {
                            PlayerCharacterType = j;
                            ArrayIndex = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                         
                        }
                        j++;
                    }

                }
            }

            return PlayerCharacterType;
        }

        //This is split off from another function because this function is better be placed in more centralized function than in the Battle.cs
        internal static void AttackPressed_DamageDone(int CurrentAttackValueWithItems, int CurrentPoisonAttackValue, int CurrentHealthBonusValue, Hero hero)
        {
            if (Game1.PlayerTakingTurn)
            {
                metrics_totalhealthdicepoints += CurrentHealthBonusValue;
                metrics_totalattackpoints += CurrentAttackValueWithItems;
                metrics_totalpoisonpoints += CurrentPoisonAttackValue;

                //Keep track of which character did damage
                int ArrayEntryIndex;
                // A result of -1 or above 3 matches no branch, so no per-character damage is
                // recorded, though the totals above are still added.
                int CharacterNumber = GetActiveCharacter_0Hero_123Mnsters(hero, out ArrayEntryIndex);
                if (CharacterNumber == 0)
                {
                    metrics_DamageDealt_hero += CurrentAttackValueWithItems;
                }
                else if (CharacterNumber == 1)
                {
                    metrics_DamageDealt_monster0 += CurrentAttackValueWithItems;
                }
                else if (CharacterNumber == 2)
                {
                    metrics_DamageDealt_monster1 += CurrentAttackValueWithItems;
                }
                else if (CharacterNumber == 3)
                {
                    metrics_DamageDealt_monster2 += CurrentAttackValueWithItems;
                }


            }
            else //Opponent 
            {
                
                metrics_enemy_totalattackpoints += CurrentAttackValueWithItems;
                metrics_enemy_totalpoisonpoints += CurrentPoisonAttackValue;
                metrics_enemy_totalhealthdice_enemy += CurrentHealthBonusValue;

               
            }
            
            

        }

        /// <summary>
        /// Maps FinalAttackValue to a level using fixed bands. For example, 450 gives 0.4 and 1999
        /// gives 1.0. Values of 2000 and above fall through to the starting 1.0, the maximum.
        /// Negative values give 0.
        /// </summary>
        internal static float GetAttackPower_ZeroToOne()
        {
            
            
            float Attck_Power = 1.0f;


            if (FinalAttackValue < 30)
            {
                Attck_Power = 0.0f;
            }
            else if (FinalAttackValue < 60)
            {
                Attck_Power = 0.05f;
            }
            else if (FinalAttackValue < 100)
            {
                Attck_Power = 0.1f;
            }
            else if (FinalAttackValue < 200)
            {
                Attck_Power = 0.15f;
            }
            else if (FinalAttackValue < 300)
            {
                Attck_Power = 0.2f;
            }
            else if (FinalAttackValue < 400)
            {
                Attck_Power = 0.3f;
                
            }
            else if (FinalAttackValue < 500)
            {
                Attck_Power = 0.4f;
               
            }
            else if (FinalAttackValue < 650)
            {
                Attck_Power = 0.5f;
                
            }
            else if (FinalAttackValue < 800)
            {
                Attck_Power = 0.6f;
                
            }
            else if (FinalAttackValue < 900)
            {
                Attck_Power = 0.7f;
                
            }
            else if (FinalAttackValue < 1000)
            {
                Attck_Power = 0.8f;
                
            }
            else if (FinalAttackValue < 1250)
            {
                Attck_Power = 0.9f;
                
            }
            else if (FinalAttackValue < 2000)
            {
                Attck_Power = 1.0f;
            }


            return Attck_Power;
        }








    }
}
