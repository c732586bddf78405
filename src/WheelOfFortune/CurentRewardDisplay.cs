/*
 * Shows the reward the wheel currently points at: a text line with an ObjectiveIcon whose sprite
 * follows the outcome. SetCurrentRewardDisplay changes the outcome and restarts the fade. Until
 * the spin state is complete, UpdateCurrentRewardDisplay ties the icon's scale to that fade; after
 * that, two lerpers take over scale and height. The static isShowingHugeRewardIcon flag tells
 * ObjectiveIcon.DrawObjectiveIcon to stop forcing its own scale while the enlarged icon is
 * showing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro.WheelOfFortune
{
    class CurentRewardDisplay:GameObject
    {
        WheelOutcome wheeloutcome;
        WheelOutcome wheelOutcomeToDraw;
        ObjectiveIcon objectiveicon;
        string Objectiveline1;
        string ObjectiveLine2;
        LerpHandler_Float ScaleLerper;
        LerpHandler_Float VerticalLocation;
        /// <summary>
        /// Static, so it holds whatever the most recently updated instance wrote.
        /// </summary>
        public static bool isShowingHugeRewardIcon;
        public CurentRewardDisplay()
        {
            isShowingHugeRewardIcon = false;
            Objectiveline1 = string.Empty;
            objectiveicon = new ObjectiveIcon();
            SetAlpha(false, 0.1f, 0.2f, 1f);
            // Both heights are multiplied by the screen ratio factor; a factor of 1 puts the icon
            // at 90 and the text at 165.
            objectiveicon.vLocation = new Vector2(512f, 90 * Game1.ScreenRationReductionMultiplier.Y);
            vLocation = new Vector2(512f, 165 *Game1.ScreenRationReductionMultiplier.Y);
            ScaleLerper = new LerpHandler_Float();
            ScaleLerper.SetLerp(false, 10f, 0f, 4f);
            VerticalLocation = new LerpHandler_Float();
        }

        public void UpdateCurrentRewardDisplay(float DeltaTime, SpinGameState gamestate)
        {
            UpdateColours(DeltaTime);
            // Once complete, the two lerpers set the icon's scale and Y every frame.
            if (gamestate == SpinGameState.complete)
            {
                ScaleLerper.UpdateLerpHandler(DeltaTime);
                objectiveicon.scale = ScaleLerper.Value;
                VerticalLocation.UpdateLerpHandler(DeltaTime);
                objectiveicon.vLocation.Y = VerticalLocation.Value;
                SetAlpha(true, 0.3f,1f, 0f);
                isShowingHugeRewardIcon = true;
            }
            else
            {
                // Before completion the icon's scale is twice alpha, so an alpha of 0.5 draws it
                // at 1. The lerpers are re-armed every frame with the current scale and Y, so they
                // start from the icon's latest state when the spin completes.
                isShowingHugeRewardIcon = false;
                objectiveicon.scale = 2f * fAlpha;
                objectiveicon.fAlpha = fAlpha;
                ScaleLerper.SetLerp(true, 10f, objectiveicon.scale, 1f);
                VerticalLocation.SetLerp(true, 360f, objectiveicon.vLocation.Y, 1f);
            }
            
        }

        public void SetCurrentRewardDisplay(WheelOutcome wheeloutcome, int Gold, int UncutDice)
        {
            // Kept for drawing; the icon picks its sprite region from the same value.
            wheelOutcomeToDraw =wheeloutcome;
            objectiveicon.SetObjectiveIconDrawType(wheeloutcome);
            SetAlpha(false, 0.1f, 0.5f, 1f);
            // An outcome without a case keeps the previous line. Gold puts the amount and a space
            // first, so 250 gives "250 " followed by the gold text. The UncutDice count is not
            // used in the line.
            switch (wheeloutcome)
            {
                case WheelOutcome.Stamina:
                    Objectiveline1 = AllGameText.SpinGameObjective2_1_Stamina; break;
                case WheelOutcome.ReSpin:
                    Objectiveline1 = AllGameText.SpinGameObjective4_1_Respin; break;
                case WheelOutcome.Gold:
                    Objectiveline1 = string.Empty + Gold + " " + AllGameText.SpinGameObjective3_1_Gold; break;
                case WheelOutcome.Nothing:
                    Objectiveline1 = AllGameText.SpinGameObjective1_1_Nothing; break;
                case WheelOutcome.UncutDice:
                    Objectiveline1 =" Uncut Dice"; break;
            }
        }

        public void DrawRewardDisplay(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Verticaloffset, SpriteFont GameFont)
        {
            // The text scale follows alpha; an alpha of 0.5 gives a scale of 2.5.
            TextFunctions.DrawJustifiedText(Objectiveline1, 5 * fAlpha, vLocation + Verticaloffset, GetColour(), fAlpha, GameFont, pointspritebatch,true, true);
            
            // The icon is drawn 10 pixels above the offset, and its own vLocation is added inside
            // DrawObjectiveIcon.
            objectiveicon.DrawObjectiveIcon(pointspritebatch,HUDSheet, new Vector2(Verticaloffset.X, Verticaloffset.Y - 10f),wheelOutcomeToDraw,true);
        }
    }
}
