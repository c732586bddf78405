/*
 * Tests the save system: a full player round trip through the save string, the writer and reader
 * pair, the refusal of a serialized object of another type, and a local load of a save too short
 * for its loader. The static constructor sends the prefs to a temporary file before any test runs,
 * and each test gets fresh hero and monster tables from the instance constructor.
 */
using System;
using System.IO;
using PrilaTro.SaveSystem;
using UnityEngine;
using Xunit;

namespace PrilaTro.Tests
{
    [Collection("Engine")]
    public class SaveTests
    {
        /// <summary>
        /// Runs once, before the first instance is built, so every test shares the same prefs file.
        /// </summary>
        static SaveTests()
        {
            // The local save is kept in a file of its own, removed by the test that writes it.
            Environment.SetEnvironmentVariable("PRILATRO_PREFS", Path.Combine(Path.GetTempPath(), "prilatro-savetests-" + Guid.NewGuid().ToString("N") + ".txt"));
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so these tables are set up again before every
        /// test.
        /// </summary>
        public SaveTests()
        {
            HeroData.SetUpHeroArray();
            MonsterData.SetUpMonsterStructs();
        }

        [Fact]
        public void PlayerSurvivesTheSaveStringAndLoadsBackEveryPart()
        {
            // Starts as null; ResetSaveData fills it through the ref.
            Player player = null;
            SaveLoad.ResetSaveData(ref player);
            Player.UncutDiceCount = 37;
            Player.TrophyDiceCount = 412;
            Player.HasUsedCloudSave = true;
            Player.UnlockedLevelsPerArea[3] = 9;
            player.Coins = 1234;
            player.MonsterStickersCollected[5] = -3;
            string dungeon = DailyDungeon.DailyDungeonString;
            DailyDungeon.DailyDungeonString = "Cave~1~";
            player.heroes[2].IsUnlocked = true;
            player.heroes[2].battledata.CurrentXPLevel = 7;
            player.heroes[2].battledata.MaxHealth = 58;
            player.heroes[2].battledata.SecondaryColour = new Microsoft.Xna.Framework.Vector3(0.25f, 0.5f, 1f);
            Game1.MusicVolume = 0.75f;
            DateTime lastBattle = new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            player.TimeLastBattleEnded = lastBattle;

            // The save goes to a static string, so it must be read here, before the reset below.
            SaveLoad.SaveScoresToStaticString(player);
            string saved = PlayerPrefsSerializer.mostRecentSaveString;

            // Music volume and the dungeon string get values other than the saved ones, so the
            // asserts can only pass on what the load restores.
            SaveLoad.ResetSaveData(ref player);
            Game1.MusicVolume = 1f;
            DailyDungeon.DailyDungeonString = dungeon;
            // The version number is read first, in the order it was written, and then the matching
            // loader reads the rest.
            BReader reader = new BReader(saved);
            SavedVersionNumber.LoadVersionNumber(reader);
            Save_1156.LoadVersion1156(player, reader, true);

            // Empty queues show the loader read exactly what the save wrote.
            Assert.True(reader.AreAllQueuesEmpty());
            Assert.Equal(Game1.VersionNumber, SavedVersionNumber.VersionNumberFromSave);
            Assert.Equal(37, Player.UncutDiceCount);
            Assert.Equal(412, Player.TrophyDiceCount);
            Assert.True(Player.HasUsedCloudSave);
            Assert.Equal(9, Player.UnlockedLevelsPerArea[3]);
            Assert.Equal(1234, player.Coins);
            Assert.Equal(-3, player.MonsterStickersCollected[5]);
            Assert.Equal("Cave~1~", DailyDungeon.DailyDungeonString);
            Assert.True(player.heroes[2].IsUnlocked);
            Assert.Equal(7, player.heroes[2].battledata.CurrentXPLevel);
            Assert.Equal(58, player.heroes[2].battledata.MaxHealth);
            Assert.Equal(new Microsoft.Xna.Framework.Vector3(0.25f, 0.5f, 1f), player.heroes[2].battledata.SecondaryColour);
            Assert.Equal(lastBattle, player.TimeLastBattleEnded);
            Assert.Equal(DateTimeKind.Utc, player.TimeLastBattleEnded.Kind);
            // Compared to five decimal places.
            Assert.Equal(0.7f, Game1.MusicVolume, 5);
            // Puts back the dungeon string the load restored, so later tests see the original.
            DailyDungeon.DailyDungeonString = dungeon;
        }

        [Fact]
        public void ASaveLoadsBackButDataOfAnotherTypeIsRefused()
        {
            // SaveToStaticString puts the writer's data in mostRecentSaveString.
            BWriter writer = new BWriter(null);
            writer.Write(7);
            writer.Write("x");
            writer.SaveToStaticString();
            BReader reader = new BReader(PlayerPrefsSerializer.mostRecentSaveString);
            Assert.Equal(7, reader.ReadInt32());
            Assert.Equal("x", reader.ReadString());

            // A list of ints serializes but deserializes to null, because it is not the expected
            // save type.
            string other = PlayerPrefsSerializer.GetSerializedString(new System.Collections.Generic.List<int> { 1 });
            Assert.Null(PlayerPrefsSerializer.GetDeserializedObject(other));
        }

        [Fact]
        public void LocalLoadOfASaveShorterThanTheLoaderWipesThePrefs()
        {
            Player player = new Player();
            // The key is deleted so the first load finds no save.
            string key = "tddw_" + SignInController.mInstance.GetPlayerID();
            PlayerPrefs.DeleteKey(key);
            PlayerPrefs.SetInt("marker", 1);
            Player.UncutDiceCount = 5;

            // With no save, neither the prefs nor the count change.
            SaveLoad.LoadScores(player, 0, true, false);
            Assert.True(PlayerPrefs.HasKey("marker"));
            Assert.Equal(5, Player.UncutDiceCount);

            // Close stores this save under the key, as the next assert checks.
            BWriter writer = new BWriter(null);
            SavedVersionNumber.SaveVersionNumber(writer);
            writer.Write(44);
            writer.Close();
            Assert.True(PlayerPrefs.HasKey(key));

            // The save holds only a version and one int, so the loader reads past its end: it
            // still takes 44, and then both the key and the marker are gone.
            SaveLoad.LoadScores(player, 0, true, false);
            Assert.Equal(44, Player.UncutDiceCount);
            Assert.False(PlayerPrefs.HasKey(key));
            Assert.False(PlayerPrefs.HasKey("marker"));
            File.Delete(PlayerPrefs.FilePath);
        }
    }
}
