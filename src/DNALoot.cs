/*
 * Shows a mystery loot icon that changes every 0.3 seconds to a randomly chosen item or monster
 * sprite, scaled to fit a square frame, under a question mark whose colour drifts toward
 * successive random bright targets. A caller constructs it with the frame size and the
 * item-or-monster choice, calls UpdateDNALoot every frame and draws it with DrawDNALootDrop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro;
using System;
using System.Linq;

namespace PrilaTro
{
    class DNALoot : GameObject
    {
        private GameObject QuestionMark;
        private float Timer;

        /// <summary>
        /// The side of the square that every random sprite is scaled to fit inside.
        /// </summary>
        public float TargetFrameSize;

        public bool IsItem;

        public DNALoot(float MaxWidthAndHeight, bool _IsItem)
            : base()
        {
            this.IsItem = _IsItem;
            this.TargetFrameSize = MaxWidthAndHeight;
            this.QuestionMark = new GameObject();
            this.QuestionMark.DrawRect = MonsterPediaMonster.QuestionMarkRectangle;
            this.QuestionMark.SetDrawOriginToCentre();
            // The question mark is scaled so that its width equals the frame size. Its height
            // follows the rectangle's proportions.
            this.QuestionMark.scale = MaxWidthAndHeight / this.QuestionMark.DrawRect.Width;

            this.Timer = 0f;
        }

        /// <summary>
        /// Re-rolls until the rectangle differs from the current one, so the same sprite never
        /// shows twice in a row. Items come from indices 0 to 49 and monsters from 1 to 99, since
        /// Next excludes its upper bound. The scale fits the longer side: a 50 by 25 rectangle in a
        /// frame of 100 gives min(2, 4) = 2, drawn as 100 by 50.
        /// </summary>
        private void SetMonster()
        {
            Rectangle rect = this.DrawRect;
            while (rect == this.DrawRect)
            {
                if (IsItem == true)
                {
                    rect = ItemArray.itemsArray[Game1.Rnd.Next(0, 50)].DrawRect;
                }
                else
                {
                    rect = MonsterData.monstersdataobjects[Game1.Rnd.Next(1, 100)].DrawRectangle;
                }
            }
            this.DrawRect = rect;
            this.scale = Math.Min(this.TargetFrameSize / this.DrawRect.Width, this.TargetFrameSize / this.DrawRect.Height);
            this.SetDrawOriginToCentre();
        }

        public void UpdateDNALoot(float DeltaTime)
        {
            // Once all three channels have reached their targets, new bright targets are picked
            // with a 0.3-second transition.
            if (this.QuestionMark.fRed == this.QuestionMark.fTargetRed &&
                this.QuestionMark.fBlue == this.QuestionMark.fTargetBlue &&
                 this.QuestionMark.fGreen == QuestionMark.fTargetGreen)
            {
                Game1.GetRandomBrightColour(ref this.QuestionMark.fTargetRed,
                    ref this.QuestionMark.fTargetGreen, ref this.QuestionMark.fTargetBlue, Game1.Rnd);
                this.QuestionMark.fColourTransitionTime = 0.3f;
            }
            this.QuestionMark.UpdateColours(DeltaTime);

            this.Timer += DeltaTime;
            if (this.Timer > 0.3f)
            {
                // Reset to zero rather than reduced by 0.3, so any overshoot is dropped and the
                // cycle restarts from this frame.
                this.Timer = 0;
                this.SetMonster();
            }
        }

        public void DrawDNALootDrop(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,
            float AlphaMultiplier, Texture2D DNA_Or_ItemTextureSheet)
        {
            // The loot sprite comes from the sheet passed in, and the question mark from
            // SpriteSheet on top of it at 0.6 alpha. Both are scaled by AlphaMultiplier.
            this.Draw(pointspritebatch, DNA_Or_ItemTextureSheet, Offset, this.scale, 0, true, this.DrawRect, this.fAlpha * AlphaMultiplier, this.GetColour());
             this.QuestionMark.Draw(pointspritebatch, SpriteSheet, Offset, QuestionMark.scale, 0, true, QuestionMark.DrawRect, 0.6f * AlphaMultiplier, QuestionMark.GetColour());

        }

        
    
    }
}
