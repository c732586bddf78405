using System;
using UnityEngine;
using Xunit;
using static PrilaTro.Tests.Scene;

namespace PrilaTro.Tests
{
	/// <summary>
	/// The start runs the whole game on the engine stand-in's shared state (one scene, the
	/// PlayerPrefs file), so it runs alone.
	/// </summary>
	[CollectionDefinition("Start", DisableParallelization = true)]
	public class StartCollection
	{
	}

	[Collection("Start")]
	public class StartTests
	{
		[Fact]
		public void ANewGuestPlayerGoesFromTheSplashThroughTheSignInPopUpAndTheTitleScreenToTheWorldMap()
		{
			OnPrefs(null, xnaEntry =>
			{
				// No one is signed in, so the web build asks once the splash is over.
				Assert.True(FramesUntil(() => Game1.gamestate == GameState.WebPlayerForceSignIn, 1200));
				// The pop-up takes taps after a second; GUEST plays without an account.
				FramesUntil(() => false, 90);
				Tap(410, 655);

				Assert.True(FramesUntil(() => Game1.gamestate == GameState.Menu, 300));
				Assert.Equal(MenuState.TitleScreen, XNAEntry.game.menustate);
				FramesUntil(() => false, 90);
				Tap(510, 730);
				// The world map page with the mode buttons along the bottom.
				Assert.True(FramesUntil(() => XNAEntry.game.menustate == MenuState.Quests, 300));
				Assert.NotEmpty(XNAEntry.game.framedbuttons);
			});
		}
	}
}
