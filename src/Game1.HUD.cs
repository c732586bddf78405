using Microsoft.Xna.Framework;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Taps on the dice HUD of the player's turn. The attack button (drawn as "end turn" while
        /// no enemy is selected) starts the player's attack once some dice have rolled a value; the
        /// roll-all button asks for every die to be stopped. A used tap is moved far off screen so
        /// nothing else reads it this frame.
        /// </summary>
        public void UpdateHUDButtonTaps(bool CheckAttackButton, bool CheckRollAllButton)
        {
            if (MultiTouchTapArray == null)
            {
                return;
            }

            bool SomethingRolled = CurrentAttackValue > 0 || CurrentPoisonAttackValue > 0 || CurrentHealthBonusValue > 0;
            if (CheckAttackButton && AllowAttackButton && drawattack && SomethingRolled && gameroundstate == GameRoundState.PlayerDiceRolling)
            {
                if (IsHUDButtonTapped(AttackButtonHighLight, AttackButtonHighLight.scale))
                {
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    gameroundstate = GameRoundState.PlayerAttackSetUp;
                }
            }

            if (CheckRollAllButton && useRollAllButton && RollAllButton != null && gameroundstate == GameRoundState.PlayerDiceRolling)
            {
                if (IsHUDButtonTapped(RollAllButton, 0.75f))
                {
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                    rollAllDice = true;
                }
            }
        }

        bool IsHUDButtonTapped(GameObject button, float buttonscale)
        {
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X >= 0f && MathStuff.CheckPointCollision(true, button.vLocation + DiceHudOffset, buttonscale, button.DrawRect.Width, button.DrawRect.Height, MultiTouchTapArray[i]))
                {
                    MultiTouchTapArray[i] = new Vector2(-2000f, -2000f);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The HUD buttons pulse while they can be pressed and dim while they cannot; the green
        /// flashing colour used by the confirm text cycles all the time.
        /// </summary>
        public void UpdateHUDButtonColours()
        {
            GreenFlashing.ColourCycle(0.4f, 0.3f, 1f, 0.3f, 0.8f, 1f, 0.8f);
            GreenFlashing.UpdateColours(DeltaTime);

            if (AllowAttackButton)
            {
                AttackButtonHighLight.ColourCycle(0.5f, 0f, 0f, 0.5f, 0.2f, 0.4f, 1f);
            }
            else
            {
                AttackButtonHighLight.SetColours(true, 0.3f, AttackButtonHighLight.fRed, AttackButtonHighLight.fGreen, AttackButtonHighLight.fBlue, 0f, 0f, 0.5f);
            }
            AttackButtonHighLight.UpdateColours(DeltaTime);

            ConfirmAttackHighlight.ColourCycle(0.5f, 0f, 0f, 0.5f, 0.2f, 0.4f, 1f);
            ConfirmAttackHighlight.UpdateColours(DeltaTime);

            if (RollAllButton != null)
            {
                RollAllButton.UpdateColours(DeltaTime);
            }
        }

        /// <summary>
        /// MonsterSelected mirrors whether any living monster is selected as the target.
        /// </summary>
        public void SetIsEnemySelected()
        {
            MonsterSelected = false;
            if (monsters == null)
            {
                return;
            }
            for (int i = 0; i < monsters.Length; i++)
            {
                if (monsters[i] != null && monsters[i].MonsterSelected && !monsters[i].Dead)
                {
                    MonsterSelected = true;
                }
            }
        }
    }
}
