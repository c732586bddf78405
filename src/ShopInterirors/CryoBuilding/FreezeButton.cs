/*
 * Tracks which normal monster and which frozen monster the player has picked, and turns that pair
 * into one of three actions: freeze (normal only), unfreeze (frozen only) or swap (both). Each
 * selection or deselection method clears the three mode flags, sets at most one of them, and calls
 * ActivateNewFreezeButton, which restarts the scale lerp that sizes the button and plays a sound.
 * UpdateFreeezeButton reports a tap once that lerp has reached 1, and DrawFreezeButton draws the
 * button with text for the current mode. An unfreeze with no empty slots is tinted red and cannot
 * be tapped.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CryoBuilding
{
    class FreezeButton:GameObject
    {
        LerpHandler_Float ScaleLerp;

        GameObject ButtonA;
        /// <summary>
        /// These are indices into the caller's arrays, and -1 means nothing is selected on that
        /// side.
        /// </summary>
        int SelectedFrozenMonster;
        int SelectedNormalMonster;

        public string MonsterThatCanBeFrozenName;

        public bool CanBeFrozen;
        public bool IsSwap;
        public bool IsUnfreeze;
        public bool IsFreeze;
        public string HeroName;
        public string FrozenMonsterName;
        /// <summary>
        /// Set once in the constructor; when false, unfreeze mode is drawn red and its taps are
        /// discarded.
        /// </summary>
        bool HasEmptySlots;

        public FreezeButton(string _HeroName, bool _HasEmptySlots) {
            this.HasEmptySlots = _HasEmptySlots;
            this.HeroName = _HeroName;
            this.IsSwap = false;
            this.IsUnfreeze = false;
            this.IsFreeze = false;
            this.SelectedFrozenMonster = -1;
            this.SelectedNormalMonster = -1;

            this.ScaleLerp = new LerpHandler_Float();
            // Starts and stays at 0 until a selection is made, so nothing is drawn or tappable
            // before then.
            this.ScaleLerp.SetLerp(true, 0, 0, 2);
            this.DrawRect = new Rectangle(370, 586, 16, 23);
            this.SetDrawOriginToCentre();
            this.vLocation = Game1.ReferenceScreenRes * 0.5f;
            this.scale = 5f;

            this.ButtonA = new GameObject();
            this.ButtonA.DrawRect = Game1.WhitePixelRect;
            this.ButtonA.SetDrawOriginToCentre();

            this.MonsterThatCanBeFrozenName = " ";
 
        }

        public void DeselctNormalMonster() {
            this.IsSwap = false;
            this.IsFreeze = false;
            this.IsUnfreeze = false;

            // Clearing the normal side leaves unfreeze as the only possible mode, and only while a
            // frozen monster is still selected; with neither selected, all flags stay false and
            // nothing is drawn.
            if (this.SelectedNormalMonster > -1)
            {
                this.SelectedNormalMonster = -1;
            }
            if (this.SelectedFrozenMonster > -1)
            {
                this.IsUnfreeze = true;
            }

            // The normal-monster line reverts to the empty-dice text.
            this.MonsterThatCanBeFrozenName = AllGameText.Dice_Empty;

            this.ActivateNewFreezeButton();
        }
        public void SelectNormalMonster(int ArrayIDFromMonsterContainers, string Name) {
            this.IsSwap = false;
            this.IsFreeze = false;
            this.IsUnfreeze = false;

            this.SelectedNormalMonster = ArrayIDFromMonsterContainers;
            // Selecting both sides makes a swap; any other case makes a freeze, even when the ID
            // passed is -1.
            if (this.SelectedNormalMonster > -1 && this.SelectedFrozenMonster > -1) {
                this.IsSwap = true;
            }
            else {
                this.IsFreeze = true;
            }

            this.MonsterThatCanBeFrozenName = Name;
            

            this.ActivateNewFreezeButton();
        }
        public void deselectedfrozenmonster() {
            this.IsSwap = false;
            this.IsFreeze = false;
            this.IsUnfreeze = false;

            this.SelectedFrozenMonster = -1;
            

            // With the frozen side cleared, a normal monster that is still selected brings freeze
            // mode back; FrozenMonsterName is left unchanged.
            if (this.SelectedNormalMonster > -1)
            {
                this.IsFreeze = true;
            }
            this.ActivateNewFreezeButton();
        }
        public void selectedfrozenmonster(int FrozenMonsterIDFromFrozenMonstersArray, string _FrozenMonsterName) {
            this.SelectedFrozenMonster = FrozenMonsterIDFromFrozenMonstersArray;
            this.FrozenMonsterName = _FrozenMonsterName;

            this.IsSwap = false;
            this.IsFreeze = false;
            this.IsUnfreeze = false;

            // For example, picking frozen monster 2 while SelectedNormalMonster is -1 gives
            // unfreeze; with normal monster 0 already picked, it gives swap.
            if (this.SelectedNormalMonster == -1)
            {
                this.IsUnfreeze = true;
            }
            else { 
                this.IsSwap = true; 
            }
            this.ActivateNewFreezeButton();
        }

        public void ActivateSwapButton()
        {
            this.ScaleLerp = new LerpHandler_Float();
        }

        public void ActivateNewFreezeButton()
        {
            this.ScaleLerp = new LerpHandler_Float();
            // Restarts the scale animation on every selection change; UpdateFreeezeButton accepts
            // taps only once its value reaches exactly 1.
            this.ScaleLerp.SetLerp(true, 1, 0, 2);

            // The red tint marks an unfreeze that cannot go ahead for lack of empty slots.
            if (this.HasEmptySlots == false && IsUnfreeze == true)
            {
                this.SetAllColours(1, 0.4f, 0.4f);
            }
            else
            {
                this.SetAllColours(1, 1, 1);
            }

            Game1.PlaySpecificSoundEffect(SoundEffectType.Menu_SelectSmall_ForWheel);
        }

        public bool UpdateFreeezeButton(float DeltaTime, Vector2[] MultiTouchTapArray) {
            bool FreezeButtonClicked = false;
            // With no mode set there is no input, and the lerp is not even advanced.
            if (this.IsFreeze || this.IsSwap || this.IsUnfreeze)
            {
                this.ScaleLerp.UpdateLerpHandler(DeltaTime);

                if (this.ScaleLerp.Value == 1)
                {
                    for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    {
                        // Entries with X of 0 or less count as no tap. Each remaining tap is
                        // tested against a 280 by 310 area at vLocation, matching the outer box
                        // drawn, and testing stops after the first hit.
                        if (MultiTouchTapArray[i].X > 0)
                        {
                            if (FreezeButtonClicked == false)
                            {
                                FreezeButtonClicked = MathStuff.CheckPointCollision(true, this.vLocation, 1, 280, 310, MultiTouchTapArray[i]);
                            }

                        }
                    }
                }
            }

            // This is checked after the hit test, so a blocked unfreeze never reports a click,
            // even when the tap lands on the button.
            if (this.IsUnfreeze == true && this.HasEmptySlots == false)
            {
                FreezeButtonClicked = false;
            }

            return FreezeButtonClicked;
        }

        public void DrawFreezeButton(SpriteBatch pointpritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset) {
            if (this.ScaleLerp.Value > 0)
            {
                if (this.IsFreeze || this.IsSwap || this.IsUnfreeze)
                {
                    this.ButtonA.SetAllColours(FramedButton.MainButtonColourPaleBlue.X, FramedButton.MainButtonColourPaleBlue.Y, FramedButton.MainButtonColourPaleBlue.Z);
                    // The pale outer box and the inner box, 10 units smaller, both scale with the
                    // lerp, leaving a 5-unit border on each side at full size.
                    this.ButtonA.Draw(pointpritebatch, SpriteSheet, vLocation + Offset, new Vector2(280, 310) * this.ScaleLerp.Value, 0, true, Game1.WhitePixelRect, 1, this.ButtonA.GetColour());
                    if (this.HasEmptySlots == false && IsUnfreeze == true)
                    {
                        this.ButtonA.SetAllColours(0.6f, 0.3f, 0.3f);
                    }
                    else
                    {
                        this.ButtonA.SetAllColours(FramedButton.MainButtonColourBlue.X, FramedButton.MainButtonColourBlue.Y, FramedButton.MainButtonColourBlue.Z);
                        
                    }
                    this.ButtonA.Draw(pointpritebatch, SpriteSheet, vLocation + Offset, new Vector2(270, 300) * this.ScaleLerp.Value, 0, true, Game1.WhitePixelRect, 1, this.ButtonA.GetColour());

                    string Line1 = TransitionalText.Freeze;
                    string Line2 = MonsterThatCanBeFrozenName;
                    // These defaults describe a freeze and are used unchanged when IsFreeze is
                    // set; the branches below replace all four lines for the other modes.
                    string Line3 = "For " + GameBalanceStats.CryoFreezeCostInCryo;
                    string Line4 = AllGameText.UncutDice;
                    Color Line4Colour = Color.White;
                    
                    if (this.IsFreeze)
                    {
                        
                    }
                    else if (this.IsSwap)
                    {

                        Line1 = TransitionalText.Swap01;
                        Line2 = FrozenMonsterName;

                        Line3 = TransitionalText.Swap03;
                        Line4 = MonsterThatCanBeFrozenName;

                        
                    }
                        else if (this.IsUnfreeze && this.HasEmptySlots)
                        {
                            Line1 = TransitionalText.UnfreezeSpaceAvailable01;
                            Line2 = FrozenMonsterName;

                            Line3 = TransitionalText.UnfreezeSpaceAvailable03;
                            Line4 = HeroName + "'s " + TransitionalText.UnfreezeSpaceAvailable04;

                        }
                        else if (this.IsUnfreeze && !this.HasEmptySlots) {
                            Line1 = TransitionalText.UnfreezeBlock01;
                            Line2 = TransitionalText.UnfreezeBlock02;
                            Line3 = TransitionalText.UnfreezeBlock03;
                            Line4 = TransitionalText.UnfreezeBlock04;
                            // Only the blocked-unfreeze case changes this colour from white.
                            Line4Colour = new Color(1, 0.5f, 0.5f);
                        }



                    // Sprite and text sizes follow the lerp value, so the button's size changes
                    // with the animation after each selection change.
                    this.Draw(pointpritebatch, HUDSheet, vLocation + Offset, 5 * this.ScaleLerp.Value, 0, true);
                    TextFunctions.DrawJustifiedText(Line1, 3 * this.ScaleLerp.Value, this.vLocation + Offset + new Vector2(0, -120), Line4Colour, CharacterSelect.FastFlashingLessExtreme.fRed * this.ScaleLerp.Value, GameFont, pointpritebatch, true, true);
                    TextFunctions.DrawJustifiedText(Line2, 3 * this.ScaleLerp.Value, this.vLocation + Offset + new Vector2(0, -87), Color.White, CharacterSelect.FastFlashingLessExtreme.fRed * this.ScaleLerp.Value, GameFont, pointpritebatch, true, true);
                    TextFunctions.DrawJustifiedText(Line3, 3 * this.ScaleLerp.Value, this.vLocation + Offset + new Vector2(0, 97), Color.White, CharacterSelect.FastFlashingLessExtreme.fRed * this.ScaleLerp.Value, GameFont, pointpritebatch, true, true);
                    TextFunctions.DrawJustifiedText(Line4, 3 * this.ScaleLerp.Value, this.vLocation + Offset + new Vector2(0, 132), Color.White, CharacterSelect.FastFlashingLessExtreme.fRed * this.ScaleLerp.Value, GameFont, pointpritebatch, true, true);
                }

            }

        }

    }


}
