/*
 * Holds the current quest progress tracker; Reset replaces it with a new one whose per-run counts
 * start at zero, and it stays null until Reset is first called.
 */
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro.Quests
{
    class QuestTrackintVessel
    {
        public QuestProgressTracker questtracker;
        public QuestTrackintVessel()
        {

        }
        public void Reset()
        {
            questtracker = new QuestProgressTracker();
        }
    }
}
