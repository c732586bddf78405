// The host's part, as the engine plays it: the scene, Awake and Start, then frames at a fixed
// step, driven by commands read from standard input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace PrilaTro.Example
{
    /// <summary>
    /// Commands, one a line: frames N, tap X Y (screen pixels from the top-left corner), drag X1 Y1
    /// X2 Y2 (the press held from one point to the other), key NAME
    /// (a KeyCode name), login NAME, seed N, show, quit. End of input quits too. Lines starting with # are
    /// skipped. Text assets come from the Resources folder next to the program (the game's build
    /// copies it there) unless PRILATRO_RESOURCES names another.
    /// </summary>
    public static class Program
    {
        const float FrameTime = 1f / 60f;
        static readonly TimeSpan DownloadWait = TimeSpan.FromSeconds(10);

        static SollenexAPI kongAPI;
        static int startSeed;

        public static int Main(string[] args)
        {
            BuildScene();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                {
                    continue;
                }
                try
                {
                    switch (words[0])
                    {
                        case "frames": RunFrames(int.Parse(words[1], CultureInfo.InvariantCulture)); break;
                        case "tap": Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)); break;
                        case "drag": Drag(Coord(words[1]), Coord(words[2]), Coord(words[3]), Coord(words[4])); break;
                        case "key": PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); break;
                        case "login": kongAPI.Login(line.Trim().Substring(words[0].Length).Trim()); break;
                        case "seed": Seed(int.Parse(words[1], CultureInfo.InvariantCulture)); break;
                        case "show": Show(); break;
                        case "quit": Host.Quit(); return 0;
                        default: Console.Error.WriteLine("unknown command: " + line); break;
                    }
                }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
                {
                    Console.Error.WriteLine("bad command: " + line + " (" + e.Message + ")");
                }
            }
            Host.Quit();
            return 0;
        }

        /// <summary>
        /// The scene's one object, as the engine loads it: its components are added (Awake runs
        /// on each) and the inspector fields filled. Start runs with the first frame, so a
        /// leading login is the page's sign-in as it loads, which Start reads.
        /// </summary>
        static void BuildScene()
        {
            UnityEngine.GameObject entry = new UnityEngine.GameObject("XNAEntry");
            XNAEntry xnaEntry = entry.AddComponent<XNAEntry>();
            UnityWebRequest webRequest = entry.AddComponent<UnityWebRequest>();
            entry.AddComponent<UnityAudioTweener>();
            UnityCloudSave cloudSave = entry.AddComponent<UnityCloudSave>();
            kongAPI = entry.AddComponent<SollenexAPI>();
            entry.AddComponent<StartSeed>();

            xnaEntry.kongAPI = kongAPI;
            cloudSave.uwr_ = webRequest;
        }

        /// <summary>Each frame's web requests finish before the next frame, so a run plays the same way each time.</summary>
        static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Host.RunFrame(FrameTime);
                Host.WaitForDownloads(DownloadWait);
            }
        }

        /// <summary>Pressed in one frame, released in the next; the engine counts mouse y from the bottom.</summary>
        static void Tap(float x, float y)
        {
            Input.SetMousePosition(x, Screen.height - y);
            Input.PressMouseButton(0);
            RunFrames(1);
            Input.ReleaseMouseButton(0);
            RunFrames(1);
        }

        static float Coord(string word)
        {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }

        /// <summary>Pressed at the first point, moved to the second over DragSteps frames, released in the next.</summary>
        static void Drag(float x1, float y1, float x2, float y2)
        {
            const int DragSteps = 10;
            Input.SetMousePosition(x1, Screen.height - y1);
            Input.PressMouseButton(0);
            RunFrames(1);
            for (int i = 1; i <= DragSteps; i++)
            {
                Input.SetMousePosition(x1 + (x2 - x1) * i / DragSteps, Screen.height - (y1 + (y2 - y1) * i / DragSteps));
                RunFrames(1);
            }
            Input.ReleaseMouseButton(0);
            RunFrames(1);
        }

        static void PressKey(KeyCode key)
        {
            Input.PressKey(key);
            RunFrames(1);
            Input.ReleaseKey(key);
            RunFrames(1);
        }

        /// <summary>The game's shared Random (Game1.Rnd) and the one UniqueRandomizer keeps start from seed N, so a command file replays the same battle and texts.</summary>
        static void Seed(int seed)
        {
            startSeed = seed;
            System.Random rnd = new System.Random(seed);
            typeof(Game1).GetField("Rnd", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, rnd);
            GlobalInstances.RandomObject = rnd;
            typeof(UniqueRandomizer).GetField("rnd", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new System.Random(seed));
        }

        /// <summary>
        /// Added after XNAEntry, so its Start runs once the game has made its Random (Game1.Initialize,
        /// seeded by the system) and before the first Update: the Random starts from 0, or from a seed N
        /// given before the first frame, so draws before a later seed line, whose values (such as the
        /// top bar's glitter timer) last past it, replay the same way too.
        /// </summary>
        class StartSeed : MonoBehaviour
        {
            void Start()
            {
                Seed(startSeed);
            }
        }

        static void Show()
        {
            Game1 game = XNAEntry.game;
            Console.WriteLine("gamestate: " + StaticGameField("gamestate"));
            Console.WriteLine("menustate: " + (game == null ? "(no game)" : game.menustate.ToString()));
            foreach (DrawCall draw in FrameRecord.Draws)
            {
                if (!string.IsNullOrWhiteSpace(draw.Text))
                {
                    Console.WriteLine(draw);
                }
            }
        }

        /// <summary>A static field of Game1 that the game keeps to its own assembly.</summary>
        static object StaticGameField(string name)
        {
            FieldInfo field = typeof(Game1).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return field == null ? "(no field " + name + ")" : field.GetValue(null);
        }
    }
}
