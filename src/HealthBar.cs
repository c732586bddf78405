/*
 * Tracks a character's health for display and draws it as a coloured bar above the character. A
 * poison counter icon is handled alongside it. CharacterHealthBar holds the current and maximum
 * health, and recolours itself between red and green as health changes. Newly added health shows
 * as a flashing segment that drains away, and recent poison loss appears as fading text.
 * UpdateHealthBar must run every frame to advance those timers and colour fades before
 * DrawHealthBar reads them. CharacterPoisonStatus counts its shown number towards the latest
 * poison value and fades its icon in while that number is above zero.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace PrilaTro
{
    /// <summary>
    /// Health bar whose own colour is the health colour; its alpha fades the whole bar, while the
    /// heart, text and element icon also multiply in a second object's alpha.
    /// </summary>
    [Serializable()]
    public class CharacterHealthBar : GameObject
    {
        /// <summary>
        /// Used only for its alpha, which multiplies the heart, the health text and the element
        /// icon; its colours are advanced in UpdateHealthBar.
        /// </summary>
        GameObject HealthBarZoomAlphaForTextAndIcons;
        float CurrentHealth;
        float RedFadeSize;

        /// <summary>
        /// Rate per second at which HealthBonusValue drains, set equal to the whole bonus when
        /// health is added, so the bonus empties in about one second.
        /// </summary>
        float HealthSpeed;

        /// <summary>
        /// Larger maximum used on the purchase screen so the bar shows room for bought health; set
        /// by SetMultipliedHealthForUpgradeScree.
        /// </summary>
        float MultipliedHealth;

        public float FullHealthValue;
        /// <summary>
        /// Amount of recently added health still drawn as the flashing segment; it is a part of
        /// CurrentHealth, not extra on top of it.
        /// </summary>
        public float HealthBonusValue;
        /// <summary>
        /// Seconds since health was last added; draining waits until it passes 1, and it also
        /// drives the flash.
        /// </summary>
        float HealthBonusCoolDownTimer;
        float HealthCoolDownRate;
        int NumberOfLayers;

        GameObject Heart;

        public CharacterHealthBar(int FullHealth)
        {
            FullHealthValue = FullHealth;
            CurrentHealth = FullHealth;
            NumberOfLayers = 0;

            Heart = new GameObject();
            Heart.DrawRect = new Rectangle(231, 102, 11, 9);
            Heart.DrawtoRectangle = true;
            Heart.scale = 2;
            Heart.SetDrawOriginToCentre();
            Heart.SetAllColours(1, 0.8f, 0.9f);

            // Sets colours instantly to the full-health end of the red-to-green fade.
            TakeDamage((int)FullHealthValue, true);

            HealthBarZoomAlphaForTextAndIcons = new GameObject();
        }

        bool PoisonDamageJustHappened = false;
        float PoisionDamageAmount = 0;
        public float PosionTextTimer = 0;
        /// <summary>
        /// Makes the bar fully visible without a fade and clears poison text state. Only the
        /// maximum comes from the battle data: CurrentHealth is left as it was, so a caller needs
        /// SetHealthBarToFull or SetHealthBarToSpecificValue afterwards.
        /// </summary>
        public void ResetHealthBarForGame(BattleData battledata)
        {
            SetAlpha(false, 0, 1, 1);
            PoisonDamageJustHappened = false;
            PoisionDamageAmount = 0;
            PosionTextTimer = 0;

            FullHealthValue = battledata.MaxHealth;
        }

        public void SetHealthBarToFull()
        {
            CurrentHealth = FullHealthValue;
            SetBarColours((int)CurrentHealth, true);
        }
        public void SetHealthBarToSpecificValue(int Value)
        {
            CurrentHealth = Value;
            SetBarColours((int)CurrentHealth, true);
        }

        /// <summary>
        /// The argument is the new total, not the amount added. With 50 health and 70 passed in,
        /// the bonus grows by 20 and CurrentHealth becomes 70. Resetting the timer restarts the
        /// one-second pause before draining.
        /// </summary>
        public void AddHealth(int CurrentHealthAfterAddingBonus)
        {
            HealthBonusValue += CurrentHealthAfterAddingBonus - CurrentHealth;
            CurrentHealth = CurrentHealthAfterAddingBonus;
            HealthBonusCoolDownTimer = 0;

            HealthSpeed = HealthBonusValue;
        }

        public void TakeHealthWithPoison(int HealthValueAfterPoisonRemoved)
        {
            if (PoisonDamageJustHappened == false)
            {
                PoisionDamageAmount = 0;
            }

            // Adds new minus current health, so the recorded amount is negative for a loss: 40
            // dropping to 35 adds -5, and the poison text shows this total.
            PoisionDamageAmount += HealthValueAfterPoisonRemoved - CurrentHealth;
      
            // Colours are chosen before CurrentHealth changes and fade over time rather than
            // jumping.
            SetBarColours(HealthValueAfterPoisonRemoved, false);
            CurrentHealth = HealthValueAfterPoisonRemoved;

            Game1.PlaySpecificSoundEffect(SoundEffectType.InGamePoisonDamage);

            // Three seconds of poison text. DrawHealthBar shrinks the text over the first two
            // seconds and fades it out over the last.
            PosionTextTimer = 3;
        }

        public void SetMultipliedHealthForUpgradeScree()
        {
            // Gives the purchase-screen bar 200 health of headroom above the current maximum.
            MultipliedHealth = FullHealthValue + 200;
        }	

        public void CharacterCustomizationMenu_BuyHealth(int newHealthPurchsed)
        {
            // Uses the old maximum plus the purchase, so at 100/100 buying 20 makes a 20 bonus,
            // 120 current health and a 120 maximum. The bonus is CurrentHealth's rise, so buying
            // while hurt adds more than the purchase to it.
            AddHealth((int)FullHealthValue + newHealthPurchsed);
            FullHealthValue += newHealthPurchsed;
        }

        public void UpdateHealthBar(float DeltaTime)
        {
            HealthBarZoomAlphaForTextAndIcons.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);

            if (HealthBonusValue > 0)
            {
                HealthBonusCoolDownTimer += DeltaTime;

                // After the one-second pause the bonus drains linearly. With a bonus of 20,
                // HealthSpeed is 20, so it is gone about one second later.
                if (HealthBonusCoolDownTimer > 1)
                {
                    HealthBonusValue -= DeltaTime * HealthSpeed;
                }
                else
                {
                    HealthCoolDownRate = HealthBonusValue / 1;
                }

                // Draining can overshoot below zero in the last frame, so it is clamped. The bar
                // is then recoloured, fading, for the settled health.
                if (HealthBonusValue < 0)
                {
                    HealthBonusValue = 0;                    
                    SetBarColours((int)CurrentHealth, false);
                }
            }

            if (PosionTextTimer > 0)
            {
                PosionTextTimer -= DeltaTime;
            }
        }

        /// <summary>
        /// Takes the resulting health, not the damage amount; Instant chooses a jump or a fade in
        /// colour.
        /// </summary>
        public void TakeDamage(int HealthValueAfterDamageRemoved, bool Instant)
        {
            SetBarColours(HealthValueAfterDamageRemoved, Instant);
            CurrentHealth = HealthValueAfterDamageRemoved;
        }

        public void SetBarColours(int HealthValueAfterDamageRemoved, bool Instant)
        {
            Color ColourGreen = Color.ForestGreen;
            Color ColourRed = Color.Red;

            // A colour between red and green for the given health against FullHealthValue.
            Color newColour = Game1.GetPercentCrosfadeBetweenColours(ColourRed, ColourGreen, HealthValueAfterDamageRemoved, FullHealthValue);

            if (Instant == true)
            {
                // Color stores bytes of 0 to 255, while the GameObject colour setters take 0 to 1,
                // hence the division by 255.
                SetAllColours((float)newColour.R / 255, (float)newColour.G / 255, (float)newColour.B / 255);
            }
            else
            {
                // Same target colour set through the timed setter with 0.2, so the bar blends into
                // it instead of snapping.
                SetColours(true, 0.2f, (float)newColour.R / 255, (float)newColour.G / 255, (float)newColour.B / 255, (float)newColour.R / 255, (float)newColour.G / 255, (float)newColour.B / 255);
            }
        }

        public void DrawHealthBar(ref Vector2 AboveHeadOrigin, SpriteBatch poinspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, bool DisplayCatchMessage, bool DrawForMenu, float ScaleMultiplier, bool DraworPurchaseMoreHealthScreen, float BarWidth, float DrawLength, float AlphaMultiplier, Element_Or_AttackType element, Texture2D HUDSheet, bool CaptureMessageBeingDrawn)
        {
            // Passes 0 as ForcedBarClampLength, so the width comes from BarWidth clamped to 20 to
            // 80.
            DrawHealthBar(ref AboveHeadOrigin, poinspritebatchtoplayer, SpriteSheet, GameFont, DisplayCatchMessage, DrawForMenu, ScaleMultiplier, DraworPurchaseMoreHealthScreen, BarWidth, DrawLength, AlphaMultiplier, element, HUDSheet, 0, CaptureMessageBeingDrawn);
        }

        public void DrawHealthBar(ref Vector2 AboveHeadOrigin, SpriteBatch poinspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, bool DisplayCatchMessage, bool DrawForMenu, float ScaleMultiplier, bool DraworPurchaseMoreHealthScreen, float BarWidth, float DrawLength, float AlphaMultiplier, Element_Or_AttackType element, Texture2D HUDSheet, float ForcedBarClampLength, bool CaptureMessageBeingDrawn)
        {
            // Bars drawn earlier in the frame record their origins in Game1.HealthBarLocations. If
            // this origin hits the region tested beside one of them, it is moved to 25 scaled
            // units above that bar, so overlapping bars stack. The list is passed in by ref, so
            // callers see the moved origin. The list is not touched on the results screen.
            if (Game1.gamestate != GameState.Results)
            {
                foreach (Vector2 vec in Game1.HealthBarLocations)
                {
                    if (MathStuff.CheckPointCollision(true, vec + new Vector2(30, 0), 1, 200, 40, AboveHeadOrigin))
                    {
                        AboveHeadOrigin.Y = vec.Y - (25 * Game1.ScreenRatioUpwardsMultiplier.Y);
                    }
                }

                Game1.HealthBarLocations.Add(AboveHeadOrigin);
            }

            bool Clamped = true;
            float ClampWidth = FullHealthValue;
            float MaxWidth = FullHealthValue;

            // On the purchase screen, percentages are taken against MultipliedHealth, so a full
            // bar at 100 with a 300 cap fills one third.
            if (DraworPurchaseMoreHealthScreen == true && FullHealthValue < MultipliedHealth)
            {
                MaxWidth = MultipliedHealth;
                ClampWidth = MaxWidth;
            }

            bool MakeBarSmallerWhenTextIsBigger = true;

            if (Clamped == true)
            {
                // The on-screen width in pixels is independent of the health numbers. It comes
                // from the clamped BarWidth, a forced length, or DrawLength on the purchase
                // screen, with the last taking precedence.
                if (ForcedBarClampLength == 0)
                {
                    ClampWidth = BarWidth;
                    ClampWidth = MathHelper.Clamp(ClampWidth, 20, 80);
                }
                else
                {
                    ClampWidth = ForcedBarClampLength;
                }

                if (DraworPurchaseMoreHealthScreen)
                {
                    ClampWidth = DrawLength;
                }

                if (ClampWidth < 120)
                {
                    MakeBarSmallerWhenTextIsBigger = false;

                    if (HealthBarZoomAlphaForTextAndIcons.fTargetAlpha != 0)
                    {
                    }
                }
                else if (HealthBarZoomAlphaForTextAndIcons.fTargetAlpha != 1)
                {
                }
            }

            float BarLength = 0.5f;

            // Left edge of the bar, half the width left of the origin so the bar is centred on it,
            // raised 2.5 PixelScale.
            Vector2 FullAlphaShadowPosition = new Vector2(AboveHeadOrigin.X - ((ClampWidth) * BarLength), AboveHeadOrigin.Y - ((0.5f * Game1.PixelScale) + (Game1.PixelScale * 2)));
            Vector2 BackingBarPosition = new Vector2(AboveHeadOrigin.X + ((ClampWidth) * BarLength), AboveHeadOrigin.Y - ((0.5f * Game1.PixelScale)));

            Color BarColour = new Color(1, 1, 0.2f);
            float BarHeight = Game1.PixelScale * 0.5f * ScaleMultiplier;

            // Fractions of the width; only the lower bound is clamped. For example a width of 80
            // with 60 of 100 health and a bonus of 20 gives 32 coloured pixels. Then 16 flashing
            // bonus pixels follow, and 32 dark grey pixels for missing health.
            float HealthPercent = (float)Math.Max(0, CurrentHealth / MaxWidth);
            float HealthBonusPercent = (float)(HealthBonusValue / MaxWidth);

            Color BlackColour = new Color(0, 0, 0);

            // Half the heart's scaled width plus one pixel: with the 11-wide rect at scale 2 this
            // is 12 times ScaleMultiplier. The black backing extends this far left so the heart
            // sits on it.
            float PlusSizeOfHeartToDropshadow = (Heart.DrawRect.Width + 1) * Heart.scale * ScaleMultiplier * 0.5f;

            Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X - (PlusSizeOfHeartToDropshadow), FullAlphaShadowPosition.Y - (2 * ScaleMultiplier)), new Vector2(((ClampWidth)) + (PlusSizeOfHeartToDropshadow) + (2 * ScaleMultiplier), ((Game1.PixelScale + 4) * ScaleMultiplier)), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, Color.Black);

            // Dark grey fill for the missing part, from the health end to the right edge.
            Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X + (ClampWidth * HealthPercent), FullAlphaShadowPosition.Y), new Vector2(ClampWidth - (ClampWidth * HealthPercent), (Game1.PixelScale * ScaleMultiplier)), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, new Color(15, 15, 15));
           
            // Settled health excludes the bonus, which is drawn after it in its own colour.
            Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X, FullAlphaShadowPosition.Y), new Vector2((ClampWidth) * (HealthPercent - HealthBonusPercent), (Game1.PixelScale * ScaleMultiplier)), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, GetColour());

            if (HealthBonusValue > 0)
            {
                Color BonusHealthBarColour = Color.LawnGreen;
 
                // Tenths of a second since health was added; even values draw white, odd lawn
                // green. For example 0.25 s gives 2, which is white, and 0.35 s gives 3, which is
                // green, so it flips every 0.1 s.
                int FlashToggle = (int)(HealthBonusCoolDownTimer * 10);

                if (FlashToggle % 2 == 0)
                {
                    BonusHealthBarColour = Color.White;
                }

                Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X + (ClampWidth) * (HealthPercent - HealthBonusPercent), FullAlphaShadowPosition.Y), new Vector2((ClampWidth) * HealthBonusPercent, (Game1.PixelScale * ScaleMultiplier)), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, BonusHealthBarColour);
            }

            // The heart is drawn three times at one spot, tinted with its own colour and then
            // overlaid by two other sprite rects: black and white at half alpha.
            Heart.Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X - ((Heart.DrawRect.Width + 1) * Heart.scale * 0.5f * ScaleMultiplier), FullAlphaShadowPosition.Y + (Game1.PixelScale * 0.5f)), Heart.scale * ScaleMultiplier, 0, true, Heart.DrawRect, fAlpha * Heart.fAlpha * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha, Heart.GetColour());
            
            Heart.Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X - ((Heart.DrawRect.Width + 1) * Heart.scale * 0.5f * ScaleMultiplier), FullAlphaShadowPosition.Y + (Game1.PixelScale * 0.5f)), Heart.scale * ScaleMultiplier, 0, true, new Rectangle(243, 102, 11, 9), fAlpha * 0.5f * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha, Color.Black);

            Heart.Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X - ((Heart.DrawRect.Width + 1) * Heart.scale * 0.5f * ScaleMultiplier), FullAlphaShadowPosition.Y + (Game1.PixelScale * 0.5f)), Heart.scale * ScaleMultiplier, 0, true, new Rectangle(255, 102, 11, 9), fAlpha * 0.5f * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha, Color.White);

            // Negative health shows as 0, and fractions are truncated.
            int NumberToDraw = (int)Math.Max(0, CurrentHealth);

            if (DrawForMenu == true)
            {
                // Shrinks large menu text; 2 becomes 1.5. This changes ScaleMultiplier for the
                // checks below too.
                if (ScaleMultiplier > 1.5f)
                {
                    ScaleMultiplier *= 0.75f;
                }

                string ToDD;
              
                ToDD = AllGameText.HealthBar_HP + FullHealthValue;

                // The menu shows only the maximum with the HP label. The zoom alpha is applied
                // twice, so the text fades faster than the heart.
                TextFunctions.DrawTextWithDropShadow(ToDD, 2 * ScaleMultiplier, new Vector2(FullAlphaShadowPosition.X + (ClampWidth) + 2, FullAlphaShadowPosition.Y - 4), Color.White, fAlpha * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha * HealthBarZoomAlphaForTextAndIcons.fAlpha, GameFont, poinspritebatchtoplayer, Game1.ReferenceScreenRes, true, false, true, fAlpha * AlphaMultiplier, 0, true, true);
            
            }
            else
            {
                
                TextFunctions.DrawTextWithDropShadow(string.Empty + NumberToDraw + "/" + FullHealthValue, 2, new Vector2(FullAlphaShadowPosition.X + (ClampWidth) + 2, FullAlphaShadowPosition.Y), Color.White, fAlpha * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha * HealthBarZoomAlphaForTextAndIcons.fAlpha, GameFont, poinspritebatchtoplayer, Game1.ReferenceScreenRes, true, false, true, fAlpha * AlphaMultiplier, 0, true, true);
            }

            if (DisplayCatchMessage == true)
            {
            }

            if (PosionTextTimer > 0)
            {
                float CaptureAvailableYOffset = 0;

                if (CaptureMessageBeingDrawn)
                {
                    CaptureAvailableYOffset = 55;
                }

                // With the timer counting down from 3, alpha stays 1 until the last second. The
                // extra scale goes from 2 to 0 over the first two seconds: at 2.5 s the text is
                // 2.5 plus 1.5, which is 4.
                float Alpha1 = (float)Math.Min(PosionTextTimer, 1);
                float Scale = (float)Math.Max(0, PosionTextTimer - 1); 
                TextFunctions.DrawJustifiedText(AllGameText.InGame_PoisionDamage + PoisionDamageAmount, 2.5f + Scale, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y + 90), new Color(177, 97, 214), fAlpha * AlphaMultiplier * Alpha1, GameFont, poinspritebatchtoplayer, true, true, AllGameText.InGame_CanCapture, true);

            }

            // At menu scale 1 a larger rectangle in the upgrade colour is drawn around the bar, 4
            // units bigger each way. Otherwise the element icon is drawn at the bar's width
            // instead.
            if (DrawForMenu == true && ScaleMultiplier == 1)
            {
                float Multiple = 4;
                Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(FullAlphaShadowPosition.X - (PlusSizeOfHeartToDropshadow + Multiple), FullAlphaShadowPosition.Y - (2 + (Multiple * 0.5f))), new Vector2(((ClampWidth)) + (PlusSizeOfHeartToDropshadow) + ((2 + (Multiple * 0.5f)) + Multiple), Game1.PixelScale + 4 + Multiple), 0, true, Game1.WhitePixelRect, CustomizationUpgradeColour.UpgradeColour.fAlpha * AlphaMultiplier, CustomizationUpgradeColour.UpgradeColour.GetColour());
            }
            else
            {
                ElementSprites.DrawElementOnHealthBar(AboveHeadOrigin,  fAlpha * AlphaMultiplier, element, poinspritebatchtoplayer, HUDSheet, ClampWidth, HealthBarZoomAlphaForTextAndIcons.fAlpha);
            }
        }
    }

    /// <summary>
    /// Poison icon with a number that counts towards the character's poison value, shown only while
    /// that number is above zero.
    /// </summary>
    [Serializable()]
    public class CharacterPoisonStatus : GameObject
    {
        public CharacterPoisonStatus()
        {
            // Starts at 0; each retarget is reached over DefaultTransitionTime.
            numlerper = new NumberLerp();
            numlerper.SetBasicNumberAndTarget(0, DefaultTransitionTime);
            scale = 4;
            SetAlpha(false, 0, 0, 0);
        }

        static float DefaultTransitionTime = 0.4f;//in seconds
        NumberLerp numlerper;
        float FlashTimer = 0;
        public void SetUpCharacterPoisonStatus(int _PoisonValue)
        {
            DrawRect = new Rectangle(496,246,7,8);
            SetDrawOriginToCentre();

            // Offset from the head origin each draw, placing the icon up and left; the number is
            // drawn at a fixed offset to its right.
            vLocation = new Vector2(-50, -60);

            SetAlpha(false, 0, 0, 0);
        }

        public void TakeDamage()
        {
            // For the next 1.5 seconds a flashing overlay is drawn over the icon.
            FlashTimer = 1.5f;
        }
      
        public void UpdateCharacterPoisonStatus(float DeltaTime, int _PoisonValue, bool IsTakingTurnNow, bool IsOpponent, bool Selected, bool Dead)
        {
            // A dead character's icon only fades. The guard stops the fade restarting every frame,
            // and the count is neither retargeted nor advanced.
            if (Dead == true)
            {
                if (fTargetAlpha != 0)
                {
                    FadeOut();
                }
                UpdateColours(DeltaTime);
                return;
            }

            if (FlashTimer > 0)
            {
                FlashTimer -= DeltaTime;
            }

            UpdateColours(DeltaTime);

            // Retargets only when the value changes, so an ongoing count is not restarted each
            // frame.
            if (numlerper.CurrentTargetValue_DoNotDraw != _PoisonValue)
            {
                numlerper.SetNewValue(_PoisonValue);
            }

            // Uses the counting value, so the icon stays up while counting down and fades only
            // once it reaches zero. The lerp advances after these checks, so they see last frame's
            // value.
            if (numlerper.CurrentTransitioningValue > 0)
            {
                FadeIn();
            }

            if (numlerper.CurrentTransitioningValue <= 0 && fTargetAlpha != 0)
            {
                FadeOut();
            }
            numlerper.UpdateNumberLerp(DeltaTime);
        }

        void FadeIn()
        {
            // Starts a fade-in only from a zero target, so repeated calls while visible do
            // nothing.
            if (fTargetAlpha == 0)
            {
                SetAlpha(true, 0.3f, 0, 1);
            }
        }

        void FadeOut()
        {
            SetAlpha(true, 0.3f, 1, 0);
        }

        public void DrawCharactertPoisonStatus(SpriteBatch pointspritebatchtoplayer, Vector2 AboveHeadOrigin, Texture2D HUDSheet, SpriteFont GameFont)
        {
            if (fAlpha > 0)
            {
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation + AboveHeadOrigin, scale, 0, true);


                Color PurpleColour = new Color(211, 67, 216);
                // The shown number is the counting value truncated to an int, drawn beside the
                // icon in purple.
                TextFunctions.DrawTextWithDropShadow(string.Empty + (int)numlerper.CurrentTransitioningValue, 3, AboveHeadOrigin + new Vector2(-30, -60), PurpleColour, fAlpha, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, false);

                if (FlashTimer > 0)
                {
                    // Overlay alpha follows the shared select flash's red channel, so the flashing
                    // keeps pace with it.
                    Draw(pointspritebatchtoplayer, HUDSheet, vLocation + AboveHeadOrigin, scale, 0, true, new Rectangle(496, 255, 7, 8), CharacterSelect.FastFlashingForSelect.fRed, Color.White);
                }
            }
        }
    }
}
