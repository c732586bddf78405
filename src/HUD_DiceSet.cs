using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The row of active dice shown on the customisation screen for the selected hero or pet
    /// monster. Tapping a die selects it for swapping.
    /// </summary>
    class HUD_DiceSet
    {
        /// <summary>
        /// Set when the character the dice belong to is gone (a released monster): the next update
        /// empties every slot.
        /// </summary>
        internal static bool FoceDiceSetToNone;
        public Dice[] DiceList;
        /// <summary>
        /// Per die: when above zero, the die fades in over that many seconds on the next update.
        /// </summary>
        public float[] DiceClrTime;
        private int DiceLockedToCharacter;

        public HUD_DiceSet()
        {
            DiceList = new Dice[0];
            DiceClrTime = new float[0];
        }

        /// <summary>
        /// Builds the dice from the character's active dice, in the same places as the battle HUD.
        /// Unless SwappedInPlace, the whole row fades in from left to right.
        /// </summary>
        public void CreateNewDiceList(Random Rnd, bool IsHero, Player localplayer, int HeroIndex, int PetMonsterControllerID, bool SwappedInPlace = false)
        {
            BattleData battledata = null;
            if (IsHero)
            {
                battledata = localplayer.heroes[HeroIndex].battledata;
            }
            else if (PetMonsterControllerID > -1 && localplayer.heroes[HeroIndex].PetMonsters[PetMonsterControllerID].MonsterID > -1)
            {
                battledata = localplayer.heroes[HeroIndex].PetMonsters[PetMonsterControllerID].petmonster.battledata;
            }

            DiceType[] types = new DiceType[BattleData.ActiveDiceSlots];
            Element_Or_AttackType element = Element_Or_AttackType.Neutral;
            DiceLockedToCharacter = 0;
            if (battledata != null)
            {
                types = battledata.ActiveDiceList;
                element = battledata.ElementType;
                DiceLockedToCharacter = battledata.NumberOfDiceLockedToCharacter;
            }
            else
            {
                for (int i = 0; i < types.Length; i++)
                {
                    types[i] = DiceType.EmptySlot;
                }
            }

            DiceList = new Dice[types.Length];
            DiceClrTime = new float[types.Length];
            for (int i = 0; i < DiceList.Length; i++)
            {
                DiceList[i] = new Dice(Rnd, 1, 6, types[i], element);
                Game1.SetDefaultDicePositions(DiceList, true, i);
                // An empty monster slot has no dice to change: its empty slots take no taps.
                DiceList[i].BlockTaps = battledata == null;
                if (!SwappedInPlace)
                {
                    DiceList[i].SetAlpha(false, 0f, 0f, 0f);
                    DiceClrTime[i] = 0.2f + 0.1f * i;
                }
            }
        }

        /// <summary>
        /// Returns true when a die was tapped; that die becomes the only one selected.
        /// </summary>
        public bool UpdateHUDDice(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool tapped = false;
            if (FoceDiceSetToNone)
            {
                FoceDiceSetToNone = false;
                for (int i = 0; i < DiceList.Length; i++)
                {
                    DiceList[i] = new Dice(Game1.Rnd, 1, 6, DiceType.EmptySlot, Element_Or_AttackType.Neutral);
                    Game1.SetDefaultDicePositions(DiceList, true, i);
                }
                DiceLockedToCharacter = 0;
            }
            for (int i = 0; i < DiceList.Length; i++)
            {
                if (DiceClrTime[i] > 0f)
                {
                    DiceList[i].SetAlpha(true, DiceClrTime[i], 0f, 1f);
                    DiceClrTime[i] = 0f;
                }
                DiceList[i].UpdateColours(DeltaTime);
                if (!tapped && DiceList[i].UpdateDiceForCharacterSelect(MultiTouchTapArray, DeltaTime, Offset))
                {
                    tapped = true;
                    deselectDice();
                    DiceList[i].DiceSelectedForSwap = true;
                }
            }
            return tapped;
        }

        public void DrawHUD_Dice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Game1 Game1Instance, Player localplayer)
        {
            for (int i = 0; i < DiceList.Length; i++)
            {
                DiceList[i].DrawDice(pointspritebatch, SpriteSheet, GameFont, Offset, 1f, true, i < DiceLockedToCharacter, Game1Instance, 60f);
            }
        }

        public void deselectDice()
        {
            for (int i = 0; i < DiceList.Length; i++)
            {
                DiceList[i].DiceSelectedForSwap = false;
            }
        }
    }
}
