/*
 * Creates the four framed buttons of the Monster Island screen and reports presses of two of them.
 * A wide Manage Army button sits at y 60 and a wide Map button at y 710, both at x 144. Small +
 * and - buttons sit at x 308 and 374 on the top row. When drawing, the wide buttons take one
 * offset and the small buttons another, so the two sets can slide on their own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterIsland.MonsterIslandUI
{
    class MonsterIslandUIButtons
    {
        FramedButton manageClanButton;
        FramedButton addMemberButton;
        FramedButton filterClanButton;
        FramedButton backToMapButton;

        public MonsterIslandUIButtons(Player localplayer)
        {
            // Manage Army carries ButtonResult.None. Its press is read from the return value of
            // UpdateButton in UpdateMonsterIslandUIButtons.
            manageClanButton = new FramedButton(ButtonResult.None, new Vector2(144f, 60f), false, 1, 1f,
                                            false, 1, false, true, false, false, localplayer);

            addMemberButton = new FramedButton(ButtonResult.ManageArmy, new Vector2(308f, 60f), false, 1, 1f,
                                           false, 1, false, true, false, false, localplayer);

            filterClanButton = new FramedButton(ButtonResult.FilterArmy, new Vector2(374f, 60f), false, 1, 1f,
                                            false, 1, false, true, false, false, localplayer);

            backToMapButton = new FramedButton(ButtonResult.GoBack, new Vector2(144f, 710f), false, 1, 1f,
                                                     false, 0, false, true, false, false, localplayer);

            // The wide buttons use alternate size 1 with draw width 70, and the one-character
            // buttons use size 2 with width 16. All four are scaled by 3.6, and Map is the only
            // one that skips SetButtonType(true).
            manageClanButton.SetButtonText(false, "Manage Army", string.Empty);
            manageClanButton.SetToAlternateButtonSize(1);
            manageClanButton.SetButtonType(true);
            manageClanButton.DrawRect.Width = 70;
            manageClanButton.scale = 3.6f;

            addMemberButton.SetButtonText(false, "+", string.Empty);
            addMemberButton.SetToAlternateButtonSize(2);
            addMemberButton.SetButtonType(true);
            addMemberButton.DrawRect.Width = 16;
            addMemberButton.scale = 3.6f;

            filterClanButton.SetButtonText(false, "-", string.Empty);
            filterClanButton.SetToAlternateButtonSize(2);
            filterClanButton.SetButtonType(true);
            filterClanButton.DrawRect.Width = 16;
            filterClanButton.scale = 3.6f;

            backToMapButton.SetButtonText(false, "Map", string.Empty);
            backToMapButton.SetToAlternateButtonSize(1);
            backToMapButton.DrawRect.Width = 70;
            backToMapButton.scale = 3.6f;
        }

        /// <summary>
        /// backToMap and manageClan are this frame's raw UpdateButton results, and the manager acts
        /// on them straight after this call.
        /// </summary>
        public void UpdateMonsterIslandUIButtons(float DeltaTime, Vector2[] MultiTouchTapArray, out bool backToMap, out bool manageClan)
        {
            backToMap = backToMapButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            manageClan = manageClanButton.UpdateButton(MultiTouchTapArray, DeltaTime);

            //Update button visual aesthetics
            backToMapButton.UpdateColours(DeltaTime);
            manageClanButton.UpdateColours(DeltaTime);
        }

        public void DrawMonsterIslandUIButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont,
                                               Vector2 mainButtonOffset, Vector2 extraButtonsOffset)
        {
            backToMapButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, mainButtonOffset);
            manageClanButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, mainButtonOffset);
            addMemberButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, extraButtonsOffset);
            filterClanButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, extraButtonsOffset);
        }
    }
}
