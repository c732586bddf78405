/*
 * A framed button labelled with the not-enough-uncut-dice text that also shows an animated
 * UncutDice icon, updated and drawn together with the base button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
class getMoreUncutDiceButton : FramedButton
{
    UncutDice diceObjToDraw;
    Vector2 diceObjOffset;

    public getMoreUncutDiceButton(ButtonResult btnResult, Vector2 loc, bool toggleable, int tileCount, float scale, bool transitionOnAndOffScreen, int thisLevelIndex, bool slideOnFromSide, bool slideOnFromTop, bool nearestSideForOrigin, bool leftOrTop, Player localPlayer) : 
        base(btnResult, loc, toggleable, tileCount, scale, transitionOnAndOffScreen, thisLevelIndex, slideOnFromSide, slideOnFromTop, nearestSideForOrigin, leftOrTop, localPlayer)
    {
        SetToAlternateButtonSize(1);
        SetButtonText(false, AllGameText.UncutDice_NoEnough + "    ", string.Empty);

        this.scale = DiceBuilder_FramedButtons.Buttonscales*1.1f;

        diceObjToDraw = new UncutDice();
        diceObjToDraw.SetUpUncutDice();
        diceObjToDraw.scale = 1.5f;
        // Computed after the scale is raised by 1.1, so it uses the final size. Example: a 100 ×
        // 20 rectangle at scale 1 gives (50 − 10, 0) = (40, 0).
        diceObjOffset = new Vector2(DrawRect.Width * this.scale / 2f - DrawRect.Height * this.scale / 2f, 0f);
    }

    public override bool UpdateButton(Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, float DeltaTime)
    {
        // The dice animates before the base button handles taps, and the base result is returned
        // unchanged.
        diceObjToDraw.UpdateUncutDice(DeltaTime);

        return base.UpdateButton(MultiTouchTapArray, DeltaTime);
    }


    public override void DrawButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Texture2D TileSheet, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch spritebatch, Vector2 AdditionalOffsetForTransitions)
    {
        base.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, AdditionalOffsetForTransitions);


        // Drawn after the button so the dice sits over it, at the button location plus the
        // transition offset and diceObjOffset.
        diceObjToDraw.DrawUncutDice(pointspritebatch, AdditionalOffsetForTransitions + vLocation + diceObjOffset, SpriteSheet, false);
    }

}
}
