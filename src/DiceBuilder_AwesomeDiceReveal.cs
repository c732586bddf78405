/*
 * Builds and animates the reveal of a newly built die. The constructor creates a Neutral die of
 * the given type at the reward screen's shared location, and composes a heading and a description
 * from its type. UpdateAwesomeDice advances the die's colours, its scaler effect and its size
 * lerp, and fades the heading in before pulsing it. Drawing is split so a caller can layer other
 * sprites between the scaler effect, the die itself and the heading.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class DiceBuilder_AwesomeDiceReveal
    {
        public Dice unlockeddice;
        DiceScalerController scalecontroller;
        LerpHandler_Float dicescaleLerper;
        LerpHandler_Float EarneddicescaleLerper;

        string RewardString;
        string RewardStringDescription;
        GameObject DiceMadeTextAlpha;
        bool RewardStringFlashing;
        public DiceBuilder_AwesomeDiceReveal(DiceType dicetype)
        {
            DiceMadeTextAlpha= new GameObject();
            // Both heading lines are drawn with this object's fAlpha, and its reaching 1 is what
            // starts the pulsing in the update.
            DiceMadeTextAlpha.SetAlpha(false, 1.5f, 0f, 1f);
            RewardStringFlashing = false;


            scalecontroller = new DiceScalerController();
            // The element is always Neutral here.
            Element_Or_AttackType randomelement = Element_Or_AttackType.Neutral;

            unlockeddice = new Dice(Game1.Rnd, 5, 6, dicetype, randomelement);

            // Shares DiceRewardLocation with the reward screen's radial ring, so the die appears
            // at the ring's centre.
            unlockeddice.vLocation = DiceBuilder_BuiltDiceReward.DiceRewardLocation;
            unlockeddice.scale = unlockeddice.scale * 2;
            unlockeddice.SetAlpha(false, 0.5f, 0f, 1f);

            scalecontroller.SetUpForDiceBuilder(unlockeddice);

            RewardStringDescription = string.Empty;
            RewardString = string.Empty + AllGameText.DiceBuiltPre + Dice.GetDiceTypeToSTring(dicetype,out RewardStringDescription) + AllGameText.DiceBuiltPost;
            dicescaleLerper = new LerpHandler_Float();
            EarneddicescaleLerper = new LerpHandler_Float();
            EarneddicescaleLerper.SetLerp(true, 8, 0f, 0.8f);
        }
        public void UpdateAwesomeDice(float DeltaTime)
        {

            unlockeddice.UpdateColours(DeltaTime);
            scalecontroller.UpdateDiceScalerController(DeltaTime,unlockeddice);

            EarneddicescaleLerper.UpdateLerpHandler(DeltaTime);

            // After each update the die's size comes only from this lerper, replacing the value
            // set in the constructor.
            unlockeddice.scale = EarneddicescaleLerper.Value;

            // The frame on which the heading first reads fully opaque only sets the flag;
            // AlphaCycle starts on the next update and runs on every update after that.
            if (DiceMadeTextAlpha.fAlpha == 1f && !RewardStringFlashing)
            {
                RewardStringFlashing = true;
            }
            else if (RewardStringFlashing)
            {
                DiceMadeTextAlpha.AlphaCycle(0.3f, 1, 0.5f);
            }

            DiceMadeTextAlpha.UpdateColours(DeltaTime);

        }
        public void DrawAwesomeDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            scalecontroller.DrawScalerController(pointspritebatch,SpriteSheet,Offset);

        }
        public void DrawAwesomeDiceSecondCall(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            unlockeddice.Draw(pointspritebatch, SpriteSheet, unlockeddice.vLocation + Offset, unlockeddice.scale, 0, true);
        }
        public void DrawHeading(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset)
        {

            Vector2 TextSize = GameFont.MeasureString(RewardString);
            // This is the scale that makes the heading span the reference width minus 100. For
            // example, a 490-wide string on a 1080-wide reference gives 980 / 490 = 2.
            TextSize.X = (Game1.ReferenceScreenRes.X - 100) / TextSize.X;
            TextFunctions.DrawJustifiedText(RewardString, TextSize.X, Offset + new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 100), Color.White, DiceMadeTextAlpha.fAlpha, GameFont, pointspritebatch, false, true);
            TextSize =  GameFont.MeasureString(RewardStringDescription);
            TextSize.X = (Game1.ReferenceScreenRes.X - 100) / TextSize.X;
            // Only the description is capped at 3. An empty description measures 0 wide, so the
            // float division gives infinity, and the cap turns that into 3.
            TextSize.X  = Math.Min(TextSize.X, 3);

            TextFunctions.DrawJustifiedText(RewardStringDescription, TextSize.X, Offset + new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 170), Color.White, DiceMadeTextAlpha.fAlpha, GameFont, pointspritebatch, false, true);
        }
        
    }
}
