/*
 * Builds the "fight" analytics event at the end of a battle. SetFight opens the event and copies
 * values into it from many places: the hero and up to three party monsters, per-battle counters
 * kept as statics on AttackPowerCalculator, shop-item flags on Player, the current mode and map
 * from Game1 and DailyDungeon, and the defending monsters passed in. It then closes the event with
 * KeenClose. SetFight also writes its battle id into pvp_results.UniqueEventID, and it reports
 * whatever id SetAllFightBattleID last generated, so that call must come before the fights it
 * groups. The counters are only read here, never reset.
 */
#define CONSUME_CALORIES

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro.Metrics
{
    class fight
    {      
        /// <summary>
        /// Starts as a single space, which is what gets reported if SetFight runs before
        /// SetAllFightBattleID has ever been called. After that it keeps its value across fights
        /// until the next SetAllFightBattleID.
        /// </summary>
        internal static string AllFightBattleID=" ";
        public fight()
        {

       
        }

        /// <summary>
        /// Replaces the shared id with a new one from UniqueIdentifier. Every SetFight call made
        /// after this reports the same value as battle_all_fight_id.
        /// </summary>
        public static void SetAllFightBattleID()
        {
            Metrics.fight.AllFightBattleID = UniqueIdentifier.GenerateUniqueIdentifier();
        }
        /// <summary>
        /// Reports one fight. monsters is the defending party and may contain null slots;
        /// RoomWasWon and isquit are passed through as is_win and is_quit. All fields are added
        /// between KeenStart and KeenClose, in the order below.
        /// </summary>
        public static void SetFight(Player localplayer, Hero hero, SmartObject []monsters, bool RoomWasWon, bool isquit)
        {
            // Set to true right here, so the body runs on every call.
            bool IsActive = true;

            if (IsActive)
            {
                string eventname = "fight";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                int intValToUse = 0;
                string name = "null";

                // Hands this fight's id to pvp_results through a shared static, so that static
                // holds the id of the most recent fight.
                Metrics.pvp_results.UniqueEventID = style1;

                SollenexApple.mInstance.KeenAddEvent("battle_id", style1);

                SollenexApple.mInstance.KeenAddEvent("battle_all_fight_id", AllFightBattleID);

                // With no hero name, attacker_hero_name is left out of the event entirely rather
                // than sent with a placeholder.
                if (hero.CharacterName != null)
                {
                    name = hero.CharacterName;
                    SollenexApple.mInstance.KeenAddEvent("attacker_hero_name", name);
                }

                intValToUse = hero.battledata.CurrentXPLevel;
                SollenexApple.mInstance.KeenAddEvent("attacker_hero_level", intValToUse);

              
                
                
               

                // From here on, most numbers are static counters on AttackPowerCalculator.
                // SetFight only reads them, so they hold whatever the battle code has accumulated.
                intValToUse = AttackPowerCalculator.metrics_player_onesrolled;
                SollenexApple.mInstance.KeenAddEvent("attacker_ones_rolled", intValToUse);


                intValToUse = AttackPowerCalculator.metrics_DamageDealt_hero;
                SollenexApple.mInstance.KeenAddEvent("attacker_hero_damage_dealt", intValToUse);

                intValToUse = hero.battledata.Health;
                SollenexApple.mInstance.KeenAddEvent("attacker_hero_health_remain", intValToUse);

                
                // Counts the party monsters that passed every null check and decides which
                // numbered slot (1 to 3) the next one fills.
                int MonstersInPartyCounter = 0;

                // Walks the party index array in order. An entry below 0 is an empty slot, and a
                // monster missing its object, battle data or name is skipped without using up a
                // slot. Damage comes from metrics_DamageDealt_monster0/1/2 by slot number, not by
                // array position: with indices [-1, 4, 2], pet 4 fills slot 1 and gets monster0's
                // damage, and pet 2 fills slot 2 with monster1's. A fourth valid monster still
                // raises the counter but adds no fields.
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster != null)
                        {
                            if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata != null)
                            {
                                if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName != null)
                                {


                                    if (MonstersInPartyCounter == 0)
                                    {
                                        name = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_name", name);


                                        intValToUse = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_level", intValToUse);

                                       

                                        intValToUse = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_health_remain", intValToUse);
                                      
                                  
                                        intValToUse = AttackPowerCalculator.metrics_DamageDealt_monster0;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_damage_dealt", intValToUse);



                                    }
                                    else if (MonstersInPartyCounter == 1)
                                    {
                                        name = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_name", name);


                                        intValToUse = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_level", intValToUse);

                                        intValToUse = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_health_remain", intValToUse);

                                   
                                        intValToUse = AttackPowerCalculator.metrics_DamageDealt_monster1;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_damage_dealt", intValToUse);

                                    }

                                    else if (MonstersInPartyCounter == 2)
                                    {
                                        name = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_name", name);


                                        intValToUse = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_level", intValToUse);

                                        intValToUse = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_health_remain", intValToUse);

                                 
                                        intValToUse = AttackPowerCalculator.metrics_DamageDealt_monster2;
                                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_damage_dealt", intValToUse);

                                    }

                                    MonstersInPartyCounter++;
                                }
                            }


                        }
                    }

                }

                // Pads the empty slots so the event always carries all twelve attacker_monster
                // fields. The three ifs run one after another because each one raises the counter.
                // With one monster found, the counter is 1, so slots 2 and 3 are filled with the
                // string "null", which also replaces the numeric level, health and damage.
                if (MonstersInPartyCounter < 3)
                {
                    if (MonstersInPartyCounter == 0)
                    {

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_name", "null");


                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_level", "null");



                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_health_remain", "null");

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_damage_dealt", "null");

                        MonstersInPartyCounter++;

                    }
                    if (MonstersInPartyCounter == 1)
                    {

                        name = "no enemy in this slot";
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_name", "null");

                       
                       
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_level", "null");
                     

                        
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_health_remain", "null");
                     

                        
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_damage_dealt", "null");

                        MonstersInPartyCounter++;
                        
                    }

                    if (MonstersInPartyCounter == 2)
                    {
                        name = "no enemy in this slot";
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_name", "null");
                       
                       
                        intValToUse = -1;
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_level", "null");
                       
                       
                        intValToUse = -1;
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_health_remain", "null");
                      
                       
                        intValToUse = -1;
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_damage_dealt", "null");


                    }
                }


                // Attacker totals for the whole fight: risky dice, all dice, and the attack,
                // poison and health points rolled.
                intValToUse = AttackPowerCalculator.metrics_playerriskydicerolled;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_risky_dice_rolled", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_attackertotaldicerolled;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_dice_rolled", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_totalattackpoints;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_ap", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_totalpoisonpoints;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_pp", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_totalhealthdicepoints;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_hp", intValToUse);

                

                // Shop-item state is read from static Player fields, so it reflects what is active
                // at the moment of reporting.
                intValToUse = Player.ShopItems_CurrentXPMultiplierItemLevel;
                SollenexApple.mInstance.KeenAddEvent("attacker_xp_boost_multiplier", intValToUse);

                SollenexApple.mInstance.KeenAddEvent("attacker_monster_catcher", Player.ShopItems_MonsterCatcherActive);



                SollenexApple.mInstance.KeenAddEvent("attacker_xp_focus", Player.ShopItems_XPFocusActive);

                // The XP shield is sent as 0 or 1, while the monster catcher and XP focus flags
                // above are sent as they are.
                intValToUse = 0;
                if (Player.ShopItems_XPShieldActive)
                {
                    intValToUse = 1;
                }
                SollenexApple.mInstance.KeenAddEvent("attacker_xp_shield", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_PhoenixUpUsed;
                SollenexApple.mInstance.KeenAddEvent("count_of_pheonix_up_used", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_softcurrencyearned;
                SollenexApple.mInstance.KeenAddEvent("attacker_soft_currency_change", intValToUse);

                SollenexApple.mInstance.KeenAddEvent("is_win", RoomWasWon);

                SollenexApple.mInstance.KeenAddEvent("is_quit", isquit);

                intValToUse = AttackPowerCalculator.metrics_TurnsTaken;
                SollenexApple.mInstance.KeenAddEvent("total_turns", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_defender_totaldicerolled;
                SollenexApple.mInstance.KeenAddEvent("defender_total_dice_rolled", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_defender_totalriskydicerolled;
                SollenexApple.mInstance.KeenAddEvent("defender_total_risky_dice_rolled", intValToUse);

                // num_map_location is the active level number unless a special mode is on, in
                // which case a negative code replaces it. PVP is checked first, so with PVP and
                // the risky tower both on, the code is -1.
                intValToUse = Game1.ActiveLevel;

                if (Game1.PVP_Active == true)
                {
                    intValToUse = -1;
                }
                else if (Game1.RiskyTowerActive == true)
                {
                    intValToUse = -2;
                }
                else if (DailyDungeon.DailyDungeonActive)
                {
                    intValToUse = -3;
                }

                SollenexApple.mInstance.KeenAddEvent("num_map_location", intValToUse);

                // The location text checks the risky tower before PVP, the reverse of the number
                // above. With both on, the text is "risky_tower" while the number is -1.
                name = String.Empty;
                if (Game1.RiskyTowerActive == true)
                {
                    name = "risky_tower";
                }
                else if (Game1.PVP_Active == true)
                {
                    name = "PVP Battle";
                }
                else if (DailyDungeon.DailyDungeonActive)
                {
                    // With no dungeon name, the location stays an empty string.
                    if (DailyDungeonStringConverter.DungeonName != null)
                    {
                        name = "Daily Dungeon: " + DailyDungeonStringConverter.DungeonName;
                    }
                }
                else
                {
                    // Regular levels are named from ActiveLevel minus the area modifier minus one;
                    // with ActiveLevel 5 and modifier 2, the name comes from GetLevelName(2).
                    name = String.Empty + Game1.GetLevelName(Game1.ActiveLevel - Game1.ActiveLevelAreaModifier - 1);
                }
                SollenexApple.mInstance.KeenAddEvent("world_map_location", name);


                // Unlike num_map_location, this is always the raw ActiveLevel, even in PVP, the
                // risky tower or a daily dungeon. The assignment inside the call also leaves
                // intValToUse holding that value.
                SollenexApple.mInstance.KeenAddEvent("world_map_index", intValToUse = Game1.ActiveLevel);
                // CurrentRoom minus one, so room 1 is sent as 0.
                intValToUse = Game1.CurrentRoom - 1;
                SollenexApple.mInstance.KeenAddEvent("quest_dungeon_area", intValToUse);

                // Defender-side counters, read from AttackPowerCalculator like the attacker's.
                intValToUse = AttackPowerCalculator.metrics_enemy_onesrolled;
                SollenexApple.mInstance.KeenAddEvent("defender_ones_rolled", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_enemy_totalattackpoints;
                SollenexApple.mInstance.KeenAddEvent("defender_total_ap", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_enemy_totalpoisonpoints;
                SollenexApple.mInstance.KeenAddEvent("defender_total_pp", intValToUse);

                intValToUse = AttackPowerCalculator.metrics_enemy_totalhealthdice_enemy;
                SollenexApple.mInstance.KeenAddEvent("defenderparty_totalhealthdicepointsrolled", intValToUse);


                
                
               

                SollenexApple.mInstance.KeenAddEvent("is_boss_battle", Game1.BossActiveNow);

                // Walks the defending monsters. Every non-null one adds to the party size, but
                // health is taken only from those with battle data. The highest MaxHealth is kept
                // along with its template's StartingHealth. A monster counts as modified only when
                // it sets a new, strictly higher maximum and differs from its template.
                int MaxMonsterHealth = 0;
                int IntendedOrNotMaxHealth = 0;
                int NumberOFMonstersIncreasedStatsAttachedToEventDisplay = 0;
                int NumberOfMonstersAttachedToEventDisplay = 0;

                for (int i = 0; i < monsters.Length; i++)
                {
                    if (monsters[i] != null)
                    {
                        NumberOfMonstersAttachedToEventDisplay++;

                        if (monsters[i].battledata != null)
                        {
                          

                            if (monsters[i].battledata.MaxHealth > MaxMonsterHealth)
                            {

                                // Worked case: healths 10 (template 8) then 12 (template 12) give
                                // highest 12, default 12 and one modified monster. The first set a
                                // new maximum while differing from its template; the second
                                // matched its own.
                                if (monsters[i].battledata.MaxHealth != MonsterData.monstersdataobjects[monsters[i].TemplateCharacterArrayIndexID].StartingHealth)
                                {
                                    NumberOFMonstersIncreasedStatsAttachedToEventDisplay++;
                                }



                                MaxMonsterHealth = monsters[i].battledata.MaxHealth;
                                IntendedOrNotMaxHealth = MonsterData.monstersdataobjects[monsters[i].TemplateCharacterArrayIndexID].StartingHealth;

                                



                            }
                        }
                    }

                   
                }

                // If no defender has battle data, both health fields are 0.
                SollenexApple.mInstance.KeenAddEvent("defender_highest_health", MaxMonsterHealth);
                SollenexApple.mInstance.KeenAddEvent("defender_same_monster_default_health", IntendedOrNotMaxHealth);
                SollenexApple.mInstance.KeenAddEvent("defender_party_size", NumberOfMonstersAttachedToEventDisplay);

                // In PVP and boss fights the modified count is always reported as 0, whatever the
                // loop counted.
                if (Game1.PVP_Active|| Game1.BossActiveNow)
                {
                    SollenexApple.mInstance.KeenAddEvent("defender_num_modified_monsters", 0);
                }
                else
                {
                    SollenexApple.mInstance.KeenAddEvent("defender_num_modified_monsters", NumberOFMonstersIncreasedStatsAttachedToEventDisplay);
                }


                // Only PVP has a real opponent id; every other fight reports the fixed text.
                if (Game1.PVP_Active)
                {
                    name = PVP_GameManager.OpponentID;
                }
                else
                {
                    name = "no_opponent_in_pve";
                }
                 SollenexApple.mInstance.KeenAddEvent("defender_id", name);

				
				
                // Ends the event started by KeenStart at the top; everything added since then
                // belongs to it.
                SollenexApple.mInstance.KeenClose();
                
            }
        }
    }
}
