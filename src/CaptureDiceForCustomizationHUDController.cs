using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The capture dice button on the customisation dice HUD: it shows how many capture dice the
    /// selected hero or pet holds, and a tap on it opens the capture dice page.
    /// </summary>
    class CaptureDiceForCustomizationHUDController
    {
        private const float ButtonSize = 80f;
        private Dice Icon;
        private Vector2 Location;

        public CaptureDiceForCustomizationHUDController()
        {
            SetUpNewCaptureDiceHUD();
        }

        public void SetUpNewCaptureDiceHUD()
        {
            Location = new Vector2(Game1.ReferenceScreenRes.X * 0.85f, Game1.ReferenceScreenRes.Y * 0.898f);
            Icon = new Dice(Game1.Rnd, 6, 6, DiceType.Attack, Element_Or_AttackType.Neutral);
            Icon.rolling = false;
            Icon.vLocation = Location;
        }

        /// <summary>
        /// The HUD offset is added when drawing only; taps are tested at the resting place, the
        /// only place the HUD accepts them.
        /// </summary>
        public bool UpdateCaptureDiceHUD(Vector2[] MultiTouchTapArray)
        {
            // An empty monster slot (-1) has no capture dice page: the button takes no tap there.
            if (!Game1.HeroSelectedForCustomizationRatherThanMonster && CharacterSelect.SelectedPetMonsterControllerID == -1)
            {
                return false;
            }
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X > 0)
                {
                    Vector2 d = MultiTouchTapArray[i] - Location;
                    if (d.X * d.X + d.Y * d.Y <= ButtonSize * ButtonSize * 0.25f)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                        return true;
                    }
                }
            }
            return false;
        }

        public void DrawCaptureDiceHUD(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Hero hero)
        {
            SmartObject character = hero;
            if (!Game1.HeroSelectedForCustomizationRatherThanMonster && CharacterSelect.SelectedPetMonsterControllerID > -1
                && hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID > -1)
            {
                character = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster;
            }
            Icon.DrawDice(pointspritebatch, SpriteSheet, GameFont, Offset, 1f, false, false, null, 0f, false);
            TextFunctions.DrawJustifiedText("x" + character.battledata.CaptureDice, 3f, Location + Offset + new Vector2(0f, ButtonSize * 0.5f), Color.White, 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
