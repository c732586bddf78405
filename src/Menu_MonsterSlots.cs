using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// One party slot on the hero customization screen: a frame in a centred row holding the pet
    /// monster assigned to that party slot, or a lock while the slot is not yet unlocked. A tap on
    /// the frame is reported to the caller, which decides what it opens.
    /// </summary>
    class Menu_MonsterSlots
    {
        const float SlotSpacing = 1.2f;

        public Vector2 vLocation;
        public bool Locked;
        public bool PlayerInThisSlot;
        /// <summary>
        /// Index into the hero's PetMonsters of the monster in this slot, -1 when empty; refreshed
        /// from the hero's party every draw.
        /// </summary>
        public int IndexFromPlayerHeroMonsterList = -1;

        int SlotIndex;
        GameObject LockIcon;

        public Menu_MonsterSlots(int NumberOfSlots, int SlotIndex, int SlotsUnlocked)
        {
            this.SlotIndex = SlotIndex;
            Locked = SlotIndex >= SlotsUnlocked;
            PlayerInThisSlot = false;

            // 39-pixel frames at scale 2, spaced by 1.2 frame widths and centred on the screen.
            float step = 39f * 2f * SlotSpacing;
            float rowStart = Game1.ReferenceScreenRes.X * 0.5f - step * (NumberOfSlots - 1) * 0.5f;
            vLocation = new Vector2(rowStart + step * SlotIndex, Game1.ReferenceScreenRes.Y * 0.2f);

            LockIcon = new GameObject();
            LockIcon.DrawRect = new Rectangle(262, 117, 9, 11);
            LockIcon.SetDrawOriginToCentre();
            LockIcon.scale = Game1.PixelScale;
        }

        /// <summary>
        /// True when a tap lands inside this slot's frame; the tap is used up.
        /// </summary>
        public bool UpdateMonsterSlots(Vector2[] MultiTouchTapArray, float DeltaTime, GameObject MiniDiceFrame, Vector2 ScrollerOffsetForTransitions)
        {
            if (MultiTouchTapArray == null)
            {
                return false;
            }
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X >= 0f && MathStuff.CheckPointCollision(true, vLocation + ScrollerOffsetForTransitions, MiniDiceFrame.scale, MiniDiceFrame.DrawRect.Width, MiniDiceFrame.DrawRect.Height, MultiTouchTapArray[i]))
                {
                    MultiTouchTapArray[i] = new Vector2(-2000f, -2000f);
                    return true;
                }
            }
            return false;
        }

        public void DrawMonsterSLot(GameObject MiniDiceFrame, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 ScrollerOffsetForTransitions, Texture2D SpriteSheet, Player localplayer, int SelectedLocalPlayerID, MonsterCustomizationController[] monstercustomizationControler, float MiniDiceFrame_ScaleModifierForMonsters, SpriteFont GameFont)
        {
            Vector2 location = vLocation + ScrollerOffsetForTransitions;
            MiniDiceFrame.Draw(pointspritebatch, HUDSheet, location, MiniDiceFrame.scale, 0f, true, MiniDiceFrame.DrawRect, MiniDiceFrame.fAlpha, MiniDiceFrame.GetColour());

            if (Locked)
            {
                LockIcon.Draw(pointspritebatch, SpriteSheet, location, LockIcon.scale, 0f, true, LockIcon.DrawRect, 1f, Color.White);
                return;
            }

            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            IndexFromPlayerHeroMonsterList = SlotIndex < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length ? hero.PetMonstersAssignToParty_IndexFromPetMonsters[SlotIndex] : -1;

            // The monster of the slot the player has opened is drawn by the focus controller instead.
            if (IndexFromPlayerHeroMonsterList > -1 && !PlayerInThisSlot)
            {
                SmartObject monster = hero.PetMonsters[IndexFromPlayerHeroMonsterList].petmonster;
                float fit = (float)MiniDiceFrame.DrawRect.Height / monster.DrawRect.Height * (MiniDiceFrame_ScaleModifierForMonsters * MiniDiceFrame.scale);
                monster.Draw(pointspritebatch, SpriteSheet, location, fit, 0f, true, monster.DrawRect, 1f, Color.White);
            }
        }
    }
}
