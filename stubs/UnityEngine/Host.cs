// Stand-in for the Unity engine's player loop: the host calls these to run frames of the one scene.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's main loop, driven by the host. A frame: the clock moves on by dt, the input
    /// fed since the last frame becomes visible, the draw record is emptied, Start runs on
    /// behaviours added since, then Update, coroutines, audio time, OnGUI, and last the frame's
    /// Destroy calls.
    /// </summary>
    public static class Host
    {
        /// <summary>Runs one frame of dt seconds (unscaled).</summary>
        public static void RunFrame(float dt)
        {
            Time.Advance(dt);
            Input.BeginFrame();
            FrameRecord.Clear();
            RunPendingStarts();
            MonoBehaviour.CallOnEnabled("Update");
            MonoBehaviour.StepCoroutines();
            AudioSource.AdvanceAll(Time.deltaTime);
            MonoBehaviour.CallOnEnabled("OnGUI");
            Object.ProcessDestroys();
        }

        /// <summary>Runs Start now on every enabled behaviour that has not started (Awake ran when it was added).</summary>
        public static void RunPendingStarts()
        {
            while (MonoBehaviour.RunPendingStarts())
            {
            }
        }

        /// <summary>Ends the run as the engine does: OnApplicationQuit on every behaviour, then PlayerPrefs are saved.</summary>
        public static void Quit()
        {
            MonoBehaviour.CallOnAll("OnApplicationQuit", null, false);
            PlayerPrefs.Save();
        }

        /// <summary>Blocks until every WWW request in flight has finished or the timeout passes; true if none is left.</summary>
        public static bool WaitForDownloads(TimeSpan timeout)
        {
            return WWW.WaitAll(timeout);
        }
    }
}
