using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro.Quests
{
    /// <summary>
    /// Legacy placeholder in PrilaTro.Quests. The real results screen manager lives in the
    /// QuestResultsScreen namespace.
    /// </summary>
    class QuestResultsScreenManager
    {
        public QuestResultsScreenManager()
        {

        }
        public void UpdateQuestResultsSCreen()
        {
           

            
        }

        public void DrawQuestResultsScreen()
        {
         
        }

}
}
