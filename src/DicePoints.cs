/*
 * Shows the animated points text for a dice roll: a "+value" number that drops in from above the
 * screen, then grows and fades out. A roll of a single one instead shows "1!" with a red screen
 * flash and two banner strings that sweep in and out sideways. SpawnDicePoints sets up one
 * display, UpdateDicePoints moves it through its phases each frame, and DrawDicePoints renders it,
 * with bActive marking a display in progress. The failure sequence waits on the death skull's
 * scale and sets AttackFailedLerpComplete once the red flash has faded. The banner offsets are
 * static, so all instances share them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class DicePoints : GameObject
    {
        /// <summary>
        /// Static and read crosswise: Y is used as the X position of the "rolled 1" banner, and X
        /// as the X position of the miss banner.
        /// </summary>
        static Vector2 FailedStringOffset;
        static Vector2 FailedStringTargetOffset;
        float LerpTimerForFail;
        float RoundOverTextTimer;
        DicePointsType dicepointstype;
        static string FailString = AllGameText.DicePoints_AttackMissed;
        string TextString;
        bool RollOneLerpStarted;
        public bool AttackFailedLerpComplete;
        Vector2 TargetLocation;
        float LerpTimer;
        string BonusString = String.Empty;
        bool HasStartedScaling;
        public bool AttackFailed;
        float PauseTimer;
        float lifetimer;
        /// <summary>
        /// Used only as an alpha carrier for the full-screen red flash on a failed roll, never
        /// drawn itself.
        /// </summary>
        GameObject BlackAlpha;


        public DicePoints()
        { bActive = false; }

        /// <summary>
        /// Only starts a new display if none is active; otherwise it returns false so the caller
        /// can extend the audio instead of restarting it, and the active display is left as it is.
        /// </summary>
        public bool SpawnDicePoints(int Value, DicePointsType dicePointsType, ActiveTutorialMode tutorialmode, DicePointsType pointstype,
            bool RolledAOne, int HealthRoll, int PoisonRoll)
        {
            bool SpawnedPointsForFirstTime = false;
            // The whole reset runs only for a new display, so a spawn during an active display
            // changes nothing.
            if (!bActive)
            {
                BlackAlpha = new GameObject();
                AttackFailedLerpComplete = false;
                RoundOverTextTimer = 0;
                dicepointstype = dicePointsType;
                RollOneLerpStarted = false;
                AttackFailed = false;
                lifetimer = 0;
                bActive = true;
                SpawnedPointsForFirstTime = true;
                // The failure branch is taken only when RolledAOne is set and Value is 1 or less;
                // any larger value, or a roll that was not a one, shows points.
                if (Value > 1 || !RolledAOne)
                {
                    // The number text follows pointstype, while the bonus label below follows
                    // dicePointsType, so the two parameters are checked separately.
                    if (pointstype == DicePointsType.Attack)
                    {
                        TextString = "+" + Value;
                        SetAllColours(0.9f, 0.9f, 0.5f);
                        SetAlpha(false, 0, 0.7f, 0.7f);
                    }
                    else if (pointstype == DicePointsType.Heal)
                    {
                        TextString = "+" + HealthRoll;
                        SetAllColours(0.5f, 0.9f, 0.5f);
                        SetAlpha(false, 0, 0.7f, 0.7f);
                    }
                    else if (pointstype == DicePointsType.Poison)
                    {
                        TextString = "+" + PoisonRoll;
                        SetAllColours(0.8f, 0.2f, 0.8f);
                        SetAlpha(false, 0, 0.7f, 0.7f);
                    }
                    
                    

                    if (dicepointstype == DicePointsType.Double)
                    {
                        BonusString = AllGameText.DicePoints_Double;
                        SetColours(false, 0.4f, 1f, 1f, 1f, 0.8f, 0.4f, 0.2f);   //goldenrod //Curry
                        // Quest progress is counted only on the player's turn, not on enemy rolls.
                        if (Game1.PlayerTakingTurn)
                            Game1.QuestTracker.questtracker.DoubeRolled();
                    }
                    else if (dicepointstype == DicePointsType.Triple)
                    {
                        BonusString = AllGameText.DicePoints_Triple;
                        SetColours(false, 0.4f, 1, 1f, 1, 0.7f, 0.8f, 0.25f);     //pink
                        if (Game1.PlayerTakingTurn)
                            Game1.QuestTracker.questtracker.TripleRolled();
                    }
                    else if (dicepointstype == DicePointsType.Quadruple)
                    {
                        BonusString = AllGameText.DicePoints_Quadruple;
                        SetColours(false, 0.4f, 1f, 1f, 1f, 0.85f, 0.647f, 0.125f);      //goldenrod           
                    }
                    
                }

                else
                {
                    TextString = "1!";
                    SetAllColours(1, 0, 0);
                    SetAlpha(false, 0, 0.7f, 0.7f);
                    AttackFailed = true;

                    // Starts the red flash that DrawDicePoints renders at BlackAlpha's alpha.
                    BlackAlpha.SetAlpha(false, 0.6f, 0, 0.1f);

                }

                // Starts 500 units above the top edge, horizontally centred, and slides down to
                // TargetLocation.
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, -500f);
                // The target sits just below the top edge, for example about 0.05 units on a
                // 768-high reference screen.
                TargetLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.0000666f);
               if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice ||
                   tutorialmode == ActiveTutorialMode.EnemyRollsAOne)
               {
                   TargetLocation.Y = Game1.ReferenceScreenRes.Y * 0.3333f;
               }
                // Checked after the tutorial override, so a failed roll always ends at 20% of the
                // screen height.
                if (AttackFailed)
                {
                    TargetLocation.Y = Game1.ReferenceScreenRes.Y * 0.2f;
                    // The failure text is shown fully opaque at once instead of fading in.
                    fAlpha = 1; 
                    fTargetAlpha = 1;
                }
                LerpTimer = 0;
                // The text starts at a size of 20 and grows only after HasStartedScaling is set.
                scale = 20f;
                HasStartedScaling = false;
                
            }

            

            return SpawnedPointsForFirstTime; // Return if we spawned new dice points or not. This tells us weither or not to play audio clips, iether new ones or extensions
        }


        public void UpdateDicePoints(float DeltaTime, DeathSkull deathskull)
        {
            if (bActive)
            {
                lifetimer += DeltaTime;
                Color Colour = Color.Goldenrod;

               if (dicepointstype == DicePointsType.Quadruple)
               {
                   
                       ColourCycle(0.1f, 0.85f, 0.647f, 0.125f, 1, 1f, 0.5f);      //pulses goldenrod 
                   
               }
               BlackAlpha.UpdateColours(DeltaTime);
               UpdateColours(DeltaTime);
               float speedvariation = 1;
               // Double, triple and quadruple rolls move at a quarter of the plain speed, so the
               // bonus label stays readable for longer.
               if (dicepointstype != DicePointsType.Plain)
                   speedvariation = 0.25f;

                //We are given a target location and we lerp towards that location, at the end of that movement we start scaling the image and simultaniously fading away


                MathStuff.LerpVector(DeltaTime * 3 * speedvariation, 0.8f, 1f, ref LerpTimer, TargetLocation, ref vLocation);      
                
                // The failure banners start only once the death skull has shrunk below a scale of
                // 166, and only once per display.
                if (AttackFailed && deathskull.scale < 166 && !RollOneLerpStarted)
                {
                    RollOneLerpStarted = true;



                    // Target (0.5W, 0.5W): the Y value is used as an X position in draw, so both
                    // banners meet at screen centre.
                    FailedStringTargetOffset = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.X*0.5f);
                    // Start (-W, 1.5W): the miss banner enters from off the left edge and the
                    // "rolled 1" banner from off the right.
                    FailedStringOffset = new Vector2(-Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.X * 1.5f);
                    deathskull.SetAlpha(false, 1.5f, 1f, 0f);
                    SetAllColours(1, 0, 0);
                    SetAlpha(false, 0.5f, 1f, 0);
                    LerpTimerForFail = 0f;
                    // Also blocks the normal scale-and-fade trigger below, which checks
                    // !HasStartedScaling.
                    HasStartedScaling = true;



                }

                if (AttackFailed && RollOneLerpStarted)
                {
                    RoundOverTextTimer += DeltaTime;  

                    MathStuff.LerpVector(DeltaTime, 0.3f, 0.2f, ref LerpTimerForFail, FailedStringTargetOffset, ref FailedStringOffset);
                    // Fires once: after 1.5 s with both banners in place, the target flips to a
                    // negative Y, which fails the Y > 0 check on later frames.
                    if (FailedStringOffset == FailedStringTargetOffset && FailedStringTargetOffset.Y > 0 &&
                        RoundOverTextTimer > (0.5f * 3))
                    {


                        BlackAlpha.SetAlpha(true, 0.2f, 0, 0);                   
                        // Sends the "rolled 1" banner off to the left and the miss banner off to
                        // the right.
                        FailedStringTargetOffset.Y = -Game1.ReferenceScreenRes.X;
                        FailedStringTargetOffset.X = Game1.ReferenceScreenRes.X * 1.5f;
                        

                    }

                    // AttackFailedLerpComplete tells callers the red flash has fully faded.
                    if (BlackAlpha.fAlpha == 0)
                        AttackFailedLerpComplete = true;

                }




                // The normal path starts growing and fading once the text is within 5 units of its
                // target.
                if ((vLocation - TargetLocation).Length() < 5 && !HasStartedScaling && !AttackFailed)
                {
                    HasStartedScaling = true;
                    
                    SetAlpha(true, 1, 0f, 0f);
                }
                if (HasStartedScaling)
                {
                    // Grows 30 units per second, for example from 20 to 35 over half a second.
                    scale +=  (DeltaTime * 30);

                    if (fAlpha == 0 && !AttackFailed)
                    {
                        bActive = false;
                    }
                    else if (AttackFailed && FailedStringOffset.X > Game1.ReferenceScreenRes.X*1.4f)
                    {
                        bActive = false;
                    }
                }
               
                
            }
        }



        
        public void DrawDicePoints(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            if (bActive)
            {
                if (AttackFailed)
                {
                    // Full-screen red quad stretched from the white pixel rect to the reference
                    // resolution.
                    pointspritebatchtoplayer.Draw(SpriteSheet, Vector2.Zero, Game1.WhitePixelRect, Color.Red * BlackAlpha.fAlpha, 0f, Vector2.Zero, Game1.Reposition(Game1.ReferenceScreenRes), SpriteEffects.None, 0f);
                }
                if (RollOneLerpStarted)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.DicePoints_Rolled1, 15f, new Vector2(FailedStringOffset.Y, Game1.ReferenceScreenRes.Y * 0.25f), GetColour(), 1, GameFont, pointspritebatchtoplayer, true, true);
                    TextFunctions.DrawJustifiedText(FailString, 15f, new Vector2(FailedStringOffset.X, Game1.ReferenceScreenRes.Y * 0.65f), GetColour(), 1, GameFont, pointspritebatchtoplayer, true, true);
                }

                if (dicepointstype != DicePointsType.Plain)
                {

                    // Non-plain rolls also draw a fixed copy of the number and label at their
                    // final spot, behind the moving, growing copy drawn below.
                    Vector2 placetowrite = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.0000666f);
                    TextFunctions.DrawJustifiedText(TextString, 20f, new Vector2(placetowrite.X, placetowrite.Y + Game1.ReferenceScreenRes.Y * 0.2f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);
                    TextFunctions.DrawJustifiedText(BonusString, 7f, new Vector2(placetowrite.X, placetowrite.Y + Game1.ReferenceScreenRes.Y * 0.3f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);
                    
                }
                TextFunctions.DrawJustifiedText(TextString, scale, new Vector2(vLocation.X, vLocation.Y + Game1.ReferenceScreenRes.Y * 0.2f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);
                if (dicepointstype != DicePointsType.Plain)
                {
                    // The bonus label scales at 35% of the number's size, for example 7 when the
                    // number is at 20.
                    TextFunctions.DrawJustifiedText(BonusString, scale * 0.35f, new Vector2(vLocation.X, vLocation.Y  + Game1.ReferenceScreenRes.Y * 0.3f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);
                }
                
            }
        }




    }
}
