using System;
using System.IO;
using UnityEngine;
using Xunit;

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
		const float FrameTime = 1f / 60f;

		static bool RunFramesUntil(Func<bool> reached, int maxFrames)
		{
			for (int i = 0; i < maxFrames && !reached(); i++)
			{
				Host.RunFrame(FrameTime);
				Host.WaitForDownloads(TimeSpan.FromSeconds(5));
			}
			return reached();
		}

		static void Tap(float x, float y)
		{
			UnityEngine.Input.SetMousePosition(x, UnityEngine.Screen.height - y);
			UnityEngine.Input.PressMouseButton(0);
			Host.RunFrame(FrameTime);
			UnityEngine.Input.ReleaseMouseButton(0);
			Host.RunFrame(FrameTime);
		}

		/// <summary>The scene's object as the engine loads it: XNAEntry and its companions, then Start.</summary>
		static XNAEntry BuildScene()
		{
			UnityEngine.GameObject entry = UnityEngine.GameObject.Find("XNAEntry") ?? new UnityEngine.GameObject("XNAEntry");
			UnityWebRequest webRequest = entry.GetComponent<UnityWebRequest>() ?? entry.AddComponent<UnityWebRequest>();
			XNAEntry xnaEntry = entry.AddComponent<XNAEntry>();
			entry.AddComponent<UnityAudioTweener>();
			UnityCloudSave cloudSave = entry.AddComponent<UnityCloudSave>();
			xnaEntry.kongAPI = entry.AddComponent<SollenexAPI>();
			cloudSave.uwr_ = webRequest;
			Host.RunPendingStarts();
			return xnaEntry;
		}

		[Fact]
		public void ANewGuestPlayerGoesFromTheSplashThroughTheSignInPopUpAndTheTitleScreenToTheWorldMap()
		{
			string prefs = Path.Combine(Path.GetTempPath(), "prilatro-start-" + Guid.NewGuid().ToString("N") + ".txt");
			string oldPrefs = Environment.GetEnvironmentVariable("PRILATRO_PREFS");
			Environment.SetEnvironmentVariable("PRILATRO_PREFS", prefs);
			UnityEngine.PlayerPrefs.Load();
			// The game builds its one font, whose constructor fills the glyph table all fonts
			// share; a font another test built may have filled it already.
			Game1.g_bitmapFontData.Clear();
			XNAEntry xnaEntry = null;
			try
			{
				xnaEntry = BuildScene();

				// No one is signed in, so the web build asks once the splash is over.
				Assert.True(RunFramesUntil(() => Game1.gamestate == GameState.WebPlayerForceSignIn, 1200));
				// The pop-up takes taps after a second; GUEST plays without an account.
				RunFramesUntil(() => false, 90);
				Tap(410, 655);

				Assert.True(RunFramesUntil(() => Game1.gamestate == GameState.Menu, 300));
				Assert.Equal(MenuState.TitleScreen, XNAEntry.game.menustate);
				RunFramesUntil(() => false, 90);
				Tap(510, 730);
				// The world map page with the mode buttons along the bottom.
				Assert.True(RunFramesUntil(() => XNAEntry.game.menustate == MenuState.Quests, 300));
				Assert.NotEmpty(XNAEntry.game.framedbuttons);
			}
			finally
			{
				if (xnaEntry != null)
				{
					xnaEntry.enabled = false;
				}
				Environment.SetEnvironmentVariable("PRILATRO_PREFS", oldPrefs);
				UnityEngine.PlayerPrefs.Load();
				File.Delete(prefs);
			}
		}
	}
}
