using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// One die of the monster capture game, sitting in its grid cell. While it rolls its face
    /// changes every FaceChangeTime seconds; once stopped, CheckDeath spends it against the
    /// monster's defence: a one kills the die, any other face takes its value off the defence and
    /// the die stays alive for the next re-roll.
    /// </summary>
    class CaptureDice
    {
        const float FaceChangeTime = 0.08f;

        public Dice dice;
        public bool DiceIsAlive;

        float FaceTimer;
        bool Checked;

        public CaptureDice(Vector2 gridLocation, float gridScale)
        {
            dice = new Dice(Game1.Rnd, 1, 6, DiceType.Attack, Element_Or_AttackType.Neutral);
            dice.vLocation = gridLocation;
            dice.scale = gridScale;
            DiceIsAlive = true;
            Checked = false;
        }

        public void UpdateCaptureDice(float DeltaTime)
        {
            dice.UpdateColours(DeltaTime);
            if (dice.rolling)
            {
                FaceTimer -= DeltaTime;
                if (FaceTimer <= 0)
                {
                    FaceTimer = FaceChangeTime;
                    ShowNewFace();
                }
            }
        }

        void ShowNewFace()
        {
            Vector2 grid;
            dice.SetUpRoll(Game1.Rnd, 1, 6);
            dice.DrawRect = dice.GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out grid, new Vector2(-1, -1), dice.RollResult);
        }

        /// <summary>
        /// Living dice roll again; dead ones stay as they are.
        /// </summary>
        public void SetNewDiceForReRoll()
        {
            if (DiceIsAlive)
            {
                dice.rolling = true;
                Checked = false;
                FaceTimer = 0;
            }
        }

        /// <summary>
        /// Spends this die once per roll. Returns true when it was spent now (so the caller waits a
        /// time slot before the next die), false when it was dead or already spent.
        /// </summary>
        public bool CheckDeath(CaptureDiceHealthBars capturehealthbars)
        {
            if (!DiceIsAlive || Checked || dice.rolling)
            {
                return false;
            }

            Checked = true;
            if (dice.RollResult == 1)
            {
                DiceIsAlive = false;
                dice.SetAlpha(true, 0.3f, dice.fAlpha, 0.3f);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Wrong);
            }
            else
            {
                CaptureDiceHealthBars.numberlerp.AddOrRemoveValue(-dice.RollResult);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
            }
            return true;
        }

        /// <summary>
        /// The game is over: every die stops and fades.
        /// </summary>
        public void SetGameOver()
        {
            dice.rolling = false;
            dice.SetAlpha(true, 0.5f, dice.fAlpha, 0f);
        }

        /// <summary>
        /// Draws the die in its cell; living dice also take the re-roll slide offset.
        /// </summary>
        public void DrawCaptireDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 GridOffset, Vector2 LiveDiceOffset, SpriteFont GameFont, Game1 Game1Instance)
        {
            Vector2 offset = GridOffset;
            if (DiceIsAlive)
            {
                offset += LiveDiceOffset;
            }
            dice.DrawDice(pointspritebatch, SpriteSheet, GameFont, offset, 1f, false, false, Game1Instance, 0f);
        }
    }
}
