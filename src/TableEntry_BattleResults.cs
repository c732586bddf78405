/*
 * One row of the PvP battle-results table, or a row object used only to draw the column headings
 * and the random-opponent button. Every row shares static column widths and a revenge icon, which
 * the first constructor call creates. Layout walks the widths, adding half of each column before
 * and after it to find its centre, so widths 100, 300, 100, 200 and 100 give centres at 50, 250,
 * 450, 600 and 750. UpdateTableEntry takes a fade alpha from the scroll bar and hit-tests a tap
 * against the revenge and expiry columns, and the draw methods paint bordered boxes and each
 * column's contents.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using PrilaTro.PVP_Mode;

namespace PrilaTro
{
    class TableEntry_BattleResults : GameObject
    {
        /// <summary>
        /// MainHeading and PreviousREVENGE rows only hold a label and draw nothing in
        /// DrawTableEntry; any other type builds the two hero sprites.
        /// </summary>
        Table_NattleResults_HaedingType heading;
        static float EdgeBuffer=4;
        Hero hero;
        Hero EnemyHero;
        /// <summary>
        /// Column widths shared by every row, in draw order: hero pair, opponent name, trophy dice,
        /// revenge expiry and fight icon.
        /// </summary>
        static float[] Widths;
        string CharacterName;
        static Vector2 LineOffset=new Vector2(0,14);
        bool NewEntry;
        internal static float RandomEnemyButtonHeight = 80;
        static float HeadingHeight = 100;
        /// <summary>
        /// Trophy dice taken from the local player in this battle; a negative value counts as dice
        /// gained.
        /// </summary>
        int TrophyDiceImpact;
        /// <summary>
        /// True when TrophyDiceImpact exceeds the revenge threshold; it enables the expiry and
        /// fight columns and the revenge tap.
        /// </summary>
        bool Revenge;
        int VerticalID;
        /// <summary>
        /// Row height; it also caps hero sprite size and sets each row's vertical centre.
        /// </summary>
        public float RowHeight = 75;

        /// <summary>
        /// Must be set through SetBattleRecordInstance before a revenge row is drawn, since column
        /// 3 reads its expiry string.
        /// </summary>
        public PVPBattleRecord_WithTime MasterPvPBattleRecord;

        /// <summary>
        /// Shared icon sprite; B_BattleRect is the same-size source rectangle one pixel to its
        /// right, used for the button icon.
        /// </summary>
        static GameObject R_RevengeIcon;
        static Rectangle B_BattleRect;
        

        public TableEntry_BattleResults(int ID, int HeroIndex, string HeroName, bool _BattleWon, int DiceLost, Table_NattleResults_HaedingType _heading, bool _NewEntry, int EnemyHeroIndex)
        {
            NewEntry = _NewEntry;

            // Rows are laid out by ID: row 0 centres at 37.5 and row 2 at 2 × 75 + 37.5 = 187.5,
            // measured from the table offset.
            vLocation.Y = ID * RowHeight + RowHeight * 0.5f;

            Revenge = false;

            // Only the first construction fills the shared statics; Widths must exist before
            // SetUpHero runs, because that method reads Widths[0].
            if (R_RevengeIcon == null)
            {
                R_RevengeIcon = new GameObject();
                R_RevengeIcon.DrawRect = new Rectangle(378, 38, 9, 9);
                // The rectangle is derived from the icon rectangle: same size and same row,
                // starting one pixel past the icon's right edge.
                B_BattleRect = new Rectangle(R_RevengeIcon.DrawRect.X + R_RevengeIcon.DrawRect.Width+1, R_RevengeIcon.DrawRect.Y, R_RevengeIcon.DrawRect.Width, R_RevengeIcon.DrawRect.Height);
                R_RevengeIcon.SetDrawOriginToCentre();
                R_RevengeIcon.scale = 4;
                Widths = new float[5];
                Widths[0] = 100;
                Widths[1] = 300;
                Widths[2] = 100;
                Widths[3] = 200;
                Widths[4] = 100;

            }

            VerticalID = ID;

            heading = _heading;

            if (heading == Table_NattleResults_HaedingType.MainHeading)
            {
                CharacterName = AllGameText.opponent;
            }
            else if (heading == Table_NattleResults_HaedingType.PreviousREVENGE)
            {
                CharacterName = AllGameText.PreviousRevengeBattles;
            }
            else
            {
                CharacterName = HeroName;
                SetUpHero(ref hero, HeroIndex);
                SetUpHero(ref EnemyHero, EnemyHeroIndex);

                // Shrinks both sprites to 70% after SetUpHero's cap, so the largest final scale is
                // 2.9 × 0.7 = 2.03.
                hero.scale *= 0.7f;
                EnemyHero.scale *= 0.7f;
                EnemyHero.IsOpponnet = true;
                TrophyDiceImpact = DiceLost;

                // The comparison is strict, so a loss equal to the threshold does not make a
                // revenge row.
                if (TrophyDiceImpact > PVPBattleRecord_Manager.RevengeBattleThreshold)
                {
                    Revenge = true;
                }

            }

            // Every box this object draws uses this white-pixel rectangle, stretched to a size and
            // tinted per call, with a centred origin so boxes are placed by their centres.
            DrawRect = Game1.WhitePixelRect;
            this.SetDrawOriginToCentre();

        }

        

        /// <summary>
        /// Creates a hero sprite and scales it so that its source width fills 80% of the smaller of
        /// the first column width and the row height. Here min(100, 75) = 75, so a 30-pixel-wide
        /// sprite gets 60 / 30 = 2, and a 16-pixel one gets 3.75, which is capped to 2.9. The ref
        /// parameter lets one helper fill either hero field.
        /// </summary>
        void SetUpHero(ref Hero heroforcreation, int Index)
        {
            heroforcreation = new Hero(Index);
            heroforcreation.SetDrawOriginToCentre();
            
            float SpriteScale = System.Math.Min(Widths[0], RowHeight);

            heroforcreation.scale = (float)System.Math.Max(SpriteScale * 0.8f / heroforcreation.DrawRect.Width, SpriteScale * 0.8f / heroforcreation.DrawRect.Width);

            if (heroforcreation.scale > 2.9f)
            {
                heroforcreation.scale = 2.9f;
            }

        }

        public void SetBattleRecordInstance(PVPBattleRecord_WithTime _MasterPvPBattleRecord)
        {
            MasterPvPBattleRecord = _MasterPvPBattleRecord;
        }

        public void UpdateTableEntry(ScrollBar scrollbar, Vector2 TableOrigin, 
            Vector2[] MultiTouchTapArray, Vector2 Offset, out bool touchedRevenge, out bool touchedCountDown)
        {
            // Outputs are cleared first, so a frame with no tap, or with a tap outside both areas,
            // reports nothing.
            touchedRevenge = false;
            touchedCountDown = false;

            // Fade alpha comes from where the row sits relative to the scroll bar's fade area,
            // computed from the unscrolled table origin.
            fAlpha = scrollbar.GetAlphaFromFadeOutArea((vLocation + TableOrigin), 1, 1);


            // With the shared widths, RevengeStart = 100 + 300 + 100 + 100 = 600, the centre of
            // the expiry column, and RevengeEnd = 600 + 100 + 50 = 750, the centre of the fight
            // column.
            float RevengeStart = Widths[0] + Widths[1] + Widths[2] + (Widths[3]* 0.5f);

            float RevengeEnd = RevengeStart + (Widths[3] * 0.5f) +  (Widths[4] * 0.5f);

            // A first tap whose X is not above 0 is treated as no tap, so both hit tests are
            // skipped.
            if (MultiTouchTapArray[0].X > 0)
            {
                // The fight-column box is 130 wide (Widths[4] + 30) and the expiry box 100 wide,
                // both one row tall at the row's Y; Offset already includes the scroll.
                touchedRevenge = MathStuff.CheckPointCollision(true, new Vector2(Offset.X + RevengeEnd, vLocation.Y + Offset.Y), 1f, Widths[4] + 30f, RowHeight, MultiTouchTapArray[0]);
                touchedCountDown = MathStuff.CheckPointCollision(true, new Vector2(Offset.X + RevengeStart, vLocation.Y + Offset.Y), 1f, Widths[4], RowHeight, MultiTouchTapArray[0]);

                // Rows without revenge never report a revenge tap, though they can still report an
                // expiry tap.
                if (touchedRevenge && !Revenge)
                {
                    touchedRevenge = false;
                }
            }
        }

        /// <summary>
        /// Draws the two-part button above the table: a 300-wide text box with a 100-wide icon box
        /// beside it, both HeadingHeight tall. Both are positioned from the reference screen width
        /// and RandomEnemyButtonHeight.
        /// </summary>
        public void DrawTableBattleRandomOpponent(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, bool WaitingForServerToLoadOpponent)
        {
            float OffsetX = 300;
            float OffsetY = 100;

            Vector2 BattleLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, RandomEnemyButtonHeight);
            // The text box centre sits 50 left of screen centre, so with a half width of 150 it
            // spans centre − 200 to centre + 100.
            BattleLocation.X -= OffsetY * 0.5f;

            // Each box is a grey rectangle shrunk by EdgeBuffer with a dark one shrunk by twice
            // that drawn on top, which leaves a 2-pixel grey border on each side.
            Draw(pointspritebatch, SpriteSheet, BattleLocation, new Vector2(OffsetX - EdgeBuffer, HeadingHeight - EdgeBuffer), 0, true, DrawRect, 1, new Color(150,150,150), DrawOrigin);
            Draw(pointspritebatch, SpriteSheet, BattleLocation, new Vector2(OffsetX - EdgeBuffer * 2, HeadingHeight - EdgeBuffer * 2), 0, true, DrawRect, 1, new Color(50, 50, 70), DrawOrigin);

            if (WaitingForServerToLoadOpponent)
            {
                // While any of these server flags is still pending the flashing locating text
                // shows; once all are resolved the success text shows.
                if (PVP_GameManager.RecievingHeroFromServer || PVP_GameManager.WaitingForTrophyDiceDownload || !PVP_GameManager.TrophyDiceDownloaded)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_LocatingOpponent, 3, BattleLocation, CharacterSelect.MidFlashingForSelect.GetColour(), 1, GameFont, pointspritebatch, true, true);

                }
                else
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Success, 3, BattleLocation, Color.White, 1, GameFont, pointspritebatch, true, true);                    
                }
            }
            else
            {
                // The two-line prompt sits 14 pixels above and below the centre, and its alpha
                // follows the red channel of a flashing colour.
                TextFunctions.DrawJustifiedText(AllGameText.BattleResults_ToBattle, 3, BattleLocation - LineOffset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(AllGameText.BattleResults_RandomOpponent, 3, BattleLocation + LineOffset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);

            }
            // Moving right by 150 + 50 = 200 puts the icon box centre at centre + 150, so it spans
            // centre + 100 to centre + 200 and butts against the text box.
            BattleLocation.X += OffsetX * 0.5f;
            BattleLocation.X += OffsetY* 0.5f;

            Draw(pointspritebatch, SpriteSheet, BattleLocation, new Vector2(OffsetY - EdgeBuffer, HeadingHeight - EdgeBuffer), 0, true, DrawRect, 1, new Color(150, 150, 150), DrawOrigin);
            Draw(pointspritebatch, SpriteSheet, BattleLocation, new Vector2(OffsetY - EdgeBuffer * 2, HeadingHeight - EdgeBuffer * 2), 0, true, DrawRect, 1, new Color(50, 50, 70), DrawOrigin);

            R_RevengeIcon.Draw(pointspritebatch, SpriteSheet, BattleLocation, 5, 0, true, B_BattleRect, 1, CharacterSelect.FastFlashingLessExtreme.GetColour());
        }

        /// <summary>
        /// Heading boxes use the same centre walk as the rows at Offset.Y, each HeadingHeight tall;
        /// columns 2 to 4 split their labels into two lines at ±LineOffset.
        /// </summary>
        public void DrawTableHeading(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            float FloatingOffsetX = 0;
            for (int HeadingIndex = 0; HeadingIndex < Widths.Length; HeadingIndex++)
            {
                FloatingOffsetX += Widths[HeadingIndex] * 0.5f;

                Vector2 HeadingLocation = new Vector2(FloatingOffsetX + Offset.X, Offset.Y);

                Draw(pointspritebatch, SpriteSheet, HeadingLocation, new Vector2(Widths[HeadingIndex] - EdgeBuffer, HeadingHeight - EdgeBuffer), 0, true, DrawRect, 1, new Color(150, 150, 150), DrawOrigin);
                Draw(pointspritebatch, SpriteSheet, HeadingLocation, new Vector2(Widths[HeadingIndex] - EdgeBuffer * 2, HeadingHeight - EdgeBuffer * 2), 0, true, DrawRect, 1, new Color(50, 50, 70), DrawOrigin);

                if (HeadingIndex == 0)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Hero, 3, HeadingLocation, Color.White, 1, GameFont, pointspritebatch, true, true);
                }

                if (HeadingIndex == 1)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_OpponentName, 3, HeadingLocation, Color.White, 1, GameFont, pointspritebatch, true, true);
                }

                if (HeadingIndex == 2)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Trophy, 3, HeadingLocation - LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Dice, 3, HeadingLocation + LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);

                }

                if (HeadingIndex == 3)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Revenge, 3, HeadingLocation - LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Expires, 3, HeadingLocation + LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);

                }


                if (HeadingIndex == 4)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Fight, 3, HeadingLocation - LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(AllGameText.Button_Back, 3, HeadingLocation + LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);

                }

                FloatingOffsetX += Widths[HeadingIndex] * 0.5f;
            }
        }

        public void DrawTableEntry(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {

            // Heading-type rows have no hero sprites, so they draw nothing here.
            if (heading == Table_NattleResults_HaedingType.MainHeading)
            {
            }
            else if (heading == Table_NattleResults_HaedingType.PreviousREVENGE)
            {
            }
            else
            {

                float FloatingOffsetX = 0;
                for (int WidthIndex = 0; WidthIndex < Widths.Length; WidthIndex++)
                {
                    FloatingOffsetX += Widths[WidthIndex] * 0.5f;

                    // Each box is centred on its column at the row's Y plus 2, after Offset, which
                    // carries the table position and the scroll.
                    Vector2 DrawLocation = Offset + new Vector2(FloatingOffsetX, vLocation.Y + 2);

                    // Without revenge, the expiry and fight columns are drawn as faint boxes at
                    // 30% of the row alpha.
                    if ((WidthIndex == 3 && !Revenge) || (WidthIndex == 4 && !Revenge))
                    {
                        Draw(pointspritebatch, SpriteSheet, DrawLocation,
                        new Vector2(Widths[WidthIndex] - EdgeBuffer, RowHeight - EdgeBuffer), 0, true, DrawRect, fAlpha * 0.3f, new Color(255, 255, 255), DrawOrigin);

                        Draw(pointspritebatch, SpriteSheet, DrawLocation,
                       new Vector2(Widths[WidthIndex] - EdgeBuffer * 2, RowHeight - EdgeBuffer * 2), 0, true, DrawRect, fAlpha  * 0.3f, new Color(0, 0, 0), DrawOrigin);
                    }
                    else
                    {
                        Draw(pointspritebatch, SpriteSheet, DrawLocation,
                       new Vector2(Widths[WidthIndex] - EdgeBuffer, RowHeight - EdgeBuffer), 0, true, DrawRect, fAlpha, new Color(0, 198, 255), DrawOrigin);

                        Draw(pointspritebatch, SpriteSheet, DrawLocation,
                      new Vector2(Widths[WidthIndex] - EdgeBuffer * 2, RowHeight - EdgeBuffer * 2), 0, true, DrawRect, fAlpha, new Color(59, 86, 125), DrawOrigin);
                    }
                    


                    if (WidthIndex == 0)
                    {
                        // Both heroes share column 0, placed 15 pixels either side of its centre,
                        // and take the row's alpha.
                        hero.vLocation = DrawLocation + new Vector2(-15, 0);
                        hero.fAlpha = fAlpha;
                        hero.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false);

                        EnemyHero.vLocation = DrawLocation + new Vector2(15, 0);
                        EnemyHero.fAlpha = fAlpha;
                        EnemyHero.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, true);
  
                    }

                    if (WidthIndex == 1)
                    {
                        // Name text is scaled to fit 250 pixels and capped at 3: a name measuring
                        // 125 pixels draws at 2, and one measuring 50 would get 5 and is drawn at
                        // 3.
                        Vector2 Size = GameFont.MeasureString(CharacterName);
                        float NameScale = 250 / Size.X;
                        if (NameScale > 3)
                        {
                            NameScale = 3;
                        }

                        TextFunctions.DrawJustifiedText(CharacterName, NameScale, DrawLocation, Color.White, fAlpha, GameFont, pointspritebatch, true, true, CharacterName);
                    }

                    if (WidthIndex == 2)
                    {


                        Color DisplayColour = Color.White;
                        string DisplayString = "";
                        string Underly2String="";
                        float VisualOffset = 0;
                        Color SubTextColour= new Color(255,102,102);

                        // Zero shows a grey +0 with an empty label. Positive values are losses,
                        // shown as −N in a flashing colour under a lost label. Negative values are
                        // gains, shown as +N under a green gained label, so −4 displays +4.
                        if (TrophyDiceImpact == 0)
                        {
                            DisplayColour = Color.Gray;
                            DisplayString = "+0";
                        }
                        else if (TrophyDiceImpact > 0)
                        {
                            
                            DisplayColour = CharacterSelect.FastFlashingForSelect.GetColour();
                            DisplayString = "-" + TrophyDiceImpact;
                            Underly2String = AllGameText.BattleResults_Lost;
                            VisualOffset = 15;
                        }
                        else if (TrophyDiceImpact < 0)
                        {
                            
                            DisplayString = "+" + (TrophyDiceImpact* -1);
                            Underly2String = AllGameText.BattleResults_Gained;
                            VisualOffset = 15;
                            SubTextColour = new Color(0.4f, 0.9f, 0.4f);
                        }

                        // VisualOffset places the label 15 pixels above and the number 15 below
                        // the centre; with zero impact both sit at the centre, with the label
                        // empty.
                        TextFunctions.DrawJustifiedText(Underly2String, 3, DrawLocation - new Vector2(0, VisualOffset), SubTextColour, 1 * (fAlpha), GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(DisplayString, 3, DrawLocation + new Vector2(0, VisualOffset), DisplayColour, 1 * (fAlpha), GameFont, pointspritebatch, true, true);
                    }

                    if (WidthIndex == 3)
                    {
                        // A new revenge row stacks a flashing new label above the expiry time; a
                        // new row alone shows the label centred, and an older revenge row shows
                        // only the time.
                        if (Revenge && NewEntry)
                        {
                            TextFunctions.DrawJustifiedText(AllGameText.BattleResults_New, 3, DrawLocation - new Vector2(0, 13), Color.Goldenrod, fAlpha * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText(MasterPvPBattleRecord.TimeUntilExpiryString, 3, DrawLocation + new Vector2(0, 13), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true); 
                       
                        }
                        else if (NewEntry)
                        {
                            TextFunctions.DrawJustifiedText(AllGameText.BattleResults_New, 3, DrawLocation - new Vector2(0, 0), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
                        }
                        else if(Revenge)
                        {
                            TextFunctions.DrawJustifiedText(MasterPvPBattleRecord.TimeUntilExpiryString, 3, DrawLocation - new Vector2(0, 0), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true); 
                        }
                    }

                    if (WidthIndex == 4)
                    {
                        if (Revenge)
                        {
                            // The fight icon is drawn only on revenge rows, matching the tap rule
                            // in UpdateTableEntry.
                            R_RevengeIcon.Draw(pointspritebatch, SpriteSheet, DrawLocation, 5, 0, true, R_RevengeIcon.DrawRect, fAlpha, CharacterSelect.FastFlashingLessExtreme.GetColour());

                        }
                    }
                    FloatingOffsetX += Widths[WidthIndex] * 0.5f;
                }

            }
        }


    }
}
