/*
 * Shows the clan as a scrollable column of name buttons. Tapping a member opens a fading box with
 * their monster's sprite and name. MonsterIslandUIPlayerFramedButtonList makes one button per
 * ClanManager.clanList entry and passes release taps through the scroller to find which button was
 * hit. It then highlights that button and builds a fresh MonsterIslandUIPlayerDataBox beside it.
 * The box sizes its frames to fit the sprite, fades in and out, and reacts to taps only while
 * active; any drag fades it out and clears the highlight.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterIsland.MonsterIslandUI
{
    class MonsterIslandUIPlayerDataBox : GameObject
    {
        #region configuration
        /// <summary>
        /// Starting sizes. SetUpBoxSizeLimits only grows them, by the same amount for inner and
        /// outer, so the 10-unit difference between them is kept.
        /// </summary>
        private Vector2 innerFrameScale = new Vector2(160, 160);
        private Vector2 outerFrameScale = new Vector2(170, 170);

        private float monsterScale = 4;
        private float playerBoxToFrameHorizontalBuffer = 14;
        private float playerBoxMonsterVerticalOffsetFromCenter = 10;
        private float playerBoxMonsterBufferFromTop = 10;
        private float playerBoxMonsterBufferFromSide = 10;

        /// <summary>
        /// Clamp range for the clan-member box's Y position. The player box at (924, 664) is not
        /// clamped.
        /// </summary>
        private float maximumYLocation = 568;
        private float minimumYLocation = 198;

        #endregion

        private MonsterDataObject memberMonster;
        string memberPersonalMessage;

        DataBoxType boxType;
        LerpHandler_Float alphaForFrame;

        /// <summary>
        /// Set by the fade-in and cleared by the fade-out. It gates tap handling while the alpha
        /// may still be changing.
        /// </summary>
        public bool boxActive;


        public MonsterIslandUIPlayerDataBox()
        {
            alphaForFrame = new LerpHandler_Float();
        }


        /// <summary>
        /// Places the box to the right of the member's name frame, at the same Y. With the list's
        /// width of 92 and scale of 2.6, the offset is 119.6 + 85 + 14 = 218.6 from the frame's
        /// location, then Y is clamped to 198..568. Sizing runs first, so outerFrameScale.X already
        /// includes any widening.
        /// </summary>
        public void SetUpDataBoxForClanMember(MonsterIslandClanMember clanMember, FramedButton clanMemberNameFrame)
        {
            memberMonster = MonsterData.monstersdataobjects[(int)clanMember.memberMonsterID];
            boxType = DataBoxType.ClanMember;
            SetUpBoxSizeLimits();
            this.vLocation = clanMemberNameFrame.vLocation + new Vector2((clanMemberNameFrame.DrawRect.Width * clanMemberNameFrame.scale) / 2 + outerFrameScale.X/2 + playerBoxToFrameHorizontalBuffer, 0);

            if (this.vLocation.Y <= minimumYLocation) { this.vLocation.Y = minimumYLocation; }
            if (this.vLocation.Y >= maximumYLocation) { this.vLocation.Y = maximumYLocation; }
        }
        public void SetUpDataBoxForPlayer(int sharedMonsterID)
        {
            memberMonster = MonsterData.monstersdataobjects[sharedMonsterID];
            boxType = DataBoxType.Player;
            SetUpBoxSizeLimits(); ;
            this.vLocation = new Vector2(924, 664);
        }


        /// <summary>
        /// Width: a 40-wide sprite at scale 4 is 160, which exceeds the 150 allowed, so both frames
        /// widen by 10. Height is also multiplied by Game1.ScreenRatioUpwardsMultiplier.Y, and once
        /// over the limit it adds twice the vertical offset. A 40-high sprite at ratio 1 needs 160
        /// + 20 - 150 = 30 more.
        /// </summary>
        public void SetUpBoxSizeLimits()
        {
            if (memberMonster.DrawRectangle.Width * monsterScale > innerFrameScale.X - playerBoxMonsterBufferFromSide)
            {
                float widthIncreaseRequired = (memberMonster.DrawRectangle.Width * monsterScale) - (innerFrameScale.X - playerBoxMonsterBufferFromSide);
                innerFrameScale.X += widthIncreaseRequired;
                outerFrameScale.X += widthIncreaseRequired;
            }

            if (memberMonster.DrawRectangle.Height * monsterScale * Game1.ScreenRatioUpwardsMultiplier.Y> innerFrameScale.Y -playerBoxMonsterBufferFromTop)
            {
                float heightIncreaseRequired = (memberMonster.DrawRectangle.Height * monsterScale * Game1.ScreenRatioUpwardsMultiplier.Y) + (playerBoxMonsterVerticalOffsetFromCenter * 2) - (innerFrameScale.Y - playerBoxMonsterBufferFromTop);
                innerFrameScale.Y += heightIncreaseRequired;
                outerFrameScale.Y += heightIncreaseRequired;
            }
        }


        /// <summary>
        /// Restarts alphaForFrame, whose Value is the alpha for every draw in DrawPlayerDataBox,
        /// and marks the box tappable.
        /// </summary>
        public void FadeInActiveDataBox()
        {
            alphaForFrame.SetLerp(false, 1, 0, 2);
            boxActive = true;
        }

        public void FadeOutActiveDataBox()
        {
            alphaForFrame.SetLerp(false, 0, 0, 2);
            boxActive = false;
        }

        /// <summary>
        /// The lerp advances every frame whether the box is active or not, so fade-outs finish.
        /// Only the first touch point is tested, against the outer frame's size at vLocation, and a
        /// hit only writes a console line.
        /// </summary>
        public void UpdatePlayerDataBox(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            alphaForFrame.UpdateLerpHandler(DeltaTime);

            bool CheckCollisionWithTaps = MathStuff.CheckPointCollision(true, this.vLocation, 1.0f, this.outerFrameScale.X, this.outerFrameScale.Y, MultiTouchTapArray[0]);

            if(CheckCollisionWithTaps && boxActive)
            {
                if (boxType == DataBoxType.Player)
                {
                    Console.WriteLine("Tapped Player's monster");
                }
                else if (boxType == DataBoxType.ClanMember)
                {
                    Console.WriteLine("Tapped Clan Member's monster");
                }
            }
        }


        /// <summary>
        /// Layers the gold outer frame, then the blue inner frame, then the monster sprite raised
        /// 10 and centred by its half-size origin. The name comes last, 10 above the inner frame's
        /// lower edge, and every layer uses the same faded alpha.
        /// </summary>
        public void DrawPlayerDataBox(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + offset, outerFrameScale, 0, true, Game1.WhitePixelRect, alphaForFrame.Value, Color.Goldenrod, new Vector2(0.5f, 0.5f));
            Draw(pointspritebatch, SpriteSheet, vLocation + offset, innerFrameScale, 0, true, Game1.WhitePixelRect, alphaForFrame.Value, new Color(FramedButton.MainButtonColourBlue), new Vector2(0.5f, 0.5f));
            Draw(pointspritebatch, SpriteSheet, vLocation + offset - new Vector2(0, playerBoxMonsterVerticalOffsetFromCenter), monsterScale, 0, true, memberMonster.DrawRectangle, alphaForFrame.Value, Color.White, new Vector2(memberMonster.DrawRectangle.Width / 2, memberMonster.DrawRectangle.Height / 2));
            TextFunctions.DrawJustifiedText(memberMonster.Name, 2.0f, vLocation + offset + new Vector2(0, innerFrameScale.Y/2) - new Vector2(0,10), Color.White, alphaForFrame.Value, gameFont, pointspritebatch, true, true);
        }
    }


    class MonsterIslandUIPlayerFramedButtonList
    {
        private List<FramedButton> clanFramedButtons;
        private FramedButtonScroller clanFramedScroller;
        private MonsterIslandUIPlayerDataBox playerDataBox;

        /// <summary>
        /// Scroller-adjusted copy of the release taps, refreshed on each pass of the button loop.
        /// </summary>
        private Vector2[] tapArrayAfterScrolling;

        /// <summary>
        /// Starts at 0, so on the first selection button 0's highlight is cleared only if it was
        /// flashing.
        /// </summary>
        private int currentlySelectedMember;

        private float verticalBuffer = 60;
        /// <summary>
        /// Buttons stack at x 144, 60 apart starting from y 0. The scroll window is as wide as the
        /// first button's scaled width (92 * 2.6 = 239 after truncation), starts at y 80 and is 80%
        /// of the reference screen height.
        /// </summary>
        public MonsterIslandUIPlayerFramedButtonList(Player localplayer)
        {
            clanFramedButtons = new List<FramedButton>();

            for (int i = 0; i < PrilaTro.MonsterIsland.ClanManager.ClanManager.clanList.Count; i++)
            {
                clanFramedButtons.Add(new FramedButton(ButtonResult.TappedArmyMember, new Vector2(144, verticalBuffer * i), false, 1, 0.6f, false, 1, false, false, false, false, localplayer));
                clanFramedButtons[i].scale = 2.6f;
                clanFramedButtons[i].DrawRect.Width = (int)(92);
                clanFramedButtons[i].SetButtonText(false, PrilaTro.MonsterIsland.ClanManager.ClanManager.clanList[i].memberName, string.Empty);
            }

            clanFramedScroller = new FramedButtonScroller();
            clanFramedScroller.SetNewScrollWindow(new Rectangle(0, 80, (int)(clanFramedButtons[0].DrawRect.Width * clanFramedButtons[0].scale), (int)(Game1.ReferenceScreenRes.Y * 0.8f)));
        }

        public void DeactivatePlayerDataBox()
        {
            if (playerDataBox != null)
{
                playerDataBox.FadeOutActiveDataBox();
            }
        }

        public void UpdateFramedButtonList(Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame)
        {
            // The scroller updates first, so button positions and tap remapping reflect this
            // frame's drag before any button is tested.
            clanFramedScroller.UpdateScroller(clanFramedButtons, DragActive, DragVectorThisFrame);


            for (int i = 0; i < clanFramedButtons.Count; i++)
            {
                clanFramedButtons[i].UpdateColours(DeltaTime);

                this.tapArrayAfterScrolling = clanFramedScroller.GetTapArrayForScroller(ReleaseTapArray);

                // Selection uses ReleaseTapArray, while the data box's own tap test below uses
                // MultiTouchTapArray.
                bool CheckButton = clanFramedButtons[i].UpdateButton(this.tapArrayAfterScrolling, DeltaTime, Vector2.Zero, true);

                if (CheckButton)
                {
                    

                    // Only one button flashes at a time: the previous one is switched off and
                    // reset to white before the new one is marked.
                    if (clanFramedButtons[currentlySelectedMember].GoldenFlashingText)
                    {
                        clanFramedButtons[currentlySelectedMember].GoldenFlashingText = false;
                        clanFramedButtons[currentlySelectedMember].ButtonText.SetAllColours(1, 1, 1);
                    }
                    clanFramedButtons[i].GoldenFlashingText = true;
                    currentlySelectedMember = i;


                    // A new box for each selection, so its frame sizes start from the defaults
                    // rather than a previous member's enlarged ones.
                    playerDataBox = new MonsterIslandUIPlayerDataBox();
                    playerDataBox.SetUpDataBoxForClanMember(PrilaTro.MonsterIsland.ClanManager.ClanManager.clanList[i], clanFramedButtons[i]);
                    playerDataBox.FadeInActiveDataBox();
                }
            }

            if(playerDataBox != null)
            {
                playerDataBox.UpdatePlayerDataBox(MultiTouchTapArray, DeltaTime);
                // Any drag closes the box and removes the member's highlight, even during a
                // fade-in. The box object is kept and is still drawn while it fades.
                if (DragActive)
                {
                    playerDataBox.FadeOutActiveDataBox();
                    clanFramedButtons[currentlySelectedMember].GoldenFlashingText = false;
                    clanFramedButtons[currentlySelectedMember].ButtonText.SetAllColours(1, 1, 1);
                }
            }
        }

        /// <summary>
        /// Buttons are drawn first and the box after them, so the box appears over the list.
        /// </summary>
        public void DrawFramedButtonList( SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset, Player localplayer, MenuState menustate)
        {
            clanFramedScroller.DrawScrollingFramedButtons(clanFramedButtons, pointspritebatch, HUDSheet, gameFont, pointspritebatch, offset, false, null, localplayer, SpriteSheet, menustate, null);


            if (this.playerDataBox != null)
            {
                playerDataBox.DrawPlayerDataBox(pointspritebatch, SpriteSheet, HUDSheet, gameFont, offset);
            }
        }
    }
}
