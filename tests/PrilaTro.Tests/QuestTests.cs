using System;
using PrilaTro.Quests;
using UnityEngine;
using Xunit;
using static PrilaTro.Tests.Scene;

namespace PrilaTro.Tests
{
	[Collection("Start")]
	public class QuestTests
	{
		static void SetQuest(int slot, QuestObjecteType type, int target, int extra)
		{
			switch (slot)
			{
				case 0: QuestManager.Quest1_ObjectiveType = (int)type; QuestManager.Quest1_ObjectiveTargetValue = target; QuestManager.Quest1_ObjectiveProgressValue = 0; QuestManager.Quest1_ExtraValue = extra; break;
				case 1: QuestManager.Quest2_ObjectiveType = (int)type; QuestManager.Quest2_ObjectiveTargetValue = target; QuestManager.Quest2_ObjectiveProgressValue = 0; QuestManager.Quest2_ExtraValue = extra; break;
				default: QuestManager.Quest3_ObjectiveType = (int)type; QuestManager.Quest3_ObjectiveTargetValue = target; QuestManager.Quest3_ObjectiveProgressValue = 0; QuestManager.Quest3_ExtraValue = extra; break;
			}
		}

		/// <summary>
		/// What the tracker counts, as the level's end, a capture and a treasure room's smash call it
		/// (example/town-architect.prefs: the hero's dice ATTACK, ATTACK, LOCKED, LOCKED): CLEAR IT
		/// WITH ONE DIE only once a die is unassigned; a CAPTURE quest for one monster only for that
		/// monster, found at its place in the room; every SMASH TREASURE CHESTS quest a roll gives is
		/// met by the one smash a room of three chests allows (a smash needs more than two left); with
		/// only monster 0 met (seen), every new kill or capture quest names it.
		/// </summary>
		[Fact]
		public void QuestsCountTheHerosDiceInBattleTheCaughtMonstersKindAndTheOneSmashARoomAllows()
		{
			OnPrefs("town-architect.prefs", xnaEntry =>
			{
				Host.RunPendingStarts();
				Assert.True(FramesUntil(() => Game1.gamestate == GameState.WebPlayerForceSignIn || Game1.gamestate == GameState.Menu, 1200));
				Game1 game = XNAEntry.game;
				Hero hero = game.localplayer.heroes[0];

				SetQuest(0, QuestObjecteType.BeatLevelWithOnlyOneDice, 1, -1);
				SetQuest(1, QuestObjecteType.CaptureMonster, 1, 1);
				Game1.QuestTracker.Reset();
				Game1.QuestTracker.questtracker.LevelIsOverCheckQuests(game.localplayer, 0);
				Assert.Equal(0, QuestManager.quests_list[0].NumberOfNewThingsAchievedDuringThisBattle);

				// The second die unassigned as the SELECT DICE screen's UNASSIGN does it.
				Array.Find(hero.battledata.sDiceStatus, status => status.SlotAssignedTo == 1).SlotAssignedTo = -1;
				hero.battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
				Assert.Equal(DiceType.EmptySlot, hero.battledata.ActiveDiceList[1]);
				Game1.QuestTracker.questtracker.LevelIsOverCheckQuests(game.localplayer, 0);
				Assert.Equal(1, QuestManager.quests_list[0].NumberOfNewThingsAchievedDuringThisBattle);

				// The room's first monster is a Green Terror (template 1), the second another kind: the
				// quest for template 1 counts the first, not the one standing at place 1.
				game.monsters = new SmartObject[] { new Monster(Game1.Rnd, 1, 1, true), new Monster(Game1.Rnd, 1, 2, true) };
				Game1.QuestTracker.questtracker.MonsterCaptured(1, 0, hero);
				Assert.Equal(0, QuestManager.quests_list[1].NumberOfNewThingsAchievedDuringThisBattle);
				Game1.QuestTracker.questtracker.MonsterCaptured(0, 0, hero);
				Assert.Equal(1, QuestManager.quests_list[1].NumberOfNewThingsAchievedDuringThisBattle);

				Array.Fill(game.localplayer.MonstersSeenOrCaptured, -2);
				game.localplayer.MonstersSeenOrCaptured[0] = -1;
				int SmashQuests = 0, MonsterQuests = 0;
				for (int i = 0; i < 400; i++)
				{
					QuestManager.SetNewQuest(game.localplayer, out QuestManager.Quest3_Level, out QuestManager.Quest3_ObjectiveType, out QuestManager.Quest3_ObjectiveTargetValue, out QuestManager.Quest3_ObjectiveProgressValue, out QuestManager.Quest3_ExtraValue);
					if (QuestManager.Quest3_ObjectiveType == (int)QuestObjecteType.KillMonster || QuestManager.Quest3_ObjectiveType == (int)QuestObjecteType.CaptureMonster)
					{
						MonsterQuests++;
						Assert.Equal(0, QuestManager.Quest3_ExtraValue);
					}
					if (QuestManager.Quest3_ObjectiveType != (int)QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom)
					{
						continue;
					}
					SmashQuests++;
					Game1.QuestTracker.Reset();
					Game1.QuestTracker.questtracker.ChestDestroyedInTreasureRoom();
					Assert.Equal(QuestManager.quests_list[2].TargetValue, QuestManager.quests_list[2].NumberOfNewThingsAchievedDuringThisBattle);
				}
				Assert.True(SmashQuests > 5 && MonsterQuests > 5);
			});
		}
	}
}
