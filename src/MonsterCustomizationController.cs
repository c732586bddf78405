using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Moves a party monster (or, for an empty slot, the question mark) between its party slot
    /// and the places the customisation screen shows it: in focus, beside the health upgrade,
    /// beside the dice and beside the monster selection grid.
    /// </summary>
    class MonsterCustomizationController
    {
        /// <summary>
        /// Height in screen pixels the sprite is scaled to when in focus.
        /// </summary>
        private const float FocusHeight = 220f;

        public bool IsMonster;
        public int MonsterIDFromHeroList;
        public bool LerpingInToFocus;
        private bool Visible;
        private bool ReturningToParty;

        private Vector2 StartLocation;
        private Vector2 TargetLocation;
        private float StartScale;
        private float TargetScale;
        private float SlotScale;
        private LerpHandler_Float Progress;
        private Vector2 CurrentLocation;
        private float CurrentScale;

        public MonsterCustomizationController()
        {
            MonsterIDFromHeroList = -1;
            Progress = new LerpHandler_Float();
            Progress.SetLerp(true, 1f, 1f, 1f);
        }

        /// <summary>
        /// True once the current move has arrived.
        /// </summary>
        public bool LerpComplete
        {
            get { return Progress.Value == Progress.TargetValue; }
        }

        /// <summary>
        /// Starts at the party slot, at the slot's scale, and moves into focus when asked. An
        /// empty slot (or IsMonster false) shows the question mark.
        /// </summary>
        public void SpawnMonsterInToFocus(int _MonsterIDFromHeroList, Vector2 SlotLocation, float _SlotScale, bool MoveInToFocus, bool _IsMonster)
        {
            MonsterIDFromHeroList = _MonsterIDFromHeroList;
            IsMonster = _IsMonster && _MonsterIDFromHeroList > -1;
            SlotScale = _SlotScale;
            Visible = true;
            ReturningToParty = false;
            CurrentLocation = SlotLocation;
            CurrentScale = SlotScale;
            MoveTo(SlotLocation, SlotScale, false);
            if (MoveInToFocus)
            {
                LerpToFocus(true);
            }
        }

        public void LerpToFocus(bool Focus)
        {
            LerpingInToFocus = Focus;
            MoveTo(new Vector2(Game1.ReferenceScreenRes.X * 0.25f, Game1.ReferenceScreenRes.Y * 0.5f), FocusHeight, true);
        }

        public void LerpMonsterToHealthUpgrade()
        {
            MoveTo(new Vector2(Game1.ReferenceScreenRes.X * 0.25f, Game1.ReferenceScreenRes.Y * 0.45f), FocusHeight * 0.8f, true);
        }

        public void LerpMonsterToDiceSelect()
        {
            MoveTo(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.35f), FocusHeight * 0.6f, true);
        }

        public void LerpMonsterToSelectionSCreen()
        {
            MoveTo(new Vector2(Game1.ReferenceScreenRes.X * 0.117f, Game1.ReferenceScreenRes.Y * 0.35f), FocusHeight * 0.5f, true);
        }

        /// <summary>
        /// Sends the monster back to its party slot; it disappears once there.
        /// </summary>
        public void ReturnMonsterToMonsterParty(Vector2 SlotLocation, Player localplayer, int SelectedLocalPlayerID)
        {
            LerpingInToFocus = false;
            ReturningToParty = true;
            MoveTo(SlotLocation, SlotScale, false);
        }

        /// <summary>
        /// Starts a move from where the sprite is now. For the screen places the size is a
        /// height in screen pixels (HeightIsPixels), turned into a scale for the sprite shown.
        /// </summary>
        private void MoveTo(Vector2 Location, float ScaleOrHeight, bool HeightIsPixels)
        {
            StartLocation = CurrentLocation;
            StartScale = CurrentScale;
            TargetLocation = Location;
            TargetScale = ScaleOrHeight;
            TargetIsHeight = HeightIsPixels;
            Progress.SetLerp(true, 1f, 0f, 2f);
        }

        private Rectangle CurrentRect(Player localplayer, int SelectedLocalPlayerID)
        {
            if (IsMonster)
            {
                return localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterIDFromHeroList].petmonster.DrawRect;
            }
            return Hero_PetMonsterController.QuestionMark.DrawRect;
        }

        private bool TargetIsHeight;

        public void UpdateMonsterCustomizationController(float DeltaTime, Player localplayer, int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray)
        {
            if (!Visible)
            {
                return;
            }
            if (IsMonster && MonsterIDFromHeroList >= localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length)
            {
                IsMonster = false;
            }
            float targetscale = TargetScale;
            if (TargetIsHeight)
            {
                targetscale = TargetScale / System.Math.Max(1, CurrentRect(localplayer, SelectedLocalPlayerID).Height);
            }
            Progress.UpdateLerpHandler(DeltaTime);
            CurrentLocation = StartLocation + (TargetLocation - StartLocation) * Progress.Value;
            CurrentScale = MathHelper.Lerp(StartScale, targetscale, Progress.Value);
            if (ReturningToParty && LerpComplete)
            {
                ReturningToParty = false;
                Visible = false;
            }
        }

        public void DrawCustomizationController(Player localplayer, int SelectedLocalPlayerID, int ControllerIndex, Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 ScrollerOffset,
            GameObject MiniDiceFrame, float MiniDiceFrame_ScaleModifierForMonsters, SpriteFont GameFont, Vector2 DrawOffset, bool DrawWhenComplete, int SelectedMonsterSlot, Texture2D HUDSheet)
        {
            if (!Visible || (!DrawWhenComplete && LerpComplete))
            {
                return;
            }
            Rectangle rect = CurrentRect(localplayer, SelectedLocalPlayerID);
            Vector2 origin = new Vector2(rect.Width * 0.5f, rect.Height * 0.5f);
            GameObject sprite = Hero_PetMonsterController.QuestionMark;
            if (IsMonster)
            {
                sprite = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterIDFromHeroList].petmonster;
            }
            sprite.Draw(pointspritebatch, SpriteSheet, CurrentLocation + DrawOffset, CurrentScale, 0f, true, rect, 1f, Color.White, origin);
        }
    }
}
