/*
 * Keeps a table of target counts for each achievement type and turns the player's stored
 * statistics into progress on the entries held by an Achievement_Viewer. The shared instance
 * mInstance fills the table in its constructor, so the maxima are in place before any lookup.
 * SetupAchievementViewerPage prepares the viewer, then ConvertPlayerStatsToAchievement walks each
 * statistic. For each one it either marks the entry unlocked when the threshold is met or queues
 * the fraction value / max on the entry's progress bar. Update and Draw pass the per-frame work to
 * the viewer, and tiered achievements are checked as chains, so a higher tier is examined only
 * once the tier below it is reached.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class AchievementValidator
    {
        /// <summary>
        /// Target count per achievement, indexed by the integer value of AchievementType; with 33
        /// slots, a type must cast to 0 through 32.
        /// </summary>
        int[] mAchievementMax = new int[33];
        /// <summary>
        /// Owns the entries whose progress bars this class fills; every read or write of progress
        /// goes through its GetAchievementEntry.
        /// </summary>
        Achievement_Viewer mAchievementViewer = new Achievement_Viewer();

        /// <summary>
        /// Filling the table here means GetAchievementMaxValue and the progress fractions see real
        /// targets from the first call, rather than the array's default zeros.
        /// </summary>
        public AchievementValidator()
        {
            SetEntryMaxValue();
        }

        /// <summary>
        /// Shared instance, built when the class is first used; its constructor has already run
        /// SetEntryMaxValue.
        /// </summary>
        public static AchievementValidator mInstance = new AchievementValidator();

        /// <summary>
        /// Returns the stored target, for example 30 for Capture_30monsters; a slot never assigned
        /// returns 0.
        /// </summary>
        public int GetAchievementMaxValue(AchievementType _type)
        {
            return mAchievementMax[(int)_type];
        }

        /// <summary>
        /// Later fractions in AddValueToAchievementEntry and ConvertPlayerStatsToAchievement read
        /// the new value, but fractions already queued on bars are not rescaled.
        /// </summary>
        public void SetAchievementMaxValue(AchievementType _type, int _max)
        {
              mAchievementMax[(int)_type] = _max;
        }

        /// <summary>
        /// Reads the bar's animated percentage, not its queued amount, so a value just added shows
        /// up only after UpdateAndAnimateXPBar has advanced the bar.
        /// </summary>
        public float GetAchievementPercentageToCompletion(AchievementType _type)
        {
            return mAchievementViewer.GetAchievementEntry(_type).GetProgressValue();
        }

        /// <summary>
        /// Turns a raw count into a share of the target and queues it on the entry's bar; for
        /// example, 5 toward Build_50Dice gives 5 / 50 = 0.1. The float cast keeps integer division
        /// from rounding this to 0. A max of 0 yields an infinite or NaN float rather than an
        /// exception.
        /// </summary>
        public void AddValueToAchievementEntry(AchievementType _type, int value)
        {
            int max = mAchievementMax[(int)_type];
            float percentInc = (float)value / max;
            mAchievementViewer.GetAchievementEntry(_type).AmountAddToProgressBar(percentInc);
        }

        public void LoadAchievementValueFromPlayer()
        {
 
        }

        /// <summary>
        /// Setup runs on the viewer before the stats are converted, so the conversion writes into
        /// the prepared page. Progress is queued additively, so converting twice into entries that
        /// Setup did not replace adds the fractions twice.
        /// </summary>
        public void SetupAchievementViewerPage(Player _localPlayer)
        {
            mAchievementViewer.Setup();
            ConvertPlayerStatsToAchievement(_localPlayer);
        }

        /// <summary>
        /// Passes the time step, taps, font and player to the viewer and returns the bool the
        /// viewer reports.
        /// </summary>
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray, SpriteFont _gameFont,Player localplayer)
        {
            return mAchievementViewer.UpdateAchievementViwer(_deltaTime, _multiTouchTapArray,_gameFont, localplayer);
        }

        /// <summary>
        /// The viewer takes the font before the two textures, unlike this method's parameter order.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchTopLayer, Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont)
        {
            mAchievementViewer.DrawAchievementViewer(_pointSpriteBatch, _pointSpriteBatchTopLayer, _gameFont, _HUDSheet, _spriteSheet);
        }

        /// <summary>
        /// Each target is the count named in the type; a single-event achievement gets 1, so
        /// reaching it makes the fraction 1 / 1 = 1.
        /// </summary>
        public void SetEntryMaxValue()
        {
            int Index;

            Index = (int)AchievementType.Level_AnyHeroToLevel1;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Level_AnyHeroToLevel10;
            mAchievementMax[Index] = 10;
            Index = (int)AchievementType.Level_AnyHeroToLevel30;
            mAchievementMax[Index] = 30;
            Index = (int)AchievementType.Level_AnyHeroToLevel50;
            mAchievementMax[Index] = 50;
            Index = (int)AchievementType.Unlock_Wizard;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Unlock_Ninja;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Unlock_Hunter;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Capture_your1stmonster;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Capture_30monsters;
            mAchievementMax[Index] = 30;
            Index = (int)AchievementType.Capture_100monsters;
            mAchievementMax[Index] = 100;
            Index = (int)AchievementType.Capture_20UniqueMonsters;
            mAchievementMax[Index] = 20;
            Index = (int)AchievementType.Capture_40UniqueMonsters;
            mAchievementMax[Index] = 40;
            Index = (int)AchievementType.Capture_100UniqueMonsters;
            mAchievementMax[Index] = 100;
            Index = (int)AchievementType.Release_1Monster;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Build_your1stDice;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Build_10Dice;
            mAchievementMax[Index] = 10;
            Index = (int)AchievementType.Build_50Dice;
            mAchievementMax[Index] = 50;
            Index = (int)AchievementType.ObtainItem_AttackAPull;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Smash_1Dice;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Smash_10Dice;
            mAchievementMax[Index] = 10;
            Index = (int)AchievementType.Build_15CaptureDiceToWizard;
            mAchievementMax[Index] = 15;
            Index = (int)AchievementType.Build_50CaptureDiceToWizard;
            mAchievementMax[Index] = 50;
            Index = (int)AchievementType.Complete_50Quests;
            mAchievementMax[Index] = 50;
            Index = (int)AchievementType.Kill_200Monsters;
            mAchievementMax[Index] = 200;
            Index = (int)AchievementType.Capture_HeartBeaterMonster;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Roll_2000DiceDamage;
            mAchievementMax[Index] = 2000;
            Index = (int)AchievementType.Train_MonsterTolvl30;
            mAchievementMax[Index] = 30;                          
            Index = (int)AchievementType.Defeat_1inPVP;
            mAchievementMax[Index] = 1;
            Index = (int)AchievementType.Defeat_10inPVP;
            mAchievementMax[Index] = 10;
            Index = (int)AchievementType.Defeat_50inPVP;
            mAchievementMax[Index] = 50;
            Index = (int)AchievementType.Defeat_100inPVP;
            mAchievementMax[Index] = 100;
            Index = (int)AchievementType.Defeat_500inPVP;
            mAchievementMax[Index] = 500;
            Index = (int)AchievementType.Steal_500TrophyDice;
            mAchievementMax[Index] = 500;   
        }

        /// <summary>
        /// Each block reads one statistic, mostly static fields on Player plus a few on the passed
        /// player, and either unlocks the entry or queues value / max toward it. Nothing here
        /// clears earlier progress on an entry.
        /// </summary>
        public void ConvertPlayerStatsToAchievement(Player _localPlayer)
        {
            Achievement_Entry entry;
            int maxValue = 0;
            int levelValue = 0;

            // One pass over every hero finds the highest hero level and unlocks the matching
            // achievement for each unlocked Wizard, Ninja or Hunter; other hero types unlock
            // nothing.
            for (int i = 0; i < _localPlayer.heroes.Length; i++)
            {
                if (levelValue < _localPlayer.heroes[i].battledata.CurrentXPLevel)
                {
                    levelValue = _localPlayer.heroes[i].battledata.CurrentXPLevel;
                }

                HeroType ht = _localPlayer.heroes[i].herotype;
                if (_localPlayer.heroes[i].IsUnlocked)
                {
                    if (ht == HeroType.Wizard)
                    {
                        entry = mAchievementViewer.GetAchievementEntry(AchievementType.Unlock_Wizard);
                        entry.SetAchievementToUnlocked();
                    }
                    else if (ht == HeroType.Ninja)
                    {
                        entry = mAchievementViewer.GetAchievementEntry(AchievementType.Unlock_Ninja);
                        entry.SetAchievementToUnlocked();
                    }
                    else if (ht == HeroType.Hunter)
                    {
                        entry = mAchievementViewer.GetAchievementEntry(AchievementType.Unlock_Hunter);
                        entry.SetAchievementToUnlocked();
                    }
                }
            }

            // The level tiers form a chain: the 10, 30 and 50 entries are each examined only after
            // the one below is reached, and only the first unreached tier gets a partial bar. With
            // a top level of 12, Level1 and Level10 unlock, Level30 receives 12 / 30 = 0.4, and
            // Level50 is left untouched. A top level of 0 touches none of the four.
            if (levelValue >= 1)
            {
                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Level_AnyHeroToLevel1);
                entry.SetAchievementToUnlocked();

                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Level_AnyHeroToLevel10);
                maxValue = mAchievementMax[(int)AchievementType.Level_AnyHeroToLevel10];
                if (levelValue >= maxValue)
                {
                    entry.SetAchievementToUnlocked();
                    entry = mAchievementViewer.GetAchievementEntry(AchievementType.Level_AnyHeroToLevel30);
                    maxValue = mAchievementMax[(int)AchievementType.Level_AnyHeroToLevel30];
                    if (levelValue >= maxValue)
                    {
                        entry.SetAchievementToUnlocked();

                        entry = mAchievementViewer.GetAchievementEntry(AchievementType.Level_AnyHeroToLevel50);
                        maxValue = mAchievementMax[(int)AchievementType.Level_AnyHeroToLevel50];
                        if (levelValue >= maxValue)
                        {
                            entry.SetAchievementToUnlocked();
                        }
                        else
                        {
                            float percentInc2 = (float)levelValue / maxValue;
                            entry.AmountAddToProgressBar(percentInc2);
                        }
                    }
                    else
                    {
                        // maxValue still holds the 30 target here, because the 50 lookup happens
                        // only inside the reached branch.
                        float percentInc2 = (float)levelValue / maxValue;
                        entry.AmountAddToProgressBar(percentInc2);
                    }
                }
                else
                {
                    float percentInc1 = (float)levelValue / maxValue;
                    entry.AmountAddToProgressBar(percentInc1);
                }
            }

            // Same chain for all-time captures. With 45 captures, the first and 30 entries unlock
            // and Capture_100monsters gets 45 / 100 = 0.45. With a count of 0 none of the three
            // entries changes, so Capture_30monsters shows no partial progress before the first
            // capture.
            if (Player.MonstersCaught_AllTimeCount >= 1)
            {
                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Capture_your1stmonster); 
                entry.SetAchievementToUnlocked();

                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Capture_30monsters);
                maxValue = mAchievementMax[(int)AchievementType.Capture_30monsters];
                if (Player.MonstersCaught_AllTimeCount >= maxValue)
                {
                    entry.SetAchievementToUnlocked();
                    entry = mAchievementViewer.GetAchievementEntry(AchievementType.Capture_100monsters);
                    maxValue = mAchievementMax[(int)AchievementType.Capture_100monsters];
                    if (Player.MonstersCaught_AllTimeCount >= maxValue)
                    {
                        entry.SetAchievementToUnlocked();
                    }
                    else
                    {
                        float percentInc2 = (float)Player.MonstersCaught_AllTimeCount / maxValue;
                        entry.AmountAddToProgressBar(percentInc2);
                    }
                }
                else
                {
                    float percentInc1 = (float)Player.MonstersCaught_AllTimeCount / maxValue;
                    entry.AmountAddToProgressBar(percentInc1);
                }
            }

            // Unlike the capture chain, the 20-unique tier gets a partial bar whenever it is
            // unreached, queueing 0 at a count of 0. With 25 unique monsters, the 20 entry unlocks
            // and the 40 entry gets 25 / 40 = 0.625.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Capture_20UniqueMonsters);
            maxValue = mAchievementMax[(int)AchievementType.Capture_20UniqueMonsters];
            if (Player.UniqueMonstersCaught >= maxValue)
            {
                entry.SetAchievementToUnlocked();
                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Capture_40UniqueMonsters);
                maxValue = mAchievementMax[(int)AchievementType.Capture_40UniqueMonsters];
                if (Player.UniqueMonstersCaught >= maxValue)
                {
                    entry.SetAchievementToUnlocked();

                    entry = mAchievementViewer.GetAchievementEntry(AchievementType.Capture_100UniqueMonsters);
                    maxValue = mAchievementMax[(int)AchievementType.Capture_100UniqueMonsters];
                    if (Player.UniqueMonstersCaught >= maxValue)
                    {
                        entry.SetAchievementToUnlocked();
                    }
                    else
                    {
                        float percentInc2 = (float)Player.UniqueMonstersCaught / maxValue;
                        entry.AmountAddToProgressBar(percentInc2);
                    }
                }
                else
                {
                    float percentInc1 = (float)Player.UniqueMonstersCaught / maxValue;
                    entry.AmountAddToProgressBar(percentInc1);
                }
            }
            else
            {
                 float percentInc1 = (float)Player.UniqueMonstersCaught / maxValue;
                 entry.AmountAddToProgressBar(percentInc1);
            }


            // A single release is enough; no partial bar is queued.
            if (Player.StatNumberOfMonstersSetFree_Released > 0)
            {
                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Release_1Monster);
                entry.SetAchievementToUnlocked();
            }

            // With 12 dice built, the first and 10 entries unlock and Build_50Dice gets 12 / 50 =
            // 0.24; with none built, no dice entry changes.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Build_your1stDice);
            maxValue = mAchievementMax[(int)AchievementType.Build_your1stDice];
            if (Player.Stat_AllTimeDiceBuilt >= 1)
            {
                entry.SetAchievementToUnlocked();
                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Build_10Dice);
                maxValue = mAchievementMax[(int)AchievementType.Build_10Dice];
                if (Player.Stat_AllTimeDiceBuilt >= maxValue)
                {
                    entry.SetAchievementToUnlocked();
                    entry = mAchievementViewer.GetAchievementEntry(AchievementType.Build_50Dice);
                    maxValue = mAchievementMax[(int)AchievementType.Build_50Dice];
                    if (Player.Stat_AllTimeDiceBuilt >= maxValue)
                    {
                        entry.SetAchievementToUnlocked();
                    }
                    else
                    {
                        float percentInc2 = (float)Player.Stat_AllTimeDiceBuilt / maxValue;
                        entry.AmountAddToProgressBar(percentInc2);
                    }
                }
                else
                {
                    float percentInc1 = (float)Player.Stat_AllTimeDiceBuilt / maxValue;
                    entry.AmountAddToProgressBar(percentInc1);
                }
            }


            entry = mAchievementViewer.GetAchievementEntry(AchievementType.ObtainItem_AttackAPull);
            maxValue = mAchievementMax[(int)AchievementType.ObtainItem_AttackAPull];
            if (_localPlayer.ItemsCollected_Unassigned[(int)GameItemType.AttackAPull] >= 0)
            {
                entry.SetAchievementToUnlocked();
            }

            // Smash_1Dice unlocks at its target of 1 and opens Smash_10Dice; below that neither
            // entry gets a partial bar. With 4 smashes, Smash_10Dice gets 4 / 10 = 0.4.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Smash_1Dice);
            maxValue = mAchievementMax[(int)AchievementType.Smash_1Dice];
            if (Player.Stat_NumSmashDice >= maxValue)
            {
                entry.SetAchievementToUnlocked();
                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Smash_10Dice);
                maxValue = mAchievementMax[(int)AchievementType.Smash_10Dice];
                if (Player.Stat_NumSmashDice >= maxValue)
                {
                    entry.SetAchievementToUnlocked();
                }
                else
                {
                    float percentInc2 = (float)Player.Stat_NumSmashDice / maxValue;
                    entry.AmountAddToProgressBar(percentInc2);
                }
            }

            // The two wizard capture-dice targets are judged separately rather than as a chain, so
            // 20 capture dice unlocks the 15 entry and queues 20 / 50 = 0.4 on the 50 entry. The
            // threshold test reads the wizard's count whether or not the hero is unlocked. Only
            // the partial bar requires the hero to be unlocked; otherwise 0 is queued. The wizard
            // is found by casting HeroType.Wizard to an index into heroes.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Build_15CaptureDiceToWizard);
            maxValue = mAchievementMax[(int)AchievementType.Build_15CaptureDiceToWizard];
            if (_localPlayer.heroes[(int)HeroType.Wizard].battledata.CaptureDice >= maxValue)
            {
                entry.SetAchievementToUnlocked();
            }
            else
            {
                float percentInc2 = 0f;
                if(_localPlayer.heroes[(int)HeroType.Wizard].IsUnlocked)
                {
                    percentInc2 = (float)_localPlayer.heroes[(int)HeroType.Wizard].battledata.CaptureDice / maxValue;
                }
                entry.AmountAddToProgressBar(percentInc2);
            }

            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Build_50CaptureDiceToWizard);
            maxValue = mAchievementMax[(int)AchievementType.Build_50CaptureDiceToWizard];
            if (_localPlayer.heroes[(int)HeroType.Wizard].battledata.CaptureDice >= maxValue)
            {
                entry.SetAchievementToUnlocked();
            }
            else
            {
                float percentInc2 = 0f;
                if (_localPlayer.heroes[(int)HeroType.Wizard].IsUnlocked)
                {
                    percentInc2 = (float)_localPlayer.heroes[(int)HeroType.Wizard].battledata.CaptureDice / maxValue;
                }
                entry.AmountAddToProgressBar(percentInc2);
            }


            // Progress toward this target is measured by Player.LevelsPlayed.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Complete_50Quests);
            maxValue = mAchievementMax[(int)AchievementType.Complete_50Quests];
            if (Player.LevelsPlayed >= maxValue)
            {
                entry.SetAchievementToUnlocked();
            }
            else
            {
                float percentInc1 = (float)Player.LevelsPlayed / maxValue;
                entry.AmountAddToProgressBar(percentInc1);
            }

            // Read from the passed player rather than from a static Player field.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Kill_200Monsters);
            maxValue = mAchievementMax[(int)AchievementType.Kill_200Monsters];
            if (_localPlayer.Stat_TotalEnemiesKilled >= maxValue)
            {
                entry.SetAchievementToUnlocked();
            }
            else
            {
                float percentInc1 = (float)_localPlayer.Stat_TotalEnemiesKilled / maxValue;
                entry.AmountAddToProgressBar(percentInc1);
            }

            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Capture_HeartBeaterMonster);
            maxValue = mAchievementMax[(int)AchievementType.Capture_HeartBeaterMonster];
            if (_localPlayer.MonstersSeenOrCaptured[(int)GameMonsterType.HeartBeater] >= 0)
            {
                entry.SetAchievementToUnlocked();
            }

            // Compared with Player.Stat_HighestAttackValue rather than a running total, so 1500
            // gives 1500 / 2000 = 0.75.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Roll_2000DiceDamage);
            maxValue = mAchievementMax[(int)AchievementType.Roll_2000DiceDamage];
            if (Player.Stat_HighestAttackValue >= maxValue)
            {
                entry.SetAchievementToUnlocked();
            }
            else
            {
                float percentInc1 = (float)Player.Stat_HighestAttackValue / maxValue;
                entry.AmountAddToProgressBar(percentInc1);
            }

            // Once any pet reaches level 30, the result is latched in the static
            // Player.AchievementReached_TrainMonsterToLevel30 flag and later calls skip the scan.
            // The scan covers pets with a MonsterID above -1 on unlocked heroes among the first
            // Game1.TotalNumberOfHeroes heroes, keeping the highest pet level.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Train_MonsterTolvl30);
            maxValue = mAchievementMax[(int)AchievementType.Train_MonsterTolvl30];
            // -1 means no pet has been seen yet; it also stays -1 when the flag was already set,
            // but then only the unlock branch runs.
            int maxLevel = -1;
            if (!Player.AchievementReached_TrainMonsterToLevel30)
            {
                for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
                {
                    if (_localPlayer.heroes[i].IsUnlocked)
                    {
                        for (int p = 0; p < _localPlayer.heroes[i].PetMonsters.Length; p++)
                        {
                            if (_localPlayer.heroes[i].PetMonsters[p].MonsterID > -1)
                            {
                                if (maxLevel <  _localPlayer.heroes[i].PetMonsters[p].petmonster.battledata.CurrentXPLevel)
                                {
                                    maxLevel = _localPlayer.heroes[i].PetMonsters[p].petmonster.battledata.CurrentXPLevel;
                                }
                            }
                        }
                    }
                }
                if (maxLevel >= 30)
                {
                    Player.AchievementReached_TrainMonsterToLevel30 = true;
                }
            }

            if (Player.AchievementReached_TrainMonsterToLevel30)
            {
                entry.SetAchievementToUnlocked();
            }
            else
            {
                // A best pet at level 12 queues 12 / 30 = 0.4.
                float percentInc1 = (float)maxLevel / maxValue;
                entry.AmountAddToProgressBar(percentInc1);
            }

            // The five PVP tiers are chained as above. With 60 wins, the 1, 10 and 50 entries
            // unlock and Defeat_100inPVP gets 60 / 100 = 0.6. With 0 wins nothing changes, not
            // even a partial bar on Defeat_1inPVP.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Defeat_1inPVP);
            maxValue = mAchievementMax[(int)AchievementType.Defeat_1inPVP];
            if (Player.Stat_AllTime_MultiplayerGamesWon >= maxValue)
            {
                entry.SetAchievementToUnlocked();
                entry = mAchievementViewer.GetAchievementEntry(AchievementType.Defeat_10inPVP);
                maxValue = mAchievementMax[(int)AchievementType.Defeat_10inPVP];
                if (Player.Stat_AllTime_MultiplayerGamesWon >= maxValue)
                {
                    entry.SetAchievementToUnlocked();
                    entry = mAchievementViewer.GetAchievementEntry(AchievementType.Defeat_50inPVP);
                    maxValue = mAchievementMax[(int)AchievementType.Defeat_50inPVP];
                    if (Player.Stat_AllTime_MultiplayerGamesWon >= maxValue)
                    {
                        entry.SetAchievementToUnlocked();
                        entry = mAchievementViewer.GetAchievementEntry(AchievementType.Defeat_100inPVP);
                        maxValue = mAchievementMax[(int)AchievementType.Defeat_100inPVP];
                        if (Player.Stat_AllTime_MultiplayerGamesWon >= maxValue)
                        {
                            entry.SetAchievementToUnlocked();
                            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Defeat_500inPVP);
                            maxValue = mAchievementMax[(int)AchievementType.Defeat_500inPVP];
                            if (Player.Stat_AllTime_MultiplayerGamesWon >= maxValue)
                            {
                                entry.SetAchievementToUnlocked();
                            }
                            else
                            {
                                float percentInc2 = (float)Player.Stat_AllTime_MultiplayerGamesWon / maxValue;
                                entry.AmountAddToProgressBar(percentInc2);
                            }
                        }
                        else
                        {
                            float percentInc2 = (float)Player.Stat_AllTime_MultiplayerGamesWon / maxValue;
                            entry.AmountAddToProgressBar(percentInc2);
                        }
                    }
                    else
                    {
                        float percentInc2 = (float)Player.Stat_AllTime_MultiplayerGamesWon / maxValue;
                        entry.AmountAddToProgressBar(percentInc2);
                    }
                }
                else
                {
                    float percentInc1 = (float)Player.Stat_AllTime_MultiplayerGamesWon / maxValue;
                    entry.AmountAddToProgressBar(percentInc1);
                }
            }
            // A single tier against the all-time count of trophy dice taken from opponents; 125
            // gives 125 / 500 = 0.25.
            entry = mAchievementViewer.GetAchievementEntry(AchievementType.Steal_500TrophyDice);
            maxValue = mAchievementMax[(int)AchievementType.Steal_500TrophyDice];
            if (Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers >= maxValue)
            {
                entry.SetAchievementToUnlocked();
            }
            else
            {
                float percentInc1 = (float)Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers / maxValue;
                entry.AmountAddToProgressBar(percentInc1);
            }

        }
    }
}
