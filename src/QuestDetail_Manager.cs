/*
 * Runs the quest detail page. It owns the detail text box, the swap-quest button and a mini status
 * bar, and it creates a premium purchase popup once the button is tapped. The caller updates and
 * draws it each frame with a horizontal Offset, and the page content is drawn at Offset plus 1024.
 * Exit only slides the status bar off screen.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro{
	namespace Quests{

		class QuestDetail_Manager{

			internal static bool CycleQuest = false;

			MenuStatusBar_MiniStatusBar ministatusbar;

			DetailTextBox DetailTextBox;
			Detail_CycleButton DetailCycleButton;
			InGamePremiumPurchase IngamepremiumPurchase;

			public QuestDetail_Manager (int QuestIndex, SpriteFont GameFont, Player localplayer) {


				DetailCycleButton = new Detail_CycleButton(localplayer);
				this.DetailTextBox = new DetailTextBox(QuestIndex, GameFont);


				ministatusbar = new MenuStatusBar_MiniStatusBar();
				ministatusbar.SetUpNewMiniStatusBar(true,false,false);
			}

			public void Exit(){
				ministatusbar.LerpOffScreen();
			}

			public void UpdateQuestDetail_Manager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, float Offset){
				this.DetailTextBox.UpdateDetailTextBox(DeltaTime);
				// The button is polled only once Offset is below -1023: -1024 qualifies, -512 does
				// not.
				if(Offset < -1023){
					if(DetailCycleButton.UpdateCycleButton(DeltaTime, MultiTouchTapArray)){
						Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

						// Each accepted tap enables set-quest buying and builds a fresh popup,
						// replacing any earlier one.
						InGamePremiumPurchase.EnableBuyingSetQuest();
						IngamepremiumPurchase = new InGamePremiumPurchase();

						IngamepremiumPurchase.SetUpInGamePremiumPurchase(localplayer, 0);

					}
				}

				// Once created, the popup stays assigned, so it is updated and drawn every frame
				// whatever the Offset.
				if(IngamepremiumPurchase != null){
					IngamepremiumPurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, 0, false);
				}

				ministatusbar.UpdateMenuStatusBar(DeltaTime);

			}
			public void DrawQuestDetail_Manager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, float Offset, QuestEntry questentry, Player localplayer, float MainPageOffsetForExit){
				// MainPageOffsetForExit shifts the page elements, but not the popup or the status
				// bar.
				this.DetailTextBox.DrawTextButton(GameFont, pointspritebatch, HUDSheet, Offset + MainPageOffsetForExit);



				questentry.DrawQuestEntry(pointspritebatch, GameFont, HUDSheet, new Vector2(30 + Offset + 1024 + MainPageOffsetForExit, 50), true, 760-24);

				DetailCycleButton.Draw_CycleButtons(pointspritebatch, new Vector2(Offset + MainPageOffsetForExit, 0), SpriteSheet, GameFont);

				if(IngamepremiumPurchase != null){
					IngamepremiumPurchase.DrawInGamePremiumPurchase(pointspritebatch, SpriteSheet, GameFont);
				}

				ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);

			}

		}
	}
}
