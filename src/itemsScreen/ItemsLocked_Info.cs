/*
 * Shows a tutorial-style box with the items-not-unlocked message while item customization is
 * locked; the items screen controller updates and draws it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.itemsScreen
{
	internal class ItemsLocked_Info
	{
		private TutorialBox tutbox;


		string ItemName;

		public ItemsLocked_Info(SpriteFont GameFont){
			tutbox = new TutorialBox();

			tutbox.SetUpTutorial(AllGameText.ItemsNotYetUnlocked, GameFont, 
			                     ActiveTutorialMode.None, true, new Vector2(100f, 580f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
		}

		public void Updateitemslockedinfo(float DeltaTime){
			
			tutbox.UpdateTutorialBox(DeltaTime);

		}

		public void DrawItemsLocked_Info(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Vector3 Offset){
			
			// Only the negated vertical component of the offset is passed to the box.
			tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(0f, -Offset.Y));

		}

	}
}
