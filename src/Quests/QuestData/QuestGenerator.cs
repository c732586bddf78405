/*
 * Exposes two static quest methods whose bodies are empty, so calling them changes nothing.
 */
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro.Quests.QuestData
{
	class QuestGenerator
	{
		
		public QuestGenerator()
		{
			
		}



		internal static void SetQuest( int QuestToSet)
		{


		}

		internal static void GetQuestDescriptionForActiveQuest( int QuestToSet)
		{



		}

	}

}
