/*
 * Owns the four item buttons, slides them with one lerped horizontal offset, and turns taps into a
 * single selection that the store later commits. UpdateTowerItemsButtonManager reports the tapped
 * type and leaves only that button selected; once an upgrade has been chosen, the selection is
 * frozen. ApplyUpgrade writes straight into the static RiskyTowerItems counters. It then refreshes
 * the button's copied level and the cached percentages, so the order increment, SetUpLevels,
 * SetUpPercentages matters.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro.RiskyTower
{
    class RiskyTowerItemsButtonManager
    {
        RiskyTowerItemButton[] buttons;
        /// <summary>
        /// Its value is the horizontal offset for every button. The store also applies it to its OK
        /// button.
        /// </summary>
        public LerpHandler_Float lerper;
        public RiskyTowerItemsButtonManager()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 0-1024, 3);
            buttons = new RiskyTowerItemButton[4];
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = new RiskyTowerItemButton(i, buttons.Length);
            }
        }

        //return is if it's a lvl up or not
        public bool ApplyUpgrade()
        {
            // Returns true only when an increment takes a level above 3, that is to 4, which the
            // store treats as the item reaching its cap. A purchase from 0 to 1 returns false.
            bool ReturnBool = false;
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].Selected)
                {
                    switch (buttons[i].riskybuttontype)
                    {
                        case RiskyTowerButtonType.Block:
                            RiskyTowerItems.Block_Lvl+=1;
                            // The Active flag is set with the level because the Set* methods yield
                            // 0 for an inactive item whatever its level.
                            RiskyTowerItems.BlockActive = true;
                            if (RiskyTowerItems.Block_Lvl > 3)
                            {
                                ReturnBool = true;
                            }
                            break;
                           
                        case RiskyTowerButtonType.MassiveDamage:
                           
                                RiskyTowerItems.MassiceDamage_Lvl+=1;
                            RiskyTowerItems.MassiveDamageActive = true;
                            if (RiskyTowerItems.MassiceDamage_Lvl > 3)
                            {
                                ReturnBool = true;
                            }
                            break;
                        case RiskyTowerButtonType.MissTurn:
                            RiskyTowerItems.MonsterMissATurnLevel+=1;
                            RiskyTowerItems.MonsterMissATurnActive = true;
                            if (RiskyTowerItems.MonsterMissATurnLevel > 3)
                            {
                                ReturnBool = true;
                            }
                            break;
                        case RiskyTowerButtonType.WhiteBreeze:
                            RiskyTowerItems.WhiteBreezeLevel+=1;
                            RiskyTowerItems.WhiteBreezeActive = true;
                            if (RiskyTowerItems.WhiteBreezeLevel > 3)
                            {
                                ReturnBool = true;
                            }
                            break;
                    }

                    // The button holds a copy of its level, so without this refresh its level bar
                    // would keep showing the old value.
                    buttons[i].SetUpLevels();
                    RiskyTowerItems.SetUpPercentages();
                }
                
            }
            return ReturnBool;

        }

        /// <summary>
        /// If several buttons were selected, the last in array order wins. With none selected the
        /// result is None.
        /// </summary>
        public RiskyTowerButtonType GetActiveButton()
        {
            RiskyTowerButtonType returnType = RiskyTowerButtonType.None;
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].Selected)
                {
                    returnType = buttons[i].riskybuttontype;
                }

            }
            return returnType;
        }
        public bool UpdateTowerItemsButtonManager(float DeltaTime, Vector2[] MultiTouchTapArray, out RiskyTowerButtonType ButtonTyperPressed, bool Upgradeselected)
        {
            bool Pressed = false;
            // The slide advances before hit-testing, so the 15-pixel threshold is checked against
            // this frame's offset.
            lerper.UpdateLerpHandler(DeltaTime);
            ButtonTyperPressed = RiskyTowerButtonType.None;
            
            for (int i = 0; i < buttons.Length; i++)
            {
                // Every button is tested. If two report a press in one frame, the later one's type
                // is the one reported.
                if (buttons[i].UpdateTowerItemButton(MultiTouchTapArray, new Vector2(lerper.Value, 0)) == true)
                {
                    Pressed = true;
                    ButtonTyperPressed = buttons[i].riskybuttontype;
                }
            }
            // After an upgrade has been chosen, presses are still reported, but the selection no
            // longer changes.
            if (Pressed && !Upgradeselected)
            {
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (buttons[i].riskybuttontype == ButtonTyperPressed)
                    {
                        if (buttons[i].Selected) Pressed = false; //The button is already selected so it doesn't count as a selection, it's just the uppderground code double calling UpdateTowerItemButton
                        buttons[i].Selected = true;
                    }
                    else
                    {
                        buttons[i].Selected = false;
                    }
                }
            }
            return Pressed;

        }

        public void drawTowerItemsManager(SpriteBatch pointsrpitebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].DrawTowerItemButton(pointsrpitebatchtoplayer, HUDSheet, new Vector2(lerper.Value, 0), SpriteSheet);
            }
        }
    }
}
