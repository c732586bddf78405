/*
 * Draws the battle HUD and picks the room and monster counts for the next level, all inside the
 * Game1 partial class and working on its shared fields. DrawHUD_Page1 draws the dice page: the
 * dice panel, the dice area, the items, the attack or end-turn button and a stats pane.
 * DrawHUD_Page2 draws the attack-confirm page. Both pages read shared state such as
 * PlayerTakingTurn, MonsterSelected, the monsters array and the current attack values.
 * SetMaximumRoomsForLevel fills MaximumRoomsOnThisLevel and the monsters-per-room range, either
 * from the daily dungeon or from the per-zone tables below it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;
using Ionic.Zlib;

namespace PrilaTro
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Draws the running dice totals as one line of up to four coloured segments: a heading,
        /// then attack, poison and health. HeightMult sets the vertical position as a fraction of
        /// ReferenceScreenRes.Y. DrawForEnemy switches the heading text, tints it red and shifts
        /// the line by the EnemyTurnOffSet field.
        /// </summary>
        void DrawCurrentAttackPoints(float HeightMult,bool DrawForEnemy)
        {
            string total = AllGameText.GameHUD_DiceTotals;
            if (DrawForEnemy)
                total = AllGameText.GameHUD_EnemyAttack;

            // A segment stays empty when its value is zero or less, so only positive values are
            // shown.
            string AP = String.Empty, PP = String.Empty, HP = String.Empty;

            // Counts how many of the three values are positive, to choose a label set. For
            // example, attack 5 and poison 3 give a count of 2, so the GameHUD_...Colon labels are
            // used. Attack 5 alone gives 1, so the GameHUD_Attack style labels are used.
            int ValueCount = 0;
            if (CurrentAttackValue > 0) ValueCount++;
            if (CurrentPoisonAttackValue > 0) ValueCount++;
            if (CurrentHealthBonusValue > 0) ValueCount++;

            if (ValueCount >= 2)
            {
                if (CurrentAttackValue>0)
                AP = AllGameText.GameHUD_APColon + CurrentAttackValue;
                if (CurrentPoisonAttackValue > 0)
                
                PP = AllGameText.GameHUD_PPColon + CurrentPoisonAttackValue;
                if (CurrentHealthBonusValue > 0)
                    HP = AllGameText.GameHUD_HPColon + CurrentHealthBonusValue;
            }
            else
            {
                if (CurrentAttackValue> 0)
                    AP = AllGameText.GameHUD_Attack + CurrentAttackValue;
                if (CurrentPoisonAttackValue > 0)
                    PP = AllGameText.GameHUD_PoisonColon + CurrentPoisonAttackValue;
                if (CurrentHealthBonusValue > 0)
                    HP = AllGameText.GameHUD_HealthColon + CurrentHealthBonusValue;

            }

            // Measures the whole concatenated line in unscaled font units to fit it into the
            // panel.
            Vector2 measure = GameFont.MeasureString(total + AP + PP + HP);

            // When the full line is wider than 120, the heading is dropped and the line is
            // measured again, so only the value segments remain.
            if (measure.X > (120))
            {
                total = String.Empty;
                measure = GameFont.MeasureString(total + AP + PP + HP);
            }

            // Turns the width into a text scale that fits the line into about 100 units. A width
            // of 80 gives 100/80*4 = 5, and a width of 160 gives 2.5. A zero width gives infinity,
            // which the next line caps.
            measure.X = 100f / measure.X * 4;

            // Caps the scale at 4, so a short line is never drawn larger than scale 4.
            measure.X = Math.Min(measure.X, 4);

            // Moves shrunken text down to keep it visually centred. At scale 4 the correction is
            // 0. At scale 2.5 it is (4-2.5)*6 = 9, so the vertical term becomes (26-9) = 17 before
            // it is multiplied by ScreenRationReductionMultiplier.Y.
            float HeightCorrection = ((4 - (measure.X))) * 6;

            var defaultcol = Color.White;
            var Alt = Vector2.Zero;
            if (DrawForEnemy)
            {
                Alt = EnemyTurnOffSet;
                defaultcol = Color.Red;
            }

            // All four segments share one scale, each with its own colour. The anchor combines the
            // enemy shift, DiceHudOffset, 4% of the reference width and the HeightMult fraction of
            // the reference height.
            TextFunctions.DrawConcatinatedJustifiedText(total, measure.X * ScreenRationReductionMultiplier.Y, defaultcol, 1f,
                 AP, measure.X * ScreenRationReductionMultiplier.Y, Color.Goldenrod, 1f,
                 PP, measure.X * ScreenRationReductionMultiplier.Y, new Color(177, 97, 214), 1f,
                 HP, measure.X * ScreenRationReductionMultiplier.Y, Color.Green, 1f,
                 Alt + DiceHudOffset + new Vector2(ReferenceScreenRes.X * (0.04f), ReferenceScreenRes.Y * HeightMult + (26 - HeightCorrection) * ScreenRationReductionMultiplier.Y), GameFont, pointspritebatch, true, false, true);

        }

        /// <summary>
        /// Shows the elemental and defence modifiers against the first selected monster in array
        /// order. It draws only while the selected hero's battledata reports IsTakingTurnNow. The
        /// parameter hides the EnemyTurnOffSet field inside this method.
        /// </summary>
        public void DrawSelectedEnemyMonsterAttackMultiplier(Vector2 EnemyTurnOffSet)
        {
            // The flag keeps later selected monsters from being processed once the first one has
            // been drawn.
            bool ValueFound = false;

            for (int i = 0; i < monsters.Length; i++)
            {
                if (monsters[i].MonsterSelected && ValueFound == false)
                {
                    ValueFound = true;

                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        string ElementBuff;
                        // Returns a numeric multiplier and, through the out parameter, the text
                        // for it. The result depends on both sides' battledata and held items.
                        float ElementalBuff = Element_EffectsCalculator.GetBaseValueForAttackMultiplier(localplayer.heroes[SelectedLocalPlayerID].battledata, monsters[i].battledata, localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld, monsters[i].battledata.itemsheld, out ElementBuff);

                        // Every line here is drawn in reference-screen coordinates from x = 1000.
                        // startHeight moves down by 20 or 30 after each drawn line.
                        float start = 1000f;
                        float startHeight = 20f;

                        // The elemental block appears only for a non-zero multiplier. The modifier
                        // line is green when the multiplier is positive and red when it is
                        // negative.
                        if (ElementalBuff != 0)
                        {
                            TextFunctions.DrawTextWithDropShadow(ElementBuff, 2f, EnemyTurnOffSet + new Vector2(start, startHeight), Color.White, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);

                            Color tocol = Color.Red;

                            if (ElementalBuff > 0)
                                tocol = Color.Green;
                            else
                                if (ElementalBuff == 0)
                                tocol = Color.White;


                            startHeight += 20f;
                            TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_ElementalDmg + Element_EffectsCalculator.S_ElementModifier, 2f, EnemyTurnOffSet + new Vector2(start, startHeight), tocol, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);

                            startHeight += 30f;
                        }

                        // The defence block is drawn from ItemEffectsCalculator state. Each
                        // element line appears only when its multiplier field is non-zero. These
                        // lines are placed at fixed heights from 100 to 180.
                        if (ItemEffectsCalculator.DefenceHasValue)
                        {
                            TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_MonsterDefence, 2f, EnemyTurnOffSet + new Vector2(start, startHeight), Color.Gray, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);
                            startHeight += 20f;

                            if (ItemEffectsCalculator.NeutralDefenceMultiplier != 0)
                            {
                                TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_AP + ItemEffectsCalculator.S_StandardAttackDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(start, 100), Color.Goldenrod, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);

                                startHeight += 20f;
                            }
                            if (ItemEffectsCalculator.NeutralDefenceMultiplier != 0)
                            {
                                TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_Poison + ItemEffectsCalculator.S_PoisonDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(start, 120), Color.Purple, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);
                                startHeight += 20f;
                            }

                            if (ItemEffectsCalculator.FireDefenceMultiplier != 0)
                            {
                                TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_Fire + ItemEffectsCalculator.S_FireDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(start, 140), Color.OrangeRed, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);
                                startHeight += 20f;
                            }

                            if (ItemEffectsCalculator.ForestDefenceMultiplier != 0)
                            {
                                TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_Forest + ItemEffectsCalculator.S_ForestDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(start, 160), Color.GreenYellow, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);
                                startHeight += 20f;
                            }

                            if (ItemEffectsCalculator.WaterDefenceMultiplier != 0)
                            {
                                TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_Water + ItemEffectsCalculator.S_WaterDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(start, 180), Color.CornflowerBlue, 1f, GameFont, pointspritebatchtoplayer, ReferenceScreenRes, true, true);
                                startHeight += 20f;
                            }
                        
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the crossed-swords icon as two layers from SpriteSheet at the same position. The
        /// second layer uses the source rectangle moved 18 pixels to the right on the sheet.
        /// </summary>
        public void DrawSwords(bool FlashingSwords, Vector2 EnemyTurnOffSet)
        {
            // When flashing, the base layer is drawn at full alpha and the overlay at
            // SwordOverLay.fRed, so its strength follows that animated value.
            if (FlashingSwords)
            {
                Sword.Draw(pointspritebatchtoplayer, SpriteSheet, Sword.vLocation + DiceHudOffset + EnemyTurnOffSet, Sword.scale, 0f, true, Sword.DrawRect, 1f, Color.White);

                Sword.Draw(pointspritebatchtoplayer, SpriteSheet, Sword.vLocation + DiceHudOffset + EnemyTurnOffSet, Sword.scale, 0f, true,
                    new Rectangle(Sword.DrawRect.Left + 18, Sword.DrawRect.Top, Sword.DrawRect.Width, Sword.DrawRect.Height), SwordOverLay.fRed, Color.White);
            }
            else
            {


                // When not flashing, both layers are drawn at a fixed 0.4 alpha, overlay first and
                // base second, which is the reverse of the flashing order.
                Sword.Draw(pointspritebatchtoplayer, SpriteSheet, Sword.vLocation + DiceHudOffset + EnemyTurnOffSet, Sword.scale, 0f, true,
                    new Rectangle(Sword.DrawRect.Left + 18, Sword.DrawRect.Top, Sword.DrawRect.Width, Sword.DrawRect.Height), 0.4f, Color.White);

                Sword.Draw(pointspritebatchtoplayer, SpriteSheet, Sword.vLocation + DiceHudOffset + EnemyTurnOffSet, Sword.scale, 0f, true, Sword.DrawRect, 0.4f, Color.White);
            }
        }

        /// <summary>
        /// Draws the attack or end-turn area. On the player's turn it depends on whether any dice
        /// value is positive, on the tutorial step and on monster selection. On the enemy's turn it
        /// draws an enemy-turn banner instead.
        /// </summary>
        void DrawHUD_Page1_AttackButton(Vector2 EnemyTurnOffSet)
        {

            // Despite the name, this fraction scales the X axis of the enemy-turn text.
            float HeightOfText = 0.83f;

            if (PlayerTakingTurn)
            {

                // If any of the three values is positive there is something to attack with, so the
                // live button is drawn. Otherwise the greyed button below is drawn.
                if (CurrentAttackValue > 0 || CurrentPoisonAttackValue > 0 || CurrentHealthBonusValue > 0)
                {
                    //Player Turn

                    if (tutorialmode != ActiveTutorialMode.SelectTheEnemy)
                    {

                        // In these two tutorial steps the button is held back until TutorialTimer
                        // drops below -0.2. In every other step drawattack keeps the value it
                        // already has.
                        if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack || tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
                        {
                            //fake out
                            drawattack = false;
                            if (TutorialTimer < -0.2f)
                                drawattack = true;

                        }

                        // With no monster selected, the highlight, the end-turn label and dimmed
                        // swords are drawn.
                        if (MonsterSelected == false)
                        {
                            if (drawattack == true)
                            {

                                AttackButtonHighLight.Draw(pointspritebatch, HUDSheet, AttackButtonHighLight.vLocation + DiceHudOffset + EnemyTurnOffSet, new Vector2(AttackButtonHighLight.scale, AttackButtonHighLight.scale), 0f, true, AttackButtonHighLight.DrawRect, AttackButtonHighLight.fAlpha, AttackButtonHighLight.GetColour());
                                TextFunctions.DrawJustifiedText(AllGameText.GameHUD_EndTurn, 3f * ScreenRationReductionMultiplier.Y, DiceHudOffset + EnemyTurnOffSet + new Vector2(Sword.vLocation.X, ReferenceScreenRes.Y * 0.825f), Color.White, 1f, GameFont, pointspritebatch, true, false);

                                DrawSwords(false, EnemyTurnOffSet);
                            }
                        }
                        else
                        {
                            // With a monster selected, the highlight, the sword sprite at its own
                            // stored placement, a red overlay without DiceHudOffset, the end-turn
                            // label and flashing swords are drawn.
                            if (drawattack == true)
                            {
                                AttackButtonHighLight.Draw(pointspritebatch, HUDSheet, AttackButtonHighLight.vLocation + DiceHudOffset + EnemyTurnOffSet, new Vector2(AttackButtonHighLight.scale, AttackButtonHighLight.scale), 0f, true, AttackButtonHighLight.DrawRect, AttackButtonHighLight.fAlpha, AttackButtonHighLight.GetColour());
                                Sword.Draw(pointspritebatchtoplayer, SpriteSheet);

                                Sword.Draw(pointspritebatchtoplayer, SpriteSheet, Sword.vLocation + EnemyTurnOffSet, Sword.scale, 0f, true,
                                    new Rectangle(Sword.DrawRect.Left + 18, Sword.DrawRect.Top, Sword.DrawRect.Width, Sword.DrawRect.Height), SwordOverLay.fRed, Color.White);

                                TextFunctions.DrawJustifiedText(AllGameText.GameHUD_EndTurn, 3f * ScreenRationReductionMultiplier.Y, DiceHudOffset + EnemyTurnOffSet + new Vector2(Sword.vLocation.X, ReferenceScreenRes.Y * 0.825f), Color.White, 1f, GameFont, pointspritebatch, true, false);

                                DrawSwords(true, EnemyTurnOffSet);
                            }
                        }
                    }
                }
                else
                {
                    // Greyed state: the highlight is drawn at 40% of its alpha and tinted dark
                    // grey.
                    AttackButtonHighLight.Draw(pointspritebatch, HUDSheet, AttackButtonHighLight.vLocation + DiceHudOffset + EnemyTurnOffSet, new Vector2(AttackButtonHighLight.scale, AttackButtonHighLight.scale), 0f, true, AttackButtonHighLight.DrawRect, AttackButtonHighLight.fAlpha * 0.4f, new Color(0.2f, 0.2f, 0.2f));
                    DrawSwords(false, EnemyTurnOffSet);

                }

                // Whenever drawattack is false, dimmed swords are drawn as well, so in that state
                // they may be drawn twice in one frame.
                if (!drawattack)
                {
                    DrawSwords(false, EnemyTurnOffSet);
                }



            }
            else
            {
                //--Image of cross swords with enemy turn and stats



                EnemyTakingTurnObject.Draw(pointspritebatch, HUDSheet, DiceHudOffset+new Vector2(30f*ScreenRatioUpwardsMultiplier.Y,600f), new Vector2(2f, 2f), 0f, true, new Rectangle(514, 16, 116, 72), EnemyTakingTurnObject.fAlpha, EnemyTakingTurnObject.GetColour());

                // Shifts both enemy-turn words 700 units left from 83% of the reference width.
                Vector2 posmove = new Vector2(-700, 0);

                TextFunctions.DrawJustifiedText(AllGameText.GameHUD_Enemy, 7f * ScreenRationReductionMultiplier.Y, DiceHudOffset + posmove + new Vector2(ReferenceScreenRes.X * (HeightOfText), ReferenceScreenRes.Y * (0.84f)), Color.OrangeRed, 1f, GameFont, pointspritebatch, true, false);
                TextFunctions.DrawJustifiedText(AllGameText.GameHUD_Turn, 7f * ScreenRationReductionMultiplier.Y, DiceHudOffset + posmove + new Vector2(ReferenceScreenRes.X * (HeightOfText), ReferenceScreenRes.Y * (0.93f)), Color.OrangeRed, 1f, GameFont, pointspritebatch, true, false);

                DrawSwords(false, EnemyTurnOffSet);
            }
        }

        /// <summary>
        /// Shows one stats pane. On the enemy's turn it shows the first attacking monster, offset
        /// by EnemyTurnOffSet. On the player's turn it shows the first selected monster, or the
        /// selected hero when no monster is selected.
        /// </summary>
        void DrawHUD_Page1_InfoPane(Vector2 EnemyTurnOffSet)
        {
            if (!PlayerTakingTurn)
            {

                bool Enemyfound = false;

                for (int i = 0; i < monsters.Length; i++)
                {
                    if (monsters[i].Attacking && !Enemyfound)
                    {
                        Enemyfound = true;
                        DrawStats(true, monsters[i].CharacterName, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].battledata.NumberOfDice, monsters[i].battledata.TurnRate, monsters[i].battledata.CurrentTurnPosition,DiceHudOffset + EnemyTurnOffSet);
                    }
                }

            }
            else
            {
                // Monster stats on the player's turn use only DiceHudOffset, without the enemy
                // shift.
                bool SelectedHasBeenFound = false;

                for (int i = 0; i < monsters.Length; i++)
                {
                    if (!SelectedHasBeenFound && monsters[i].MonsterSelected)
                    {
                        SelectedHasBeenFound = true;
                        DrawStats(true, monsters[i].CharacterName, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].battledata.NumberOfDice, monsters[i].battledata.TurnRate, monsters[i].battledata.CurrentTurnPosition, DiceHudOffset);

                    }
                }

                // Falls back to the hero chosen by SelectedLocalPlayerID. This is the only call
                // here that passes false for the Monster flag.
                if (!SelectedHasBeenFound)
                {
                    DrawStats(false, localplayer.heroes[SelectedLocalPlayerID].CharacterName, localplayer.heroes[SelectedLocalPlayerID].battledata.Health, localplayer.heroes[SelectedLocalPlayerID].battledata.MaxHealth, localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDice, localplayer.heroes[SelectedLocalPlayerID].battledata.TurnRate, localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentTurnPosition, DiceHudOffset);
                }
            }
        }


        /// <summary>
        /// Draws the whole dice page in a fixed order: the panel, the dice area, the items, the
        /// attack button, the info pane and the optional Roll All button.
        /// </summary>
        void DrawHUD_Page1()
        {
            // The page is drawn only while its offset is at least 15 units above
            // OffScreenOffset.Y, so nothing is drawn once it has slid off screen.
            if (DiceHudOffset.Y < OffScreenOffset.Y - 15)
            {
                // Writes the shared EnemyTurnOffSet field on every frame. It is zero for the
                // player and EnemyTurnOffsetDefaulValue while the dice HUD is drawn for the enemy.
                // DrawCurrentAttackPoints reads this field directly.
                EnemyTurnOffSet = Vector2.Zero;

                if (DiceRolling_HUD.DrawingHUD_For_Enemy)
                    EnemyTurnOffSet = EnemyTurnOffsetDefaulValue;


                // The dice panel comes first in the sequence, before the other page elements.
                DiceRollingHUD.DrawForGameLoop(pointspritebatch, HUDSheet, DiceHudOffset + EnemyTurnOffSet);

                DrawHUD_Page1_DiceArea(EnemyTurnOffSet);

                DrawItemsForGameHUD(EnemyTurnOffSet);


               

                DrawHUD_Page1_AttackButton(EnemyTurnOffSet);

                DrawHUD_Page1_InfoPane(EnemyTurnOffSet);

                // The Roll All button and its two text lines follow DiceHudOffset but not
                // EnemyTurnOffSet. The words are placed 10 units above and below the button
                // centre.
                if (useRollAllButton)
                {
                    RollAllButton.Draw(pointspritebatch, HUDSheet, RollAllButton.vLocation + DiceHudOffset, 0.75f, 0f, true);
                    TextFunctions.DrawJustifiedText("Roll", 3f * ScreenRationReductionMultiplier.Y, RollAllButton.vLocation + DiceHudOffset + new Vector2(0, -10), Color.White, 1f, GameFont, pointspritebatch, true, false);
                    TextFunctions.DrawJustifiedText("All", 3f * ScreenRationReductionMultiplier.Y, RollAllButton.vLocation + new Vector2(0, 10) + DiceHudOffset, Color.White, 1f, GameFont, pointspritebatch, true, false);

                }
            }
        }


        /// <summary>
        /// Draws the attack-confirm page, which slides with AttackHudOffset. It shows a back label,
        /// the attack power and either a prompt to select an enemy or a confirm button naming the
        /// target.
        /// </summary>
        void DrawHUD_Page2()
        {
            // Uses the same 15-unit off-screen check as the dice page, applied to AttackHudOffset.
            if (AttackHudOffset.Y < OffScreenOffset.Y - 15)
            {

                AttackHUD.Draw(pointspritebatch, HUDSheet, AttackHUD.vLocation + AttackHudOffset, new Vector2(AttackHUD.scale, AttackHUD.scale), 0f, true, AttackHUD.DrawRect, AttackHUD.fAlpha, AttackHUD.GetColour());
                TextFunctions.DrawJustifiedText(AllGameText.Button_Back, 3.5f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * (0.1f), ReferenceScreenRes.Y * (0.9f)), Color.LightGray, 1f, GameFont, pointspritebatch, true,true);

                //--Attack and Monster stats on screen

                string SelectedEnemyName = String.Empty;

                //-Stats
                if (MonsterSelected)
                {
                    // This loop does not stop at the first match. Stats are drawn for every
                    // selected monster, shifted 200 units left, and the name of the last one found
                    // is kept for the confirm text.
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].MonsterSelected)
                        {
                            DrawStats(true, monsters[i].CharacterName, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].battledata.NumberOfDice, monsters[i].battledata.TurnRate, monsters[i].battledata.CurrentTurnPosition, AttackHudOffset - new Vector2(200, 0));
                            SelectedEnemyName = monsters[i].CharacterName;
                        }
                    }
                }

                // The attack title sits at 79% height and 22% width. xoffsetforscreen is reused
                // later for the confirm column at 89.8%.
                float AttackTitleHeight = ReferenceScreenRes.Y * (0.79f);
                float xoffsetforscreen = 0.22f;

                TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_AttackPower + CurrentAttackValue, 4f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * (xoffsetforscreen), AttackTitleHeight), Color.White, 1f, GameFont, pointspritebatch, ReferenceScreenRes, true, false);

                if (!MonsterSelected)
                    TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_SelectEnemy, 3f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * (xoffsetforscreen), ReferenceScreenRes.Y * (0.88f)), Color.LightGray, 1f, GameFont, pointspritebatch, ReferenceScreenRes, true,false);


                float ConfirmAttackHeight = ReferenceScreenRes.Y*(0.82f);
                xoffsetforscreen = 0.898f;

                // The confirm text lines share GreenFlashing's current colour, so they pulse
                // together. They are stacked at 82%, 89%, 92% and 95% of the reference height.
                if (MonsterSelected)
                {
                    ConfirmAttackHighlight.Draw(pointspritebatch, HUDSheet, ConfirmAttackHighlight.vLocation+AttackHudOffset, new Vector2(ConfirmAttackHighlight.scale, ConfirmAttackHighlight.scale), 0f, true, ConfirmAttackHighlight.DrawRect, ConfirmAttackHighlight.fAlpha, ConfirmAttackHighlight.GetColour());
                    TextFunctions.DrawJustifiedText(AllGameText.GameHUD_Confirm, 4.2f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * (xoffsetforscreen), ConfirmAttackHeight), GreenFlashing.GetColour(), 1f, GameFont, pointspritebatch, true,false);
                    TextFunctions.DrawJustifiedText(AllGameText.GameHUD_About, 3.1f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * (xoffsetforscreen), ReferenceScreenRes.Y * (0.89f)), GreenFlashing.GetColour(), 1f, GameFont, pointspritebatch, true,true);
                    TextFunctions.DrawJustifiedText(AllGameText.GameHUD_ToAttack, 3.1f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * (xoffsetforscreen), ReferenceScreenRes.Y * (0.92f)), GreenFlashing.GetColour(), 1f, GameFont, pointspritebatch, true,true);

                    TextFunctions.DrawJustifiedText(String.Empty + SelectedEnemyName, 3.1f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * (xoffsetforscreen), ReferenceScreenRes.Y * (0.95f)), GreenFlashing.GetColour(), 1f, GameFont, pointspritebatch, true,true);
                }
            }
        }

        private void DrawEndTurnButton(Vector2 TextDrawOffset)
        {
      
        }

        /// <summary>
        /// Prepares the stats label for one character. The Monster flag picks the colours:
        /// yellow-green bar with a brown label for monsters, goldenrod bar with a white label for
        /// heroes.
        /// </summary>
        void DrawStats(bool Monster, string Name, int HP, int MaxHP, int NumberOfDice, int TurnRate, int CurrentTurn,Vector2 TextDrawOffset)
        {
            // Clamps negative health to zero, so a character that has taken too much damage shows
            // 0 rather than a negative number.
            HP = Math.Max(0, HP);


            Color BarColour = Color.YellowGreen;

            Color colCol = new Color(160, 130, 60); ;

            if (!Monster)
            {
                BarColour = Color.Goldenrod;
                colCol = Color.White; 
            }

            string text = AllGameText.GameHUD_HP;

            // The label is split into four pieces: the HP label, the current value, " / " with the
            // maximum, and an empty tail.
            string[] tocon = { text, "" + HP, " / " + MaxHP, "" };

            // The colours line up with the pieces by index. Only the current value gets a computed
            // colour, which comes from a reddish and a greenish end colour together with HP and
            // MaxHP.
            Color[] cols = { colCol, GetPercentCrosfadeBetweenColours(new Color(255, 120, 120), new Color(100, 255, 100), HP, MaxHP), colCol, colCol };

        }

        /// <summary>
        /// Sets MaximumRoomsOnThisLevel, MinMonstersPerRoom and MaxMOnstersPerRoom for the level
        /// about to start. The daily dungeon takes priority over the normal zone tables.
        /// </summary>
        void SetMaximumRoomsForLevel()
        {
            // The daily path takes all three counts from DailyDungeonStringConverter. It leaves
            // TreasureRoomIndexes unchanged, and the override at the end of the method does not
            // apply to it.
            if (DailyDungeon.DailyDungeonActive)
            {
                SetLevelFromDailyDungeon();
            }
            else
            {
                // These defaults of one room and one monster remain whenever no later branch
                // matches. For example, an ActiveLevel of 11 in zone 0 keeps one room with exactly
                // one monster.
                MaximumRoomsOnThisLevel = 1;
                MinMonstersPerRoom = 1;
                MaxMOnstersPerRoom = 1;
                TreasureRoomIndexes = new int[] { }; //No treasure room chests

                // Level 0 stops at one room before any zone lookup.
                if (ActiveLevel == 0)
                {
                    MaximumRoomsOnThisLevel = 1;
                }
                else
                    if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 0)
                {
                    GetDataForNearByVillage();
                }
                else

                    if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 1)
                {
                    GetDataForValleyOfTombs();
                }
                else
                    if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 2)
                {
                    GetDataForCavesofHotFire();
                }
                else
                    if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 3)
                {
                    GetDataForForestofTrees();
                }
                else
                    if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 4)
                {
                    GetDataForLake();
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
                {
                    // The RiskyTower check is reached only when the zone number is not 0 to 4. It
                    // sets 50 rooms and keeps the default monster range.
                    MaximumRoomsOnThisLevel = 50;
                }

                // Runs after the zone tables, so a successful CheckDungeonRoomCount replaces
                // whatever room count was chosen above. The monster range stays as set.
                int overridenum = -1;

                if (DungeonOverrideForFTUE.CheckDungeonRoomCount(out overridenum))
                    MaximumRoomsOnThisLevel = overridenum;


            }

        }

        /// <summary>
        /// Copies the three counts as they stand. No range check is made here, for example that the
        /// minimum does not exceed the maximum.
        /// </summary>
        void SetLevelFromDailyDungeon()
        {
            MaximumRoomsOnThisLevel = DailyDungeonStringConverter.RoomCount;
            MinMonstersPerRoom = DailyDungeonStringConverter.MinMonsters;
            MaxMOnstersPerRoom = DailyDungeonStringConverter.MaxMonsters;
        }

        #region SetMaximumRoomsForLevelForChapters

        /// <summary>
        /// Room and monster table for zone 0, levels 1 to 10. Any other level keeps the caller's
        /// defaults. For example, level 7 gives 4 rooms with 3 to 5 monsters, and level 4 gives
        /// exactly 3 per room.
        /// </summary>
        void GetDataForNearByVillage()
        {
            if (ActiveLevel == 1)
            {
                MaximumRoomsOnThisLevel = 3;
                MinMonstersPerRoom = 1; MaxMOnstersPerRoom = 2;

            }
            else

                if (ActiveLevel == 2)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 1; MaxMOnstersPerRoom = 2;
                }
                else

                    if (ActiveLevel == 3)
                    {
                        MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 3;
                        MaximumRoomsOnThisLevel = 4;
                    }
                    else

                        if (ActiveLevel == 4)
                        {
                            MaximumRoomsOnThisLevel = 4;
                            MinMonstersPerRoom = 3; MaxMOnstersPerRoom = 3;
                        }
                        else

                            if (ActiveLevel == 5)
                            {
                                MaximumRoomsOnThisLevel = 3;
                                MinMonstersPerRoom = 3; MaxMOnstersPerRoom = 4;
                            }
                            else

                                if (ActiveLevel == 6)
                                {
                                    MaximumRoomsOnThisLevel = 4;
                                    MinMonstersPerRoom = 1; MaxMOnstersPerRoom = 3;
                                }
                                else

                                    if (ActiveLevel == 7)
                                    {
                                        MaximumRoomsOnThisLevel = 4;
                                        MinMonstersPerRoom = 3; MaxMOnstersPerRoom = 5;
                                    }
                                    else

                                        if (ActiveLevel == 8)
                                        {
                                            MaximumRoomsOnThisLevel = 4;
                                            MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                        }
                                        else

                                            if (ActiveLevel == 9)
                                            {
                                                MaximumRoomsOnThisLevel = 4;
                                                MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                            }
                                            else

                                                if (ActiveLevel == 10)
                                                {
                                                    MaximumRoomsOnThisLevel = 4;
                                                    MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                                }
        }
        /// <summary>
        /// Room and monster table for zone 1, which uses levels 101 to 110. Levels 106 and 107 get
        /// 5 rooms and the rest get 4. Unlisted level numbers keep the caller's defaults.
        /// </summary>
        void GetDataForValleyOfTombs()
        {
            if (ActiveLevel == 101)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 3;
            }
            else

                if (ActiveLevel == 102)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                }
                else

                    if (ActiveLevel == 103)
                    {
                        MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 3;
                        MaximumRoomsOnThisLevel = 4;
                    }
                    else

                        if (ActiveLevel == 104)
                        {
                            MaximumRoomsOnThisLevel = 4;
                            MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 3;
                        }
                        else

                            if (ActiveLevel == 105)
                            {
                                MaximumRoomsOnThisLevel = 4;
                                MinMonstersPerRoom = 1; MaxMOnstersPerRoom = 4;
                            }
                            else

                                if (ActiveLevel == 106)
                                {
                                    MaximumRoomsOnThisLevel = 5;
                                    MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                }
                                else

                                    if (ActiveLevel == 107)
                                    {
                                        MaximumRoomsOnThisLevel = 5;
                                        MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                    }
                                    else

                                        if (ActiveLevel == 108)
                                        {
                                            MaximumRoomsOnThisLevel = 4;
                                            MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                        }
                                        else

                                            if (ActiveLevel ==109)
                                            {
                                                MaximumRoomsOnThisLevel = 4;
                                                MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                            }
                                            else

                                                if (ActiveLevel == 110)
                                                {
                                                    MaximumRoomsOnThisLevel = 4;
                                                    MinMonstersPerRoom = 2; MaxMOnstersPerRoom = 4;
                                                }
        }

        
        #endregion

    }
}
