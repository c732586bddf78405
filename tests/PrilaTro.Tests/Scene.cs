using System;
using System.IO;
using UnityEngine;

namespace PrilaTro.Tests
{
	/// <summary>
	/// The example's part in the tests: the scene's object as the engine loads it, and frames and
	/// taps as the example's commands run them.
	/// </summary>
	static class Scene
	{
		/// <summary>Frames of 1/60 s; each frame's web requests finish before the next.</summary>
		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Host.RunFrame(1f / 60f);
				Host.WaitForDownloads(TimeSpan.FromSeconds(5));
			}
		}

		/// <summary>Frames until reached() holds, at most maxFrames; whether it holds.</summary>
		public static bool FramesUntil(Func<bool> reached, int maxFrames)
		{
			for (int i = 0; i < maxFrames && !reached(); i++)
			{
				Frames(1);
			}
			return reached();
		}

		/// <summary>Pressed in one frame, released in the next, then framesAfter frames; the engine counts mouse y from the bottom.</summary>
		public static void Tap(float x, float y, int framesAfter = 0)
		{
			UnityEngine.Input.SetMousePosition(x, UnityEngine.Screen.height - y);
			UnityEngine.Input.PressMouseButton(0);
			Frames(1);
			UnityEngine.Input.ReleaseMouseButton(0);
			Frames(1 + framesAfter);
		}

		/// <summary>Pressed at the first point, moved to the second over ten frames, released in the next.</summary>
		public static void Drag(float x1, float y1, float x2, float y2)
		{
			UnityEngine.Input.SetMousePosition(x1, UnityEngine.Screen.height - y1);
			UnityEngine.Input.PressMouseButton(0);
			Frames(1);
			for (int i = 1; i <= 10; i++)
			{
				UnityEngine.Input.SetMousePosition(x1 + (x2 - x1) * i / 10, UnityEngine.Screen.height - (y1 + (y2 - y1) * i / 10));
				Frames(1);
			}
			UnityEngine.Input.ReleaseMouseButton(0);
			Frames(1);
		}

		/// <summary>A file under the checkout's example folder (its saves).</summary>
		public static string ExampleFile(string name)
		{
			string root = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "PrilaTro.slnx")))
			{
				root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
			}
			return Path.Combine(root, "example", name);
		}

		/// <summary>
		/// The scene started on a prefs file of its own (a copy of the example's save, or a fresh
		/// one when save is null), then play; after, the scene stopped and the prefs put back. The
		/// game's statics are first put as a new process has them.
		/// </summary>
		public static void OnPrefs(string save, Action<XNAEntry> play)
		{
			string prefs = Path.Combine(Path.GetTempPath(), "prilatro-" + Guid.NewGuid().ToString("N") + ".txt");
			string oldPrefs = Environment.GetEnvironmentVariable("PRILATRO_PREFS");
			XNAEntry xnaEntry = null;
			try
			{
				if (save != null)
				{
					File.Copy(ExampleFile(save), prefs, true);
				}
				Environment.SetEnvironmentVariable("PRILATRO_PREFS", prefs);
				UnityEngine.PlayerPrefs.Load();
				FreshStatics();
				xnaEntry = Build();
				play(xnaEntry);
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

		/// <summary>
		/// The statics an earlier start in this process filled or moved on, as a new process has
		/// them: the tables, the sign-in, the overlay, the menu page and tutorial step a start opens
		/// on, the menu's one-shot zoom origin (12.5% below centre, which places a battle's and a
		/// treasure room's taps) and the map's scroll (left on the town by a town visit).
		/// </summary>
		public static void FreshStatics()
		{
			Game1.g_bitmapFontData.Clear();
			Game1.g_kredsLookup.Clear();
			SignInController.mInstance = new SignInController();
			Game1.overlaymode = OverlayMode.Null;
			IAP_OverLayController.IAPViewerActive = false;
			Game1.NextMenuState = MenuState.TitleScreen;
			Game1.tutorialmode = ActiveTutorialMode.None;
			Game1.ResetVertical = true;
			WorldMapHorizontalLocationManager.ForceReset();
		}

		static XNAEntry started;

		/// <summary>
		/// The scene's object with XNAEntry and its companions (one object kept across the tests'
		/// starts, as one scene); Start runs with the next frame. An earlier start's XNAEntry is
		/// stopped, or it would tick the new game too, each frame twice.
		/// </summary>
		public static XNAEntry Build()
		{
			if (started != null)
			{
				started.enabled = false;
			}
			UnityEngine.GameObject entry = UnityEngine.GameObject.Find("XNAEntry") ?? new UnityEngine.GameObject("XNAEntry");
			UnityWebRequest webRequest = entry.GetComponent<UnityWebRequest>() ?? entry.AddComponent<UnityWebRequest>();
			XNAEntry xnaEntry = started = entry.AddComponent<XNAEntry>();
			entry.AddComponent<UnityAudioTweener>();
			entry.AddComponent<UnityCloudSave>().uwr_ = webRequest;
			xnaEntry.kongAPI = entry.AddComponent<SollenexAPI>();
			return xnaEntry;
		}
	}
}
