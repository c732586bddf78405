/*
 * Animates one stack of trophy dice on the upgrade tree: a black placeholder die, plus a trophy
 * die that drops onto it with a bounce when the player owns enough dice for that height. The
 * constructor uses the player's trophy dice count to decide whether the die falls, places both
 * dice, and staggers the drop by index. Update counts down the delay, then runs the bouncer until
 * it stops falling. Draw picks which dice to show from that state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.PVP_UpgradeTree
{
    class FallingTrophyDice : GameObject
    {
        TrophyDice FallingObjectDice;
        TrophyDice BlackDice;
        int Value;
        float ACtivateDelay;
        VerticalBounceController bouncer;
        bool BlackDiceOnly_PlayerNoEnoughDice;
        bool HasBounce;
        static int DiceValueIncremental = 10;
        public FallingTrophyDice(int YIndex)
        {
            float XLocation = 260f;
            // Five dice per tier: a tier cost of 50 gives 10 here, so YIndex 3 stands for 30 dice.
            DiceValueIncremental = GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir/5;
            float PieceSize = UpgradeTreeEntry.sizeofPiece + UpgradeTreeEntry.sizeofSpacer;
            HasBounce = false;
            Value = YIndex * DiceValueIncremental;
            // Value <= count - 1 means the player holds more than Value dice: with Value 30, a
            // count of 31 bounces but a count of 30 shows only the black die.
            if (Value <= Player.TrophyDiceCount - 1)
            {
                HasBounce = true;
            }
            else
            {
                BlackDiceOnly_PlayerNoEnoughDice = true;
            }
            float YLocation = UpgradeArrangement.Origin.Y;
            YLocation += UpgradeTreeEntry.sizeofPiece * 0.5f;
            BlackDice = new TrophyDice();
            BlackDice.SetTrophyDiceType(true);
            BlackDice.scale = PieceSize;
            // The scale makes one die a fifth of a piece-plus-spacer tall, so each YIndex step
            // below lifts the die by that height times the screen ratio.
            BlackDice.scale = BlackDice.scale / 5f / BlackDice.DrawRect.Height;
            Vector2 Location = new Vector2(XLocation, YLocation - BlackDice.scale * BlackDice.DrawRect.Height * YIndex * Game1.ScreenRatioUpwardsMultiplier.Y);
            BlackDice.SetDrawOriginToCentre();
            BlackDice.DrawOrigin.Y = BlackDice.DrawRect.Height;
            BlackDice.vLocation = Location;
            FallingObjectDice = new TrophyDice();
            FallingObjectDice.scale = BlackDice.scale;
            FallingObjectDice.vLocation = BlackDice.vLocation;
            FallingObjectDice.DrawOrigin = BlackDice.DrawOrigin;
            // Each higher index waits 0.01 s longer, so a column drops from the lowest die upward.
            ACtivateDelay = YIndex * 0.01f;
            bouncer = new VerticalBounceController();
            if (HasBounce)
            {
                bouncer.SetUp_DropItem(1f, 7f, 0.2f, new Vector2(0f,-768f), new Vector2(0f,4f), 0f, 0f, -500f);
            }
        }

        public void UpdateFallingTrophyDice(float DeltaTime)
        {
            // The delay only counts down while a bounce is pending, and the bouncer runs only
            // after the delay has gone below zero.
            if (HasBounce && ACtivateDelay < 0f)
            {
                bouncer.UpdateBouncer(DeltaTime);
                if (!bouncer.Falling)
                {
                    HasBounce = false;
                }
            }
            else if(HasBounce)
            {
                ACtivateDelay -= DeltaTime;
            }
        }
        public void DrawFallingTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch SpriteBatchTopLayer, Vector2 Offset)
        {
            bool ShowBlackDice = true;
            bool ShowTrophyDice = true;
            // While a die is bouncing, both dice show; afterwards only the trophy die shows if it
            // fell, and only the black die if it never did.
            if (!HasBounce)
            {
                if (BlackDiceOnly_PlayerNoEnoughDice)
                {
                    ShowTrophyDice = false;
                }
                else
                {
                    ShowBlackDice = false;
                }
            }
            if (ShowBlackDice)
            {
                BlackDice.DrawTrophyDice(pointspritebatch, SpriteSheet, Offset);
            }
            if (ShowTrophyDice)
            {
                FallingObjectDice.DrawTrophyDice(SpriteBatchTopLayer, SpriteSheet, Offset + new Vector2(0f, bouncer.Position.Y));
            }
            
            
        }
    }
}
