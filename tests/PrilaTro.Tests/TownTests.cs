using Xunit;

namespace PrilaTro.Tests
{
	[Collection("Start")]
	public class TownTests
	{
		[Fact]
		public void ADragToTheRightIsTakenAsASwipeOnceTheInputIsSetUp()
		{
			Game1 game = new Game1();
			game.InitializeInput();
			bool swiped = false;
			UnityEngine.Input.SetMousePosition(200, 368);
			UnityEngine.Input.PressMouseButton(0);
			for (int i = 0; i <= 10; i++)
			{
				UnityEngine.Input.SetMousePosition(200 + 60 * i, 368);
				UnityEngine.Input.BeginFrame();
				game.SetUpAllInputData();
				swiped |= game.SwipeRight;
			}
			UnityEngine.Input.ReleaseMouseButton(0);
			UnityEngine.Input.BeginFrame();
			game.SetUpAllInputData();
			Assert.True(swiped);
		}

		[Fact]
		public void EveryMonsterTheHuntersBoxesHoldIsInTheTableWithALevelToShow()
		{
			MonsterData.SetUpMonsterStructs();
			MonsterHunter.MonsterBoxDataArrayHolder.SetUpArray();
			foreach (MonsterHunterBoxContentsArray box in MonsterHunter.MonsterBoxDataArrayHolder.boxcontntsarray)
			{
				foreach (MonstersInsideBox monster in box.ArrayOfMonstersInsideBox)
				{
					Assert.InRange(monster.MonsterID, 0, MonsterData.monstersdataobjects.Length - 1);
					Assert.NotEmpty(MonsterData.monstersdataobjects[monster.MonsterID].LevelsFoundIn);
				}
			}
		}
	}
}
