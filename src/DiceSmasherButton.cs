/*
 * Turns raw touch points into one-shot presses for a machine button and draws the button tinted by
 * its state. Its hit box and sprite share one centre, found from the machine's location plus a
 * per-type offset, and one scale, so they stay lined up as the machine moves. The owner calls
 * UpdateButton, or UpdateSmashButton, which does the same, every frame. It then calls SetPressed
 * to flash a press and LimitReached or NoLimit to grey the button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// A button on the front of the dice smashing machine. It reports a press on the frame a
    /// touch first lands on it, shows pressed for a moment, and greys out while its limit is
    /// reached (a press is still reported then; the machine checks its own limits).
    /// </summary>
    class DiceSmasherButton : GameObject
    {
        /// <summary>
        /// Seconds the goldenrod tint lasts after SetPressed(true).
        /// </summary>
        private const float PressedShowTime = 0.2f;

        private readonly SmashButtonType buttontype;
        /// <summary>
        /// Centre of the button from the machine's location, in the machine's sprite pixels.
        /// </summary>
        private readonly Vector2 OffsetOnMachine;
        /// <summary>
        /// Whether any touch lay on the button last frame; a held finger reports only one press
        /// until it lifts.
        /// </summary>
        private bool TouchedLastFrame;
        private float PressedTimer;
        private bool Limited;

        public DiceSmasherButton(SmashButtonType _buttontype)
        {
            buttontype = _buttontype;
            DrawtoRectangle = true;
            // Add and Remove are 9 x 9 cells placed 14 sprite pixels either side; every other type
            // gets the wider 14 x 9 cell, 22 pixels lower.
            switch (buttontype)
            {
                case SmashButtonType.Add:
                    DrawRect = new Rectangle(219, 306, 9, 9);
                    OffsetOnMachine = new Vector2(14f, -42f);
                    break;
                case SmashButtonType.Remove:
                    DrawRect = new Rectangle(229, 306, 9, 9);
                    OffsetOnMachine = new Vector2(-14f, -42f);
                    break;
                default:
                    DrawRect = new Rectangle(239, 306, 14, 9);
                    OffsetOnMachine = new Vector2(0f, -20f);
                    break;
            }
            SetDrawOriginToCentre();
            scale = Game1.PixelScale * Game1.ScreenRationReductionMultiplier.Y;
        }

        private Vector2 GetCentre(Vector2 MachineLocation)
        {
            // With scale 3, the Add button sits 42 pixels right of and 126 above the machine
            // location.
            return MachineLocation + OffsetOnMachine * scale;
        }

        public bool UpdateButton(Vector2[] MultiTouchTouchLocations, Vector2 MachineLocation, float DeltaTime)
        {
            // The tint only fades while updates run; a timer left slightly below zero reads as not
            // pressed.
            if (PressedTimer > 0f)
            {
                PressedTimer -= DeltaTime;
            }
            Vector2 centre = GetCentre(MachineLocation);
            bool touched = false;
            for (int i = 0; i < MultiTouchTouchLocations.Length; i++)
            {
                // Slots with X at or below zero count as no touch.
                if (MultiTouchTouchLocations[i].X > 0)
                {
                    Vector2 d = MultiTouchTouchLocations[i] - centre;
                    // Half the scaled cell each way: the Add cell at scale 3 takes touches within
                    // 13.5 pixels of its centre.
                    if (System.Math.Abs(d.X) <= DrawRect.Width * scale * 0.5f && System.Math.Abs(d.Y) <= DrawRect.Height * scale * 0.5f)
                    {
                        touched = true;
                    }
                }
            }
            bool pressed = touched && !TouchedLastFrame;
            TouchedLastFrame = touched;
            return pressed;
        }

        public bool UpdateSmashButton(Vector2[] MultiTouchTouchLocations, Vector2 MachineLocation, float DeltaTime)
        {
            return UpdateButton(MultiTouchTouchLocations, MachineLocation, DeltaTime);
        }

        public void SetPressed(bool Pressed)
        {
            PressedTimer = Pressed ? PressedShowTime : 0f;
        }

        public void LimitReached()
        {
            Limited = true;
        }

        public void NoLimit()
        {
            Limited = false;
        }

        public void DrawButton(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 MachineLocation)
        {
            Color colour = Color.White;
            // Grey takes priority over the pressed tint.
            if (Limited)
            {
                colour = Color.Gray;
            }
            else if (PressedTimer > 0f)
            {
                colour = Color.Goldenrod;
            }
            Draw(pointspritebatch, DungeonTiles, GetCentre(MachineLocation), scale, 0f, true, DrawRect, 1f, colour);
        }
    }
}
