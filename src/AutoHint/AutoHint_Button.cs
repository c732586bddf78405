/*
 * An animated button sprite that cycles through sprite-sheet frames in a lift, strain and lower
 * loop, checks taps against its scaled rectangle, and draws an optional two-colour frame behind
 * itself. Update and draw both do nothing in the RiskyTower world map zone. The animation runs
 * when the button is active or the draw-only flag is set. The draw-only flag and DoNotDrawFrame
 * each suppress the frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.AutoHint {
    internal class AutoHint_Button : GameObject {
        private float AnimationFrameRate = 0.2f;
        private int AnimationFrame;
        private float FrameTimer;
        private int FrameCycler;
        /// <summary>
        /// How many extra times frames 3 and 4 alternate at the top of a lift before the button
        /// lowers.
        /// </summary>
        private int StrainCount;
        private bool AnimationLifting;
        private bool Exiting_ToShowPowerHint;
        public bool DoNotDrawFrame;
        public bool DrawZangiefOnly_andDoNotCheckButton;
        public AutoHint_Button() {
        }
        public void SetUpAutoHintButton(Player localplayer) {
            this.DrawZangiefOnly_andDoNotCheckButton = false;
            this.AnimationLifting = true;
            this.bActive = true;
            // Frame 0 of the strip, a 32x16 cell; AddFrame moves this rectangle for later frames.
            this.DrawRect = new Rectangle(300, 951, 32, 16);
            this.SetDrawOriginToCentre();
            this.scale = 4f;
            this.SetDrawOriginToCentre();
            // Replaces the 4 set above, so the scale ends at Game1.PixelScale.
            this.scale = Game1.PixelScale;
            this.DoNotDrawFrame = false;
        }
        public bool UpdateAUtoHintButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset) {
            bool Result = false;
            if(WorldMap.ActiveAreainWorldMap != WorldMapZone.RiskyTower) {
                if (this.bActive || this.DrawZangiefOnly_andDoNotCheckButton ) {

                    this.FrameTimer += DeltaTime;
                    // Advances at most one frame per update. If the leftover time still exceeds a
                    // frame, it is dropped: with rate 0.2 and a 0.5 step, 0.3 remains, so the
                    // timer resets to 0.
                    if (this.FrameTimer > this.AnimationFrameRate) {

                        this.AddFrame();

                        this.FrameTimer -= this.AnimationFrameRate;
                        if (this.FrameTimer > this.AnimationFrameRate) {
                            this.FrameTimer = 0f;
                        }
                    }
                    // Taps are not checked in draw-only mode, which only animates.
                    if (!this.Exiting_ToShowPowerHint && !this.DrawZangiefOnly_andDoNotCheckButton) {
                        for (int i = 0 ; i < MultiTouchTapArray.Length ; i++) {
                            if (!Result) {
                                // Hit area is the sprite rectangle plus 2 pixels in width and
                                // height, scaled with the sprite, and the search stops at the
                                // first hit.
                                if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, this.DrawRect.Width + 2, this.DrawRect.Height + 2, MultiTouchTapArray[i])) {
                                    Result = true;
                                    MultiTouchTapArray[0] = new Vector2(-1000f, -1000f);
                                }
                            }
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// While lifting, frames rise 0 to 3, then alternate 4 and 3 once per strain count before
        /// dropping to 2. Lowering counts down to 0, then restarts lifting at 1. For example, with
        /// strain 2 the frames run 3, 4, 3, 4, 3, 2, 1, 0, then 1.
        /// </summary>
        private void AddFrame() {
            int LastFrame = 3;
            if (this.AnimationLifting) { 
                if(this.AnimationFrame == LastFrame && this.StrainCount > 0) {
                    this.AnimationFrame = LastFrame + 1; 
                } else if(this.AnimationFrame == 4 && this.StrainCount > 0) {
                    this.AnimationFrame = LastFrame;
                    this.StrainCount -= 1;
                }else
                if (this.AnimationFrame >= LastFrame) {

                    this.AnimationFrame = LastFrame - 1;
                    this.AnimationLifting =false;
                } else {
                    AnimationFrame += 1;
                }
            } else {
                AnimationFrame -= 1;
                if (AnimationFrame < 0) {
                    AnimationFrame = 1;
                    // Next(0, 7) gives 0 to 6, and 5 or 6 become 0, so strain is 0 to 4 with 0
                    // three times as likely as each other value.
                    this.StrainCount = Game1.Rnd.Next(0, 7);
                    if(this.StrainCount > 4) {
                        this.StrainCount = 0;
                    }
                    this.AnimationLifting = true;
                }
            }
            // Each frame sits 33 pixels right of the previous one, one more than the 32-pixel cell
            // width.
            this.DrawRect = new Rectangle(300 + 33 * AnimationFrame, 951, 32, 16);
        }
        public void DrawAutoHintButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset) {
            if (WorldMap.ActiveAreainWorldMap != WorldMapZone.RiskyTower) {
                   if(!this.DoNotDrawFrame && !DrawZangiefOnly_andDoNotCheckButton) {
                    // The outer rectangle is 4 pixels larger than the sprite and the inner one 2
                    // larger, both centred on it, so a thin border shows around a darker fill.
                    this.Draw(pointspritebatch, SpriteSheet, this.vLocation + Offset, new Vector2((this.DrawRect.Width + 4) * this.scale, (this.DrawRect.Height + 4) * this.scale), 0f, true, Game1.WhitePixelRect, 1f, new Color(0, 198, 255), new Vector2(0.5f, 0.5f));
                    this.Draw(pointspritebatch, SpriteSheet, this.vLocation + Offset, new Vector2((this.DrawRect.Width + 2) * this.scale, (this.DrawRect.Height + 2) * this.scale), 0f, true, Game1.WhitePixelRect, 1f, new Color(59, 86, 125), new Vector2(0.5f, 0.5f));                    
                }
                // The sprite alone is scaled by the vertical screen-ratio factor, which the frame
                // rectangles are not.
                this.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, this.scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true);                
            }
        }
    }
}
