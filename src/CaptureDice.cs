using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// One die of the capture mini game. When it is checked, its roll is taken off the monster's
    /// defence; a six stays alive to roll again, any other result spends the die.
    /// </summary>
    class CaptureDice
    {
        private static readonly Vector2[] NoTaps = new Vector2[0];

        public Dice dice;
        public bool DiceIsAlive;

        public CaptureDice(Vector2 GridLocation, float Scale)
        {
            dice = new Dice(Game1.Rnd, 1, 6, DiceType.Attack, Element_Or_AttackType.Neutral);
            dice.vLocation = GridLocation;
            dice.scale = Scale;
            DiceIsAlive = true;
        }

        public void UpdateCaptureDice(float DeltaTime)
        {
            // Taps are handled by the capture button, so the die only animates here.
            dice.UpdateDice(NoTaps, Game1.Rnd, DeltaTime, Vector2.Zero, Vector2.Zero, GameRoundState.PlayerDiceRolling, false);
        }

        public void SetNewDiceForReRoll()
        {
            if (DiceIsAlive)
            {
                dice.SetUpRoll(Game1.Rnd, 1, 6);
                dice.rolling = true;
            }
        }

        /// <summary>
        /// Takes this die's roll off the defence. Returns false, costing no time slot, for a die
        /// that was already spent.
        /// </summary>
        public bool CheckDeath(CaptureDiceHealthBars capturehealthbars)
        {
            if (!DiceIsAlive)
            {
                return false;
            }
            CaptureDiceHealthBars.numberlerp.AddOrRemoveValue(-dice.RollResult);
            if (dice.RollResult != 6)
            {
                DiceIsAlive = false;
                dice.SetAlpha(true, 0.3f, 1f, 0.3f);
            }
            return true;
        }

        public void SetGameOver()
        {
            dice.rolling = false;
        }

        /// <summary>
        /// GridOffset moves every die; LiveDiceOffset only moves the dice still in play.
        /// </summary>
        public void DrawCaptireDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 GridOffset, Vector2 LiveDiceOffset, SpriteFont GameFont, Game1 Game1Instance)
        {
            Vector2 offset = GridOffset;
            if (DiceIsAlive)
            {
                offset += LiveDiceOffset;
            }
            dice.DrawDice(pointspritebatch, SpriteSheet, GameFont, offset, 1f, false, false, Game1Instance, 0f, !dice.rolling);
        }
    }
}
