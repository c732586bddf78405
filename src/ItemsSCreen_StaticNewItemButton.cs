/*
 * Holds one shared Assign Item button for the items screen in static fields. SetUpAssignButton
 * builds it only when an item is selected on the grid. UpdateNewItemButton grows or shrinks it
 * toward TargetScale and forwards taps once it is visible, and DrawNewItemButton draws it while
 * its scale is above zero.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
	internal class ItemsSCreen_StaticNewItemButton
	{
		internal static FramedButton AssignItemButton;
		internal static Vector2[] nullarray = new Vector2[0];

		internal static float TargetScale;
		/// <summary>
		/// Animated 0 to 1 factor applied to the sizes captured at setup; SetUpAssignButton does
		/// not reset it, so a rebuilt button animates from its previous size.
		/// </summary>
		private static float scale = 0f;
		private static float DefaultTextScale;
		private static float DefaultButtonScale;
		private static bool ScaleBackUpAfter;

		internal static bool SkipButton = false;


		internal static void SetUpAssignButton(Player localplayer)
		{
			ItemSelect_ffNewItem.CheckItemsSelected(localplayer, ItemsScreen_ItemGrid.SelectedItemID);





			bool CenterText = false;
			if (ItemSelect_ffNewItem.NoItemSelectedOnGrid == false){
				SkipButton = false;
				TargetScale = 1;


				float FramedButtonScaleforConstrictor = MonsterPedia.ButtonSacleForConstrictor;

				//for iPad app, skip the auto scaling.

				float scaler = MonsterPedia.Buttonscale;

				// The button's size comes from DiceBuilder_FramedButtons.Buttonscales times 1.3,
				// then times the screen-ratio reduction below.
				scaler = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

				FramedButtonScaleforConstrictor = 1f;



				AssignItemButton = new FramedButton(ButtonResult.AssignItem, new Vector2(Game1.ReferenceScreenRes.X * 0.4f, 490), false, 0, FramedButtonScaleforConstrictor, false, 0, true, false, false, false, localplayer);
				AssignItemButton.SetButtonText(true, AllGameText.AssignItem, AllGameText.AssignItemTwo);

				AssignItemButton.DrawRect.Width = 30;
				AssignItemButton.FlashingText = true;

				AssignItemButton.scale = scaler * Game1.ScreenRationReductionMultiplier.Y;



				// Full-size values that UpdateSize multiplies by the animated factor.
				DefaultButtonScale = AssignItemButton.scale;
				DefaultTextScale = AssignItemButton.ButtonText.scale;


			}else{
				SkipButton = true;
			}
		}


		internal static bool UpdateNewItemButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
		{
			bool BackToGridPushed = false;

			if (SkipButton == false && AssignItemButton != null){

				// Taps are ignored while the button is fully shrunk.
				if (scale > 0)
				{
					BackToGridPushed = AssignItemButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
				}



				if (scale != TargetScale){
					UpdateSize(DeltaTime);
				}
			}

			return BackToGridPushed;
		}


		private static void UpdateSize(float DeltaTime)
		{
			if (scale < TargetScale)
			{
				// Moves 9 units per second, about 0.15 per frame at 60 frames per second, so 0 to
				// 1 takes about seven frames. The clamp lands it exactly on 1, so the scale !=
				// TargetScale check then stops the animation.
				scale += DeltaTime * 9f;
			}else if (scale > TargetScale){
				scale -= DeltaTime * 9f;
			}

			scale = MathHelper.Clamp(scale, 0f, 1f);

			// When ScaleBackUpAfter is set, a full shrink to zero turns straight into a regrow.
			if (scale == 0f && ScaleBackUpAfter == true && TargetScale == 0f){
				TargetScale = 1f;
			}

			AssignItemButton.scale = scale * DefaultButtonScale;
			AssignItemButton.ButtonText.scale = scale * DefaultTextScale;
		}



		internal static void DrawNewItemButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
		{
			if (SkipButton == false && scale > 0f && AssignItemButton != null){
				AssignItemButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
			}
		}
	}
}
