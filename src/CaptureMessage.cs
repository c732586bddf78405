/*
 * Shows the monster's remaining capture health above its head as a counting number, and switches
 * to other messages as the count runs out or overshoots. SetUpCaptuerMessage arms it with a health
 * value. DiceRolled and RollAOne move the RollLerper target, AttackPerformed commits that target
 * as the new base, and GotHealthBonus resets both. UpdateCanCapture advances the count, pulses the
 * text on each tick, and hands over to a CaptureFailedMessage when the roll goes further below
 * zero than the allowed overroll. DrawCanCapture uses this shared state to pick the too-powerful,
 * capture-now, catcher, countdown or failed text.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    [Serializable]
    public class CaptureMessage : GameObject
    {
        /// <summary>
        /// Static, so every CaptureMessage shares one icon, and each constructor replaces it with a
        /// fresh one.
        /// </summary>
        static Shop_ItemIconButton catchericon;


        string Message;


        NumberLerp RollLerper;
        CaptureFailedMessage CaptureFailedObject;

        bool ReadyForCapture;
        /// <summary>
        /// Health before the current roll. DiceRolled subtracts from this rather than from the
        /// lerper's target, so a roll not yet committed is replaced, not added to.
        /// </summary>
        int HealthValueForReversion;
        bool DisplayCaptureFailed;


        /// <summary>
        /// Set once from the first composed message and passed as the reference text to every
        /// DrawJustifiedText call here.
        /// </summary>
        string MessageLength;

        bool StringSet;

        LerpHandler_Float floatscaler;

        /// <summary>
        /// Cooldown between tick pulses. It is set to 0.04 s after each pulse, so the text pulses
        /// at most once per 0.04 s however fast the number changes.
        /// </summary>
        float TickMinTimer;

        bool FadingOut;

        LerpHandler_Float VerticalMessagelerper;

        public bool MonsterIstooPowerfull_PlayerhasnoCaptureDice;

        bool isBoss;

        public CaptureMessage()
        {
            VerticalMessagelerper = new LerpHandler_Float();

            catchericon = new Shop_ItemIconButton();
            catchericon.SetUpShopIconButton(ShopButtonType.MonsterCatcher, Vector2.Zero);


            FadingOut = false;
            floatscaler = new LerpHandler_Float();
            floatscaler.SetLerp(true, 1, 1, 2);

            StringSet = false;
            bActive = false;
            RollLerper = new NumberLerp();
            Message = string.Empty;
            MessageLength = string.Empty;
            ReadyForCapture = true;
            SetColoursToXNAColours(false, Color.Orange);
            DisplayCaptureFailed = false;


            CaptureFailedObject = new CaptureFailedMessage();
        }


        public void setIsBoss(bool val)
        {
            isBoss = val;
        }

        /// <summary>
        /// Poison damage skips the item-effect conversion and is used raw. Example: with
        /// HealthValueForReversion at 10, a roll converted to 3 sets the target to 7; a second roll
        /// converted to 4 before AttackPerformed sets it to 6, not 3.
        /// </summary>
        public void DiceRolled(int ValueRolled, bool IsPoisonAttack)
        {
            if (!IsPoisonAttack)
            {
                ValueRolled = 
            ItemEffectsCalculator.ConvertAttackPointsToValueWithItems(ValueRolled);
            }

            RollLerper.SetNewValue(HealthValueForReversion - ValueRolled);
        }

        /// <summary>
        /// Moves only the displayed target and leaves HealthValueForReversion unchanged, so the
        /// next DiceRolled still counts from the last committed health.
        /// </summary>
        public void RollAOne(int health)
        {
            RollLerper.SetNewValue(health);
        }


        /// <summary>
        /// Commits the rolled target as the base for the next roll, and starts the fade when health
        /// is exactly zero or sits inside the catcher window.
        /// </summary>
        public void AttackPerformed()
        {
            HealthValueForReversion = RollLerper.CurrentTargetValue_DoNotDraw;

            if (HealthValueForReversion == 0)
            {
                FadingOut = true;
                SetAlpha(true, 0.3f, 1, 0);
            }
            else if(MonsterCatcherIsACtivated())
            {
                FadingOut = true;
                SetAlpha(true, 0.3f, 1, 0);
            }
        }

        /// <summary>
        /// Calls made while already active are ignored, so the first health value and too-powerful
        /// flag stay in place.
        /// </summary>
        public void SetUpCaptuerMessage(int Health, bool tooPowerfull_PlayerhasnoCaptureDice)
        {
            if (!bActive)
            {
                MonsterIstooPowerfull_PlayerhasnoCaptureDice = tooPowerfull_PlayerhasnoCaptureDice;
                RollLerper.SetBasicNumberAndTarget(Health, 0.5f);
                HealthValueForReversion = Health;

                {
                    bActive = true;
                }
            }
        }

        /// <summary>
        /// Resets both the committed health and the target, dropping any roll not yet committed by
        /// AttackPerformed.
        /// </summary>
        public void GotHealthBonus(int CurrentHealthValue)
        {
            HealthValueForReversion = CurrentHealthValue;

            RollLerper.SetNewValue(CurrentHealthValue);
        }

        public void UpdateCanCapture(float DeltaTime, int PoisonValue)
        {
            if (bActive)
            {
                // The TargetValue checks make SetLerp run only when the poison state changes, not
                // every frame. The draw call lifts the text by this lerper's value times 60.
                if (PoisonValue > 0 && VerticalMessagelerper.TargetValue == 0)
                {
                    VerticalMessagelerper.SetLerp(false, 1.0f, 0, 1);
                }
                else if (PoisonValue <= 0 && VerticalMessagelerper.TargetValue != 0)
                {
                    VerticalMessagelerper.SetLerp(false, 0.0f, 0, 1);
                }



                VerticalMessagelerper.UpdateLerpHandler(DeltaTime);




                // Once the failed message is showing, only it is updated; nothing in this class
                // sets DisplayCaptureFailed back to false.
                if (DisplayCaptureFailed == false)
                {
                    TickMinTimer -= DeltaTime;
                    floatscaler.UpdateLerpHandler(DeltaTime);

                    bool NumberUpdated = RollLerper.UpdateNumberLerp(DeltaTime);
                    if (NumberUpdated == true && TickMinTimer < 0)
                    {
                        floatscaler.SetLerp(true, 1, 1.5f, 1);
                        SetAllColours(0, 1, 0);
                        SetColoursToXNAColours(true, Color.Orange);
                        TickMinTimer = 0.04f;
                    }


                    // Overroll check: the target has gone further below zero than
                    // GetOverrollValueForCapture allows. Example: with an allowance of 2, health 5
                    // and a roll of 8 give a target of -3, which is below -2. If the count already
                    // shows the target, the failure starts now. Otherwise ReadyForCapture is
                    // cleared and the checks below start the failure when the count reaches the
                    // target.
                    if(RollLerper.CurrentTargetValue_DoNotDraw < 0 - Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture())
                    {
                        if(RollLerper.CurrentTransitioningValue == RollLerper.CurrentTargetValue_DoNotDraw)
                        {
                            CaptureFailedObject.SetUpCaptureFailedMessage();
                            DisplayCaptureFailed = true;
                        }
                        else
                        {
                            ReadyForCapture = false;
                        }
                    }

                    // With ReadyForCapture cleared, the failure starts as soon as the counting
                    // value is at or below the target.
                    if(ReadyForCapture == false && RollLerper.CurrentTransitioningValue < RollLerper.CurrentTargetValue_DoNotDraw)
                    {
                        CaptureFailedObject.SetUpCaptureFailedMessage();
                        DisplayCaptureFailed = true;
                    }
                    else if(ReadyForCapture == false && RollLerper.CurrentTransitioningValue == RollLerper.CurrentTargetValue_DoNotDraw)
                    {
                        CaptureFailedObject.SetUpCaptureFailedMessage();
                        DisplayCaptureFailed = true;
                    }

                    // Rebuilt every frame from the counting value truncated to int, so the number
                    // shown follows the animation rather than jumping to the final target.
                    Message = string.Empty + AllGameText.InGame_CanCaptureSplitOne + (int)RollLerper.CurrentTransitioningValue + AllGameText.InGame_CanCaptureSplietTwo;

                    if (StringSet == false)
                    {
                        StringSet = true;
                        MessageLength = Message;
                    }

                    // The alpha cycle is held off while fading out and while the too-powerful
                    // warning shows, but UpdateColours still runs in both cases.
                    if (FadingOut == false)
                    {
                        if (MonsterIstooPowerfull_PlayerhasnoCaptureDice == false)
                        {
                            AlphaCycle(0.1f, 1, 0.7f);
                        }
                    }
                    UpdateColours(DeltaTime);
                }
                else
                {
                    CaptureFailedObject.UpdateCaptureFailedmessage(DeltaTime);
                }
            }
        }


        public void DrawCanCapture(Vector2 AboveHeadOrigin, SpriteBatch poinspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            if (bActive)
            {
                // Y grows downward, so subtracting lifts the message; a lerp value of 1 raises it
                // by 60.
                AboveHeadOrigin.Y += -VerticalMessagelerper.Value * 60;

                float size = 4.5f;
                size *= floatscaler.Value;

                float height = 40;
                float iconheight = height * 2;
                float Miniheight = 60;


                // For a boss, neither branch draws any text.
                if (MonsterIstooPowerfull_PlayerhasnoCaptureDice)
                {
                    if (isBoss)
                    {


                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText(AllGameText.CaptureMessage_TooPowerfull, 6, new Vector2(AboveHeadOrigin.X + 40, AboveHeadOrigin.Y - height - 50), new Color(1, 0.2f, 0.0f), fAlpha, GameFont, poinspritebatchtoplayer, true, false, MessageLength);
                        TextFunctions.DrawJustifiedText(AllGameText.CaptureMessage_TooPowerfull2, 6, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - height), new Color(1, 0.2f, 0.0f), fAlpha, GameFont, poinspritebatchtoplayer, true, false, MessageLength);
                    }
                }
                else
                {
                    if (isBoss)
                    {

                    }
                    else
                    {

                        if (DisplayCaptureFailed == false)
                        {
                            // Order of choice: a target of exactly zero with a settled count shows
                            // capture-now. Otherwise the catcher window shows the icon plus
                            // capture-now. Failing both, the countdown number is drawn with an
                            // optional catcher hint.
                            if (RollLerper.CurrentTargetValue_DoNotDraw == 0 && RollLerper.LerpComplete())
                            {
                                TextFunctions.DrawJustifiedText(AllGameText.InGame_CanCaptureNow, 6, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - height), Color.Green, fAlpha, GameFont, poinspritebatchtoplayer, true, false, MessageLength);
                            }
                            else if (MonsterCatcherIsACtivated())
                            {

                                catchericon.DrawShopIconButton(poinspritebatchtoplayer, SpriteSheet, new Vector2(AboveHeadOrigin.X - 130, AboveHeadOrigin.Y - Miniheight), 0.75f, false, fAlpha, false);


                                // The alpha is multiplied by the red channel of the shared
                                // fast-flash colour, so this label flickers with that flash.
                                TextFunctions.DrawJustifiedText(AllGameText.CaptureMessage_CatcherOn, 4, new Vector2(AboveHeadOrigin.X - 25, AboveHeadOrigin.Y - iconheight), Color.Orange, fAlpha * (CharacterSelect.FastFlashingForSelect.fRed), GameFont, poinspritebatchtoplayer, true, true, MessageLength);


                                TextFunctions.DrawJustifiedText(AllGameText.InGame_CanCaptureNow, 6, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - height), Color.Green, fAlpha, GameFont, poinspritebatchtoplayer, true, true, MessageLength);
                            }
                            else
                            {
                                if (Player.ShopItems_MonsterCatcherActive)
                                {
                                    catchericon.DrawShopIconButton(poinspritebatchtoplayer, SpriteSheet, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - iconheight * 1.6f), 0.4f, false, 1, false);
                                    TextFunctions.DrawJustifiedText(AllGameText.CaptureMessage_Catcher + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1) + AllGameText.CaptureMessage_OverRoll, 2.5f, new Vector2(AboveHeadOrigin.X - 50, AboveHeadOrigin.Y - iconheight), Color.Gray, 1, GameFont, poinspritebatchtoplayer, true, true, MessageLength);
                                }


                                TextFunctions.DrawJustifiedText(Message, size, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - height), GetColour(), fAlpha, GameFont, poinspritebatchtoplayer, true, false, MessageLength);
                            }

                        }
                        else
                        {
                            CaptureFailedObject.DrawCaptureFailedMessage(poinspritebatchtoplayer, GameFont, AboveHeadOrigin);
                        }
                    }
                }



            }

        }



        /// <summary>
        /// True only when the settled target lies between minus the overroll allowance and zero,
        /// inclusive. Example: with an allowance of 2, a target of -1 is inside, while -3 or a
        /// count still moving is not.
        /// </summary>
        private bool MonsterCatcherIsACtivated()
        {

            bool Catcher = false;
            if (RollLerper.CurrentTargetValue_DoNotDraw <= 0 && RollLerper.CurrentTargetValue_DoNotDraw >= -Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture() && RollLerper.LerpComplete())
            {
                Catcher = true;
            }

            return Catcher;
        }
    }



   



}
