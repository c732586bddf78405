/*
 * Manages the release button under the sell grid, which is rebuilt to replay its entrance whenever
 * a new monster is selected. CycleOffScreen starts the button sliding off and records whether a
 * new one should follow. UpdateRemoveMonsterButton creates that new button once the old one has
 * passed Y 920, or at once if there is none, and returns whether the button was tapped this frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class CharacterSelect_MonsterSell_RemoveMonsterButton_Info
    {
        FramedButton framedbutton;
        /// <summary>
        /// True while a replacement button is owed; CreateNewButton clears it.
        /// </summary>
        bool CylingOffSCreen;

        public CharacterSelect_MonsterSell_RemoveMonsterButton_Info()
        {
            CylingOffSCreen = false;
            framedbutton = null;
        }

        public void CreateNewButton(Player localplayer)
        {
            framedbutton = new FramedButton(ButtonResult.None, new Vector2( 
                (Game1.ReferenceScreenRes.X * 0.500f),
                500f),
                false, 1, 1, true, 0, false, true, false, false, localplayer);
            framedbutton.SetButtonText(true, AllGameText.CharacterRemoveMonster_Release,  AllGameText.CharacterRemoveMonster_Warning);

            framedbutton.DrawRect.Width = 110;
            framedbutton.scale = 6f;
            framedbutton.GoldenFlashingText = true;
            // A new button enters at speed multiplier 3, and CycleOffScreen halves that to 1.5
            // when it leaves.
            framedbutton.LerpSpeedMultiplier = 3f;
            CylingOffSCreen = false;
        }

        public void CycleOffScreen(bool BringBackOn)
        {
            if (framedbutton != null)
            {
                // starts lerping off screen
                framedbutton.LerpOffScreen();
                framedbutton.LerpSpeedMultiplier = 1.5f;
                // says wether is being recycled or not (bring back on after lerping off)
                CylingOffSCreen = BringBackOn;
                
            }
            else
            {
                CylingOffSCreen = BringBackOn;
            }
        }

        // return true if button is tapped - collides with a tap
        public bool UpdateRemoveMonsterButton(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            bool button2 = false;
            if (framedbutton != null)
            {
                button2 = framedbutton.UpdateButton(MultiTouchTapArray, DeltaTime);
                if (CylingOffSCreen)
                {
                    // Past Y 920 the leaving button counts as gone, and only then is the
                    // replacement built.
                    if(framedbutton.vLocation.Y > (920f))
                    {
                        CreateNewButton(localplayer);
                    }
                }
            }
            else if (CylingOffSCreen)
            {
                CreateNewButton(localplayer);
            }
            return button2;
        }

        public void DrawRemoveMonsterButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (framedbutton != null) { framedbutton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset); }
        }

    }
}
