/*
 * Manages the sell, fuse, subdue, hunt or "not caught" buttons shown for the monster selected in
 * the MonsterPedia, growing them in and shrinking them out as the selection changes.
 * SetUpButtonsForPageStart resets the state at page entry. CycleContextButtons runs when a monster
 * is selected: it records a pending layout in nextbuttnmode and sets the target scale to 0.
 * UpdateContextButtons then shrinks the current buttons and, once ButtonScale is exactly 0, builds
 * the pending layout and grows it back toward 1. Presses are only reported once the buttons are
 * fully grown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class MonsterPediaSelectedMonsterContextButtons
    {
        // used to sell/trade
        FramedButton[] ContextButtons;        
        /// <summary>
        /// TargetButtonScale is where the grow factor is heading. 0 means shrink away so the
        /// buttons can be rebuilt, and 1 means fully shown.
        /// </summary>
        float TargetButtonScale;
        /// <summary>
        /// Current grow factor, multiplied into each button's scale and text scale every update. At
        /// 0 the buttons are invisible and a pending layout can be built.
        /// </summary>
        float ButtonScale;
        /// <summary>
        /// Running timer owned by MathStuff.LerpFloat, passed by ref so the lerp keeps its progress
        /// across frames.
        /// </summary>
        float scaleLerpTimer;
        bool CycleOffForever;
        /// <summary>
        /// None means no rebuild is pending. Any other value is a layout picked by
        /// CycleContextButtons and used up by UpdateContextButtons.
        /// </summary>
        enum ButtonMode{SellTag_FuseTag_SubdueTaggedMonster,Sell_Fuse,HaveNotCaughtInfo, Hunt, None}
        ButtonMode nextbuttnmode;
        /// <summary>
        /// Starts at -1 after page start, so the first selection always differs and picks a layout.
        /// </summary>
        int CurrentMonsterID;

        /// <summary>
        /// Extra size factor, 1.0 for normal layouts and 1.5 for the not-caught info button,
        /// applied to both the button and its text.
        /// </summary>
        float ExtraScaleModifierForLocationInfo;

        public MonsterPediaSelectedMonsterContextButtons()
        {


        }


        /// <summary>
        /// Must be called on entering the page: it clears any pending layout and zeroes both
        /// scales, so the first selection rebuilds at once.
        /// </summary>
        public void SetUpButtonsForPageStart()
        {
            ExtraScaleModifierForLocationInfo = 1.0f;
            ButtonScale = 0;
            TargetButtonScale = 0;
            CycleOffForever = false;
            scaleLerpTimer = 0;
            nextbuttnmode = ButtonMode.None;
            CurrentMonsterID = -1;
        }

        /// <summary>
        /// Only acts when the selection changes. The layout comes from MonstersSeenOrCaptured for
        /// that monster: above 0 gives sell/fuse, or sell/fuse/subdue if the hero has a free backup
        /// slot; 0 or -1 gives hunt; anything below -1 gives the not-caught info button.
        /// </summary>
        public void CycleContextButtons(MonsterPediaMonster selectedMonster, Player localplayer, int SelectedHeroID)
        {
           
            if (CurrentMonsterID != selectedMonster.MonsterArrayID)
            {
                CurrentMonsterID = selectedMonster.MonsterArrayID;
                if (localplayer.MonstersSeenOrCaptured[selectedMonster.MonsterArrayID] > 0)
                {
                    nextbuttnmode = ButtonMode.Sell_Fuse;

                    // then they might be able to tag it
                    // first see if they have an empty slot in backup monsters.
                    bool EmptySlotForTaggedMonsterAvailable = false;
                    // A slot counts as free only if its index is below
                    // MaximumNumberOfBackUpMonsterSlots and its MonsterID is 0 or less. For
                    // example, with 4 pet slots and a maximum of 2, an empty slot 3 is ignored.
                    for (int c = 0; c < localplayer.heroes[SelectedHeroID].PetMonsters.Length; c++)
                    {
                        // if its less than max, and is currenly empty. for reals. (some monsters might not be active because the hero has had a level dec).
                        if (c < localplayer.heroes[SelectedHeroID].MaximumNumberOfBackUpMonsterSlots 
                            && localplayer.heroes[SelectedHeroID].PetMonsters[c].MonsterID <= 0)
                        {
                            EmptySlotForTaggedMonsterAvailable = true;
                        }
                    }
                    if (EmptySlotForTaggedMonsterAvailable)
                    {
                        nextbuttnmode = ButtonMode.SellTag_FuseTag_SubdueTaggedMonster;
                        
                    }

                }
                else if (localplayer.MonstersSeenOrCaptured[selectedMonster.MonsterArrayID] == 0 ||
                    localplayer.MonstersSeenOrCaptured[selectedMonster.MonsterArrayID] == -1)
                {
                    nextbuttnmode = ButtonMode.Hunt;
                    
                }
                else
                {
                    // seen oline.
                    nextbuttnmode = ButtonMode.HaveNotCaughtInfo;
                }

                // Shrinks the visible buttons first. The new layout is only built in
                // UpdateContextButtons once ButtonScale has reached 0.
                TargetButtonScale = 0;
            }
            
        }

        /// <summary>
        /// Replaces ContextButtons with the layout for nextbuttnmode, centred on (830,550). It is
        /// only called when the mode is not None, so a layout is always assigned before the sizing
        /// loop.
        /// </summary>
        private void SetUpNewContextButtons(Player localplayer)
        {
            ExtraScaleModifierForLocationInfo = 1.0f;
            // create correct buttons for centre of screen.
            Vector2 ContextButtonStart = new Vector2(830,550);


            if (this.nextbuttnmode == ButtonMode.Hunt)
            {
                ContextButtons = new FramedButton[1];

                ContextButtons[0] = new FramedButton(ButtonResult.MonsterPedia_AskHunterToHuntSpecificMonster, ContextButtonStart, false, 0,
                    MonsterPedia.ButtonSacleForConstrictor, false, 0, false, false, false, false,localplayer);
                ContextButtons[0].SetButtonText(false, AllGameText.MonsterPedia_Hunt,string.Empty);
            }
            else if(this.nextbuttnmode == ButtonMode.HaveNotCaughtInfo)
            {
                ContextButtons = new FramedButton[1];

                ContextButtons[0] = new FramedButton(ButtonResult.MonsterPediaHaveNotCaughtInfo, ContextButtonStart, false, 0,
                    MonsterPedia.ButtonSacleForConstrictor, false, 0, false, false, false, false, localplayer);
                ContextButtons[0].SetButtonText(true, AllGameText.MonsterPedia_NotSeenOnline,  AllGameText.MonsterPedia_NotSeenOnlineTwo);
                ContextButtons[0].SetToError();
                // Only the info layout gets the 1.5 factor. Every other layout resets it to 1.0 at
                // the top of this method.
                this.ExtraScaleModifierForLocationInfo = 1.5f;
            }
            else if (this.nextbuttnmode == ButtonMode.Sell_Fuse)
            {
                // Two buttons sit 100 units either side of the centre, at x 730 and 930.
                ContextButtons = new FramedButton[2];
                ContextButtons[0] = new FramedButton(ButtonResult.MonsterPediaSellCapturedMonster, ContextButtonStart - new Vector2(100, 0), false, 0,  MonsterPedia.ButtonSacleForConstrictor, false, 0, false, false, false, false, localplayer);
                ContextButtons[1] = new FramedButton(ButtonResult.MonsterPedia_FuseMonster, ContextButtonStart + new Vector2(100, 0), false, 0, MonsterPedia.ButtonSacleForConstrictor, false, 0, false, false, false, false, localplayer);
                
                ContextButtons[0].SetButtonText(false, AllGameText.MonsterPediaTradeCapturedMonster, string.Empty);
                ContextButtons[1].SetButtonText(false, AllGameText.MonsterPedia_Fuse, string.Empty);
            }
            else if (this.nextbuttnmode == ButtonMode.SellTag_FuseTag_SubdueTaggedMonster)
            {
                // Three buttons sit at x 730, 830 and 930.
                ContextButtons = new FramedButton[3];
                ContextButtons[0] = new FramedButton(ButtonResult.MonsterPediaSellCapturedMonster, ContextButtonStart - new Vector2(100, 0), false, 0,
                   MonsterPedia.ButtonSacleForConstrictor, false, 0, false , false, false,false, localplayer);
                ContextButtons[1] = new FramedButton(ButtonResult.MonsterPedia_FuseMonster, ContextButtonStart, false, 0,
                   MonsterPedia.ButtonSacleForConstrictor, false, 0, false, false, false, false, localplayer);
                ContextButtons[2] = new FramedButton(ButtonResult.MonsterPedia_SubdueMonster, ContextButtonStart + new Vector2(100, 0), false, 0,
                  MonsterPedia.ButtonSacleForConstrictor, false, 0, false, false, false, false, localplayer);

                ContextButtons[0].SetButtonText(false, AllGameText.MonsterPediaTradeCapturedMonster, string.Empty);
                ContextButtons[1].SetButtonText(false, AllGameText.MonsterPedia_Fuse, string.Empty);
                ContextButtons[2].SetButtonText(false, AllGameText.MonsterPedia_Subdue, string.Empty);
            }


            // Sets the base size. The scale set here is overwritten by each UpdateContextButtons
            // call, while the widths persist: 30 normally and 70 for the wider info button.
            for (int c = 0; c < this.ContextButtons.Length; c++)
            {
                ContextButtons[c].scale = MonsterPedia.Buttonscale;
                ContextButtons[c].DrawRect.Width = 30;
                if (this.ContextButtons[c].buttonresult == ButtonResult.MonsterPediaHaveNotCaughtInfo)
                {
                    ContextButtons[c].DrawRect.Width = 70;
                }
            }
        }


        /// <summary>
        /// Returns true only if a button reported a press during this call while ButtonScale is
        /// exactly 1. It must be called each frame for the shrink, rebuild and grow cycle to
        /// advance.
        /// </summary>
        public bool UpdateContextButtons(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            // scale up buttons when they're needed
            if (ButtonScale != TargetButtonScale)
            {
                // The factor of 5 on DeltaTime speeds the scale lerp.
                MathStuff.LerpFloat(DeltaTime * 5.0f, 0.2f, 0.2f, ref scaleLerpTimer, TargetButtonScale, ref ButtonScale);                
            }   
            
            // A pending layout is built only when the buttons are fully shrunk and are not
            // growing. Building sets the mode back to None, so each selection is built once.
            if (ButtonScale == 0 && TargetButtonScale == 0 && nextbuttnmode != ButtonMode.None)
            {
                // While this flag is set, the pending mode stays set and no buttons are built, so
                // the old array remains at zero scale.
                if (!Game1.OLD_Feature_MonsterHunterDisabled)
                {
                    SetUpNewContextButtons(localplayer);

                    nextbuttnmode = ButtonMode.None;
                    TargetButtonScale = 1.0f;
                }
            }

            bool found = false;
            if (ContextButtons != null)
            {
                for (int c = 0; c < this.ContextButtons.Length; c++)
                {
                    // Example: the info button at ButtonScale 1 gets 1.5 ×
                    // MonsterPedia.Buttonscale, and its text gets 2.879 × 1.5 ≈ 4.32.
                    ContextButtons[c].scale = MonsterPedia.Buttonscale * ButtonScale * ExtraScaleModifierForLocationInfo;
                    ContextButtons[c].ButtonText.scale = 2.879f * ButtonScale * ExtraScaleModifierForLocationInfo;
                    found |= ContextButtons[c].UpdateButton(MultiTouchTapArray, DeltaTime);

                    // found keeps any earlier button's hit, so a press on any button survives
                    // the loop.
                    if (found == true && ButtonScale != 1)
                    {
                        // This check runs after each button, so any hit, including one from an
                        // earlier button, is dropped whenever ButtonScale is anything other than
                        // exactly 1.
                        found = false;
                        // don't return things if button scale isn't complete.
                    }
                }
            }


                return found;

        }

        /// <summary>
        /// Draws nothing until the first layout has been built, because ContextButtons is still
        /// null.
        /// </summary>
        public void DrawMonsterPediaContextButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (ContextButtons != null)
            {
                for (int c = 0; c < ContextButtons.Length; c++)
                {
                    ContextButtons[c].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
                }
            }
        }
        

    }
}
