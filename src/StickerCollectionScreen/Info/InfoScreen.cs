/*
 * Shows a full-screen black overlay with a tutorial text box and a mirrored teacher sprite that
 * slides sideways. Input is handled in two stages: the first back press or tap after 0.2 seconds
 * skips the text to its end, and the next one starts the exit. On exit, the box slides up, the
 * overlay fades and the teacher slides back. Update returns true once all three have finished. The
 * text depends on InfoController.ForceCompleteSetInfo, and the constructor clears that flag after
 * reading it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen.Info
{
	internal class InfoScreen : GameObject
	{
		public InfoScreen(SpriteFont GameFont)
		{
			this.tutbox = new TutorialBox();
			string saytext = AllGameText.StickerExplained;
			if (InfoController.ForceCompleteSetInfo)
			{
				saytext = AllGameText.StickerCompleteExplained;
			}
			this.tutbox.SetUpTutorial(saytext, GameFont, ActiveTutorialMode.None, true, new Vector2(100f, 50f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false, false, false, false);
			// Clearing the flag here means the next InfoScreen falls back to the plain sticker
			// explanation unless the flag is set again.
			if (InfoController.ForceCompleteSetInfo)
			{
				InfoController.ForceCompleteSetInfo = false;
				this.tutbox.paragraph.ff_frame.SetForMasseuese();
			}
			else
			{
				this.tutbox.paragraph.ff_frame.SetForSpeech();
			}
			this.SetAllColours(0f, 0f, 0f);
			// The last argument is the alpha the backdrop heads toward; the exit sets it to 0, and
			// Update waits for that.
			this.SetAlpha(false, 0.3f, 0f, 0.6f);
			this.AutoCompleted = false;
			this.ScreenTimer = 0f;
			this.lerper = new LerpHandler_Float();
			this.Exiting = false;
			this.TeacherLerper = new LerpHandler_Float();
			this.TeacherLerper.SetLerp(true, 0f, 1024f, 3f, false);
			this.Teacher = new GameObject();
			this.Teacher.DrawRect = CharacterRectangles.Teacher;
			this.Teacher.SetDrawOriginToCentre();
			// Bottom-centre origin, so vLocation (800, 650) is where the sprite's feet stand.
			this.Teacher.DrawOrigin.Y = (float)this.Teacher.DrawRect.Height;
			this.Teacher.vLocation = new Vector2(800f, 650f);
		}

		public bool UpdateIncfoScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
		{
			bool result = false;
			this.ScreenTimer += DeltaTime;
			if (this.tutbox.paragraph.ParagraphIsComplete)
			{
				this.AutoCompleted = true;
			}
			if (localplayer.playerinput.BackbuttonPressed)
			{
				// The 0.2 second guard stops the input that opened the screen from skipping the
				// text at once.
				if (!this.AutoCompleted && this.ScreenTimer > 0.2f)
				{
					this.AutoCompleted = true;
					// A 100 second step pushes the paragraph through in a single update.
					this.tutbox.UpdateTutorialBox(100f, false);
					// Consumes the tap so the exit check below does not also fire in the same
					// frame.
					MultiTouchTapArray[0] = new Vector2(-1000f, -1000f);
				}
				else if (!this.Exiting && (this.AutoCompleted || this.tutbox.paragraph.ParagraphIsComplete))
				{
					this.Exiting = true;
					this.lerper.SetLerp(false, -1024f, 0f, 3f, false);
					this.SetAlpha(true, 0.3f, 1f, 0f);
					this.TeacherLerper.SetLerp(false, 1024f, 0f, 3f, false);
				}
				// Cleared so the same press is not handled again next frame.
				localplayer.playerinput.BackbuttonPressed = false;
			}
			// An X of 0 or more marks a real tap; -1000 is used here to mean "no tap".
			if (!this.AutoCompleted && MultiTouchTapArray[0].X >= 0f && this.ScreenTimer > 0.2f)
			{
				this.AutoCompleted = true;
				this.tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
				MultiTouchTapArray[0] = new Vector2(-1000f, -1000f);
			}
			if (!this.Exiting && (this.AutoCompleted || this.tutbox.paragraph.ParagraphIsComplete) && MultiTouchTapArray[0].X >= 0f)
			{
				this.Exiting = true;
				this.lerper.SetLerp(false, -1024f, 0f, 3f, false);
				this.SetAlpha(true, 0.3f, 1f, 0f);
				this.TeacherLerper.SetLerp(false, 1024f, 0f, 3f, false);
			}
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.tutbox.UpdateTutorialBox(DeltaTime, false);
			base.UpdateColours(DeltaTime);
			this.TeacherLerper.UpdateLerpHandler(DeltaTime);
			// Done only when the box has slid past -1000 and the backdrop alpha is exactly 0.
			if (this.Exiting && this.lerper.Value < -1000f && this.fAlpha == 0f)
			{
				result = true;
				Game1.CancelNextTapRelease = false;
			}
			return result;
		}

		public void DrawInfoScreen(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
		{
			base.Draw(pointspritebatchtoplayer, SpriteSheet, Vector2.Zero, Game1.ReferenceScreenRes, 0f, true, Game1.WhitePixelRect, this.fAlpha, Color.Black, Vector2.Zero);
			// The negative X scale mirrors the teacher horizontally; TeacherLerper's value shifts
			// it along X.
			this.Teacher.Draw(pointspritebatchtoplayer, SpriteSheet, this.Teacher.vLocation + new Vector2(this.TeacherLerper.Value, 0f), new Vector2(-Game1.PixelScale, Game1.PixelScale * Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, this.Teacher.DrawRect, this.Teacher.fAlpha, Color.White, Vector2.Zero, false, 0f, false, false, 0f, 0f, false);
			this.tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0f, this.lerper.Value), 0f, 1f, false, false, -99f);
		}

		private TutorialBox tutbox;

		private bool AutoCompleted;

		private float ScreenTimer;

		private bool Exiting;

		private LerpHandler_Float lerper;

		private GameObject Teacher;

		private LerpHandler_Float TeacherLerper;
	}
}
