/*
 * Shows a timed speech bubble above an overworld character, holding icons and short text lines
 * that play one after another. Activate picks the entries from the character type and hint data
 * and, when there is something to show, calls SetForNewMessage to switch the bubble on.
 * UpdateSpeechBubble then runs a cycle: each entry switches on the next when it finishes, the last
 * one zeroes the message timer, the bubble fades out for a short pause, then fades back in and
 * restarts from the first entry. DrawSpeechBubble draws the bubble and passes its alpha on, so the
 * entries fade with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.AutoHint;
namespace PrilaTro.Overworld
{
    internal class CharacterSpeechBubble : GameObject
    {
        /// <summary>
        /// Seconds until the next visibility switch. SetForNewMessage sets it to 100, and it is cut
        /// to 0 when the last entry starts fading, so in the first showing the entries chain, not
        /// this value, ends the showing.
        /// </summary>
        private float MeesageTimer;
        /// <summary>
        /// Gates both update and draw. Only SetForNewMessage sets it, and update clears it once a
        /// Deactivate fade has reached zero alpha.
        /// </summary>
        private bool Active;
        /// <summary>
        /// Set together with Active in SetForNewMessage and not cleared in this class, so once a
        /// message has been set, entries update and draw whenever the bubble is active.
        /// </summary>
        private bool SpeechBubbleIsActive;
        /// <summary>
        /// Set by Deactivate and cleared by SetForNewMessage. While it is set, update ends the
        /// bubble once fTargetAlpha and fAlpha are both zero.
        /// </summary>
        private bool Deactivating;

        /// <summary>
        /// Entries in display order. Entry 0 starts switched on, and each later entry is switched
        /// on by the one before it. The array starts empty, so nothing may index it until Activate
        /// has filled it.
        /// </summary>
        private CharacterSpeechBubbleContents[] speechbubblecontents;

        public CharacterSpeechBubble(CharacterForBuilding character)
        {
            SpeechBubbleIsActive = false;
            DrawRect = new Rectangle(0, 290, 46, 37);
            DrawOrigin = new Vector2(18, 37);
            // Places the bubble above the character by moving up from the character's position by
            // its sprite height times the vertical screen ratio.
            vLocation = character.vLocation - new Vector2(0,character.DrawRect.Height* Game1.ScreenRatioUpwardsMultiplier.Y);
            SetAlpha(false, 1, 0, 1);
            Active = false;
            speechbubblecontents = new CharacterSpeechBubbleContents[0];

            SetAlpha(false, 0, 0, 0);
            // Random.Next excludes its upper bound, so 5..19 times 0.1 gives a first delay of 0.5
            // to 1.9 seconds.
            MeesageTimer = Game1.Rnd.Next(5, 20);
            MeesageTimer *= 0.1f;
        }

        /// <summary>
        /// Starts a fresh showing and cancels any pending Deactivate. Every Activate case that has
        /// something to show calls it before filling the entries.
        /// </summary>
        private void SetForNewMessage()
        {
            Deactivating = false;
            SetAlpha(true, 0.2f, 0, 1);
            // A long timer, so the entries chain, which sets it to 0 when the last entry starts
            // fading, decides when the first showing ends.
            MeesageTimer = 100;
            SpeechBubbleIsActive = true;
            Active = true;

        }

        public void UpdateSpeechBubble( float DeltaTime)
        {
            if (Active)
            {
                // Scale is 2 divided by the world zoom value Z: Z = 1 gives 2 and Z = 4 gives 0.5,
                // so the bubble shrinks in world terms as Z grows.
                scale = 2 / Game1.WorldOriginandScale.Z;


                UpdateColours(DeltaTime);

                MeesageTimer -= DeltaTime;

                // Only a pending Deactivate can end the bubble here, and only after the fade has
                // fully reached zero.
                if (Deactivating && fTargetAlpha == 0 && fAlpha == 0)
                {
                    Active = false;
                }

          

              

                // Checked again because the block above may have just switched the bubble off in
                // this frame.
                if (Active)
                {
                    if (MeesageTimer < 0)
                    {
                        // A positive target alpha means the bubble is showing. It fades out and
                        // stays hidden for Next(4,7) × 0.5, that is 2, 2.5 or 3 seconds.
                        if (fTargetAlpha > 0)
                        {
                            SetAlpha(true, 1, 0, 0);
                            MeesageTimer = Game1.Rnd.Next(4, 7);
                            MeesageTimer *= 0.5f;
                        }
                        else
                        {
                            // The hidden phase is over. The bubble fades back in, gets 60 to 79
                            // seconds, switches every entry off and restarts the chain from entry
                            // 0. Indexing entry 0 needs a non-empty array, which holds whenever
                            // SetForNewMessage has run.
                            MeesageTimer = Game1.Rnd.Next(60, 80);
                            SetAlpha(true, 1, 0, 1);

                            for (int i = 0; i < speechbubblecontents.Length; i++)
                            {
                                speechbubblecontents[i].Deactivate();
                            }

                            speechbubblecontents[0].ActivateForFade();
                        }
                    }

                    if (SpeechBubbleIsActive)
                    {


                        // The return value of UpdateSpeechBubbleContents is its finished flag and
                        // the out value is its fade-started flag. So CommandToActivateNextContent
                        // means entry i has fully faded, and complete means it has just begun
                        // fading.
                        for (int i = 0; i < speechbubblecontents.Length; i++)
                        {
                            bool complete = false;
                            bool CommandToActivateNextContent = speechbubblecontents[i].UpdateSpeechBubbleContents(DeltaTime, out complete);
                            if (CommandToActivateNextContent || complete)
                            {
                                // A fully faded entry switches on the next one. When the last
                                // entry starts fading, the timer is set to 0 and goes negative on
                                // the next frame, which starts the hidden phase. With three
                                // entries: 0 fades, 1 goes on, 1 fades, 2 goes on, 2 starts
                                // fading, timer becomes 0.
                                if (i + 1 < speechbubblecontents.Length && CommandToActivateNextContent)
                                {
                                    speechbubblecontents[i + 1].IsOn = true;
                                }
                                else if (complete && i + 1 >= speechbubblecontents.Length)
                                {
                                    MeesageTimer = 0;
                                }
                            }

                        }
                    }

                }
            }
        }


        /// <summary>
        /// Starts a fade through SetAlpha and marks the bubble so that update switches it off once
        /// alpha reaches zero. The entries are left as they are.
        /// </summary>
        public void Deactivate()
        {
            SetAlpha(true, 0.2f, 1, 0);
            Deactivating = true;
        }

        /// <summary>
        /// Active is cleared first, so a case that finds nothing to show leaves the bubble hidden,
        /// as does any type with no case here. Only the ShopKeeperWife case also empties the array.
        /// Image entries pass their own sprite rectangle, and text entries pass the bubble's
        /// DrawRect, which the entry class ignores for text. The last argument is the entry's
        /// scale.
        /// </summary>
        public void Activate(NPCCharacterType charactertype, int NumberOfThings, CharacterHintData autohintforthecurrentlyselectedCharacter)
        {
            Active = false;


            switch (charactertype)
            {

                case NPCCharacterType.DiceBuilder:

                    SetForNewMessage();
                    speechbubblecontents = new CharacterSpeechBubbleContents[3];
                    speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, new Rectangle(0, 0, 30, 33), string.Empty, string.Empty, true, 0, 0.8f);
                    speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "BUILD", "DICE", true, 1, 2.5f);
                    speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x"+NumberOfThings, string.Empty, true, 2, 4);
                    break;

                case NPCCharacterType.MinerGuy:
                    SetForNewMessage();
                    speechbubblecontents = new CharacterSpeechBubbleContents[2];
                    speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, new Rectangle(418, 40, 13, 13), string.Empty, string.Empty, true, 0, 2f);
                    speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "MINE", "DICE", true, 1, 2.5f);
                    break;

                case NPCCharacterType.CaptureDiceGuy:
                    SetForNewMessage();
                    speechbubblecontents = new CharacterSpeechBubbleContents[3];
                    speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, new Rectangle(743, 50, 10, 11), string.Empty, string.Empty, true, 0, 2f);
                    speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "CAPTURE", "DICE", true, 1, 2.5f);
                    speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + NumberOfThings, string.Empty, true, 2, 4);
                    break;


                case NPCCharacterType.DaceSmasherGuy:
                    SetForNewMessage();
                    speechbubblecontents = new CharacterSpeechBubbleContents[4];
                    speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, new Rectangle(418, 40, 13, 13), string.Empty, string.Empty, true, 0, 2f);
                    // Both images use index 0, so both start switched on.
                    speechbubblecontents[1] = new CharacterSpeechBubbleContents(true, new Rectangle(434, 40, 21, 14), string.Empty, string.Empty, true, 0, 2f);

                    speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "UNCUT", "DICE", true, 1, 2.5f);
                    speechbubblecontents[3] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + NumberOfThings, string.Empty, true, 2, 4);
                    break;

                case NPCCharacterType.DiceOlogistShopGuy:
                    SetForNewMessage();
                    speechbubblecontents = new CharacterSpeechBubbleContents[3];
                    speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, new Rectangle(736, 293, 26, 26), string.Empty, string.Empty, true, 0, 1f);
                    speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "DICE", "PLANS", true, 1, 2.5f);
                    speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + NumberOfThings, string.Empty, true, 2, 4);
                    break;

                case NPCCharacterType.ShopKeeperWife:

                    // The first pass counts how many of the three static hint conditions hold.
                    // Each one adds three entries, an icon and two text entries, so two true
                    // conditions give six entries.
                    int BasicCounter = 0;

                    speechbubblecontents = new CharacterSpeechBubbleContents[0];

                    if (CharacterHintData.CanAffordNextMonsterCatcherLevel)
                    {
                        BasicCounter++;
                    }

                    if (CharacterHintData.CanBuyNextPhoenixLevel)
                    {
                        BasicCounter++;
                    }

                    if (CharacterHintData.NumberOfPhoenixUpCanBeBought > 0)
                    {
                        BasicCounter++;
                    }

                    if (BasicCounter > 0)
                    {
                        SetForNewMessage();

                            speechbubblecontents = new CharacterSpeechBubbleContents[BasicCounter*3];

                            // Reset and reused as both the write position and the entry index, so
                            // only the very first entry written gets index 0 and starts on. Groups
                            // are written in the order phoenix-up count, phoenix level, catcher
                            // level.
                            BasicCounter = 0;

                            if (CharacterHintData.NumberOfPhoenixUpCanBeBought > 0)
                            {
                                speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(true, new Rectangle(786, 368, 13, 14), string.Empty, string.Empty, true, BasicCounter, 2f);
                                BasicCounter++;
                                speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(false, DrawRect, "PHOENIX", "UP", true, BasicCounter, 2.5f);
                                BasicCounter++;
                                speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + CharacterHintData.NumberOfPhoenixUpCanBeBought, string.Empty, true, BasicCounter, 4);
                                BasicCounter++;
                            }

                            if (CharacterHintData.CanBuyNextPhoenixLevel)
                            {
                            speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(true, new Rectangle(786, 383, 13, 14), string.Empty, string.Empty, true, BasicCounter, 2f);
                            BasicCounter++;
                                speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(false, DrawRect, "CAN", "AFFORD", true, BasicCounter, 2.5f);
                                BasicCounter++;
                                speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(false, DrawRect, "PHOENIX", "UPGRADE", true, BasicCounter, 2.5f);
                                BasicCounter++;
                            }

                            if (CharacterHintData.CanAffordNextMonsterCatcherLevel)
                            {
                            speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(true, new Rectangle(804, 382, 11, 13), string.Empty, string.Empty, true, BasicCounter, 2f);
                            BasicCounter++;
                                speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(false, DrawRect, "CAN", "AFFORD", true, BasicCounter, 2.5f);
                                BasicCounter++;
                                speechbubblecontents[BasicCounter] = new CharacterSpeechBubbleContents(false, DrawRect, "CATCHER", "UPGRADE", true, BasicCounter, 2.5f);
                                BasicCounter++;
                            }



                        
                    }
                    break;

                case NPCCharacterType.EcoActivistGirl:

                    // Shows only when the selected character has no empty monster slots. The count
                    // shown is captured monsters minus monsters in slots: 7 captured with 5
                    // slotted reads x2.
                    if (!autohintforthecurrentlyselectedCharacter.HasEmptyMonsterSlots)
                    {
                        SetForNewMessage();
                        speechbubblecontents = new CharacterSpeechBubbleContents[3];
                        speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, new Rectangle(836, 399, 9, 9), string.Empty, string.Empty, true, 0, 2.5f);
                        speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "NO", "SPACE", true, 1, 2.5f);
                        speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + (autohintforthecurrentlyselectedCharacter.CapturedMonsters-autohintforthecurrentlyselectedCharacter. MonstersInSlots), string.Empty, true, 2, 4);
                    }
                    break;

                case NPCCharacterType.ItemsKid:


             

                    // Needs both an empty item slot on the selected character and at least one
                    // stored extra item. The count shown is the number of empty slots.
                    if (autohintforthecurrentlyselectedCharacter.EmptyItemSlots > 0  && CharacterHintData.NumberOfExtraItemsThePlayerHasStored>0)
                    {
                        SetForNewMessage();
                        speechbubblecontents = new CharacterSpeechBubbleContents[3];
                        speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, new Rectangle(771, 379, 11, 8), string.Empty, string.Empty, true, 0, 2f);
                        speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "ITEM", "SPACES", true, 1, 2.5f);
                        speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + autohintforthecurrentlyselectedCharacter.EmptyItemSlots, string.Empty, true, 2, 4);
                    }
                    break;

            }

        }

        /// <summary>
        /// Draws the bubble sprite from the overworld sheet at its world position plus the offset,
        /// then draws each entry at the same anchor. fAlpha is passed as the parent alpha so the
        /// entries fade with the bubble.
        /// </summary>
        public void DrawSpeechBubble(Vector2 OffsetInWorldSpace,


            SpriteBatch pointspritebatchTopLayer,
            Texture2D OverWorldSheet,
            Texture2D SpriteSheet,
            SpriteFont GameFont)
        {
            if (Active)
            {
                WorldOffsetDraw(pointspritebatchTopLayer, OverWorldSheet, vLocation + OffsetInWorldSpace,
                                                              scale,
                                                              0,
                                                              true);

                if (SpeechBubbleIsActive)
                {

                    for (int i = 0; i < speechbubblecontents.Length; i++)
                    {
                        speechbubblecontents[i].DrawChracterSpeechBubbleContents(vLocation + OffsetInWorldSpace, scale, pointspritebatchTopLayer, GameFont, SpriteSheet, OverWorldSheet, fAlpha);
                    }

                }
            }
        }

    }
}
