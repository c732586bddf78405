/*
 * Shows the help text for one of three active quests: the constructor reads that quest's objective
 * type from QuestManager, gets its detail string from QuestDescriptions and loads it into a
 * TutorialBox, which the owner then updates and draws each frame.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro{
	namespace Quests{
		class DetailTextBox{
			TutorialBox tutbox;

			public DetailTextBox (int QuestIndex, SpriteFont GameFont) {
				QuestObjecteType QuestObjectType;

				// Index 0 maps to Quest1 and 1 to Quest2; any other value, negative ones included,
				// falls through to Quest3.
				if(QuestIndex == 0){
					QuestObjectType = (QuestObjecteType)QuestManager.Quest1_ObjectiveType;
				}else if(QuestIndex == 1){
					QuestObjectType = (QuestObjecteType)QuestManager.Quest2_ObjectiveType;
				}else{
					QuestObjectType = (QuestObjecteType)QuestManager.Quest3_ObjectiveType;
				}

				string Description = QuestDescriptions.GetDetailTextSTring(QuestObjectType);
				tutbox = new TutorialBox();
				tutbox.SetUpTutorial(
					Description,
					GameFont,
					ActiveTutorialMode.None,
					true,
					new Vector2(0,0),
					"XXXXXXXXXXXXXXXXXXXXXXXX",
					3, false);
				tutbox.paragraph.ff_frame.SetForQuest(0);
			}
				
			public void UpdateDetailTextBox(float DeltaTime){
				tutbox.UpdateTutorialBox(DeltaTime);
			}
				
			public void DrawTextButton(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, float Offset) {
				// At an Offset of -1024 the box is drawn at x 150, y 280.
				tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(Offset + 150 + 1024, 280));
			}
		}
	}
}
