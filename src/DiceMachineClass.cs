/*
 * Runs the dice smashing machine. It counts how many uncut dice the player loads, from zero up to
 * the player's uncut dice count or MaxDiceThatCanBeSmashed, whichever is lower, and it draws the
 * machine, its falling dice, its glass and its buttons. SetUpDiceMachine must run first, because
 * it builds the buttons, the dice pool and the float lerp that every later call uses. Each frame,
 * UpdateDiceMachine reads the three buttons and changes the static count through
 * AddUncutDiceToMachine and RemoveUncutDiceFromMachine. It reports whether a die was added and
 * whether a smash was committed. DrawDiceMachine then draws everything at the machine location
 * shifted by the float lerp value.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class DiceMachineClass : GameObject
    {
        DiceSmashMachine_UncutDiceManager uncutDiceManager;
        
        
        /// <summary>
        /// Static and writable. DiceSmashMachine_UncutDiceManager sizes its dice pool from this
        /// value when it is constructed, so changing it later does not resize a pool that already
        /// exists.
        /// </summary>
        internal static int MaxDiceThatCanBeSmashed = 10;
        /// <summary>
        /// Its Value is added as a vertical offset to the machine, dice, glass, buttons and
        /// readout, and to the positions the buttons are hit-tested at.
        /// </summary>
        public LerpHandler_Float floatLerp;

        GameObject Glass;
        /// <summary>
        /// Static, so every machine shares it. SetUpDiceMachine resets it to zero.
        /// </summary>
        internal static int NumberOfDiceToSmash;

        DiceSmasherButton AddButton;
        DiceSmasherButton RemoveButton;
        DiceSmasherButton SmashButton;

        /// <summary>
        /// This class uses only its colour and alpha cycling, to tint the count text. It is never
        /// drawn as a sprite here.
        /// </summary>
        GameObject ReadOut;

        public void SetUpDiceMachine()
        {
            ReadOut = new GameObject();
            Metrics.iap_Transactions.SetLocation(5);
            uncutDiceManager = new DiceSmashMachine_UncutDiceManager();
            floatLerp = new LerpHandler_Float();
            floatLerp.SetLerp(true, 0, 500, 2f);
            NumberOfDiceToSmash = 0;

            AddButton = new DiceSmasherButton(SmashButtonType.Add);
            RemoveButton = new DiceSmasherButton(SmashButtonType.Remove);
            SmashButton = new DiceSmasherButton(SmashButtonType.Smash);
            // Needs the three buttons created above. With the count just reset to zero, this
            // limits Smash and Remove and leaves Add open if the player has any uncut dice.
            SetUpButtonLimits();
           
            DrawRect = new Rectangle(163, 306, 51, 64);
            SetDrawOriginToCentre();
            // Moves the origin to the bottom row, so vLocation marks where the machine's base
            // stands. Its Y is the floor height stored by ShopEnvironment.
            DrawOrigin.Y = (DrawRect.Height - 1);

            scale = Game1.PixelScale * Game1.ScreenRationReductionMultiplier.Y;
            vLocation = new Vector2(735 + 93, ShopEnvironment.FloorHeight );

            Glass = new GameObject();
            Glass.DrawRect = new Rectangle(219, 338, 38, 21);
            // The glass uses the machine's horizontal origin, so when it is drawn at the same
            // position it lines up over the machine.
            Glass.DrawOrigin = new Vector2(DrawOrigin.X, 30 + Glass.DrawRect.Height);
            Glass.scale = Game1.PixelScale * Game1.ScreenRationReductionMultiplier.Y;

            test = 0;
        }
        /// <summary>
        /// Counts calls to DiceSmasherProbabilityDisplay.SetUpScreen. SetUpDiceMachine resets it,
        /// so the screen is set up on the first Add press after each setup.
        /// </summary>
        int test = 0;
        /// <summary>
        /// Returns true only when an Add press raised the count this frame. CommitToSmash is true
        /// only when Smash was pressed with at least one die loaded; in that case
        /// DiceSmasher.DisableButtonsForDiceSmasher is also set.
        /// </summary>
        public Boolean UpdateDiceMachine(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] MultiTouchTouchLocations, out Boolean CommitToSmash)
        {

            CommitToSmash = false;
            bool AddUncutDice = false;
            UpdateColours(DeltaTime);

            floatLerp.UpdateLerpHandler(DeltaTime);

            uncutDiceManager.UpdateSuckerDice(DeltaTime, vLocation, scale);

            // The readout colour depends on the count: at zero, a fixed colour with pulsing alpha;
            // at the maximum, one colour cycle; in between, another.
            if (NumberOfDiceToSmash == 0)
            {
                ReadOut.SetAllColours(1f, 0.2f, 0.2f);
                ReadOut.AlphaCycle(0.2f, 1f, 0f);
            }
            else if (NumberOfDiceToSmash == MaxDiceThatCanBeSmashed)
            {
                ReadOut.ColourCycle(0.1f, 1f, 1f, 0f, 0f, 1f, 0f);
                ReadOut.AlphaCycle(0.1f, 1f, 0.5f);
            }
            else
            {
                ReadOut.ColourCycle(0.4f, 0f, 1f, 0f, 0.5f, 1f, 0.2f);
                ReadOut.AlphaCycle(0.3f, 1f, 0.8f);
            }
            ReadOut.UpdateColours(DeltaTime);

            bool AddButtonPressed = false;
            bool RemoveButtonPressed = false;
            bool SmashButtonPressed = false;

            // Smash is checked before Add and Remove. The smash sound plays on any press, even
            // with nothing loaded.
            SmashButtonPressed = SmashButton.UpdateSmashButton(MultiTouchTouchLocations, vLocation + new Vector2(0, floatLerp.Value), DeltaTime);
            if (SmashButtonPressed == true)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Smash);
                if (NumberOfDiceToSmash > 0)
                {
                    DiceSmasher.DisableButtonsForDiceSmasher = true;
                    CommitToSmash = true;
                }
                SmashButton.SetPressed(true);
            }

            AddButtonPressed = AddButton.UpdateButton(MultiTouchTouchLocations, vLocation + new Vector2(0, floatLerp.Value), DeltaTime);
            // Add and Remove presses are ignored while DiceSmasher.justPressedSmash is set.
            if (AddButtonPressed == true && DiceSmasher.justPressedSmash == false)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                AddUncutDice = AddUncutDiceToMachine();
                AddButton.SetPressed(true);

                // This runs on the first Add press after setup even when the count could not rise.
                if (test < 1)
                {
                    DiceSmasherProbabilityDisplay.SetUpScreen();
                    test++;
                }
                // The frame gets a die only when the add raised the count.
                if (AddUncutDice)
                    DiceSmasherProbabilityDisplay.AddDiceToFrame();
            }

            RemoveButtonPressed = RemoveButton.UpdateButton(MultiTouchTouchLocations, vLocation + new Vector2(0, floatLerp.Value), DeltaTime);
            if (RemoveButtonPressed == true && DiceSmasher.justPressedSmash == false)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
                // Read before removing, so the frame loses a die only when the count was above
                // zero. For example, at 0 the press changes nothing and the frame is left alone.
                bool DiceRemoved = NumberOfDiceToSmash > 0;
                RemoveUncutDiceFromMachine();
                RemoveButton.SetPressed(true);
                if (DiceRemoved)
                    DiceSmasherProbabilityDisplay.RemoveDiceFromFrame();
            }

            return AddUncutDice;
        }

        /// <summary>
        /// Add is limited once the count reaches the player's uncut dice count or the maximum. For
        /// example, with 3 uncut dice the third add limits it, and with 25 the tenth add does.
        /// Smash and Remove are limited only at zero.
        /// </summary>
        void SetUpButtonLimits()
        {
            if (NumberOfDiceToSmash >= Player.UncutDiceCount || NumberOfDiceToSmash >= MaxDiceThatCanBeSmashed)
            {
                AddButton.LimitReached();
            }
            else
            {
                AddButton.NoLimit();
            }

            if (NumberOfDiceToSmash > 0)
            {
                SmashButton.NoLimit();
            }
            else
            {
                SmashButton.LimitReached();
            }

            if (NumberOfDiceToSmash > 0)
            {
                RemoveButton.NoLimit();
            }
            else
            {
                RemoveButton.LimitReached();
            }
        }

        bool AddUncutDiceToMachine()
        {
            bool changemade = false;
            // Uses the same two bounds as SetUpButtonLimits, so the count can pass neither. The
            // button limits are refreshed whether or not a die was added.
            if (Player.UncutDiceCount > NumberOfDiceToSmash && NumberOfDiceToSmash < MaxDiceThatCanBeSmashed)
            {
                changemade = true;
                NumberOfDiceToSmash++;

                uncutDiceManager.CreateNewFallingDice(vLocation, scale);
            }
            SetUpButtonLimits();
            return changemade;
        }

        void RemoveUncutDiceFromMachine()
        {
            if (NumberOfDiceToSmash > 0)
            {
                NumberOfDiceToSmash--;
                // Starts the first active falling die that is not already being sucked up.
                uncutDiceManager.RemoveFallingDice();
            }
            SetUpButtonLimits();
        }

        public void LerpOffScreen()
        {
            // Replaces the lerp set in SetUpDiceMachine with one between -800 and 0.
            floatLerp.SetLerp(true, -800, 0, 2f);
        }
        public void DrawDiceMachine(SpriteBatch pointspritebatch,Texture2D DungeonTiles, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            // The draw order sets the layering: body, then dice, then the glass over them, then
            // the buttons and text on top.
            Draw(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value), scale, 0f, true);

            uncutDiceManager.DrawSuckerDice(pointspritebatch, vLocation + Offset + new Vector2(0, floatLerp.Value), SpriteSheet, scale, DungeonTiles);

            Glass.Draw(pointspritebatch,DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value), scale, 0f, true);



            SmashButton.DrawButton(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value));
            AddButton.DrawButton(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value));
            RemoveButton.DrawButton(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value));

            // Shows the count. Once the count reaches the maximum, it shows the max text at half
            // the size instead (7 becomes 3.5).
            String outputstring = String.Empty + NumberOfDiceToSmash;
            float textscale = 7f;
            if (NumberOfDiceToSmash == MaxDiceThatCanBeSmashed)
            {
                outputstring = AllGameText.DiceMachine_Max;
                textscale = 3.5f;
            }
            // The text position scales with the machine scale, and its vertical part also scales
            // with the upward screen ratio.
            TextFunctions.DrawJustifiedText(outputstring, textscale, vLocation + Offset + new Vector2(0, floatLerp.Value) + new Vector2(19.2f * scale , -42.5f * scale * Game1.ScreenRatioUpwardsMultiplier.Y), ReadOut.GetColour(), ReadOut.fAlpha, GameFont, pointspritebatch, true, false);
        }
    }
}
