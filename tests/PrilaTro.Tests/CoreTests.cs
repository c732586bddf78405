/*
 * Small unit checks run in the "Start" collection. They round-trip a list of memory streams
 * through the prefs string form, check tap handling on a button and a tweak button, check the back
 * button's pressed, held and released flags over frames, and check a play-once animation's end
 * frame. Most tests build objects directly; the backspace test drives a started game through the
 * Scene helpers OnPrefs, FramesUntil and Frames.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Xunit;
using static PrilaTro.Tests.Scene;

namespace PrilaTro.Tests
{
    [Collection("Start")]
    public class CoreTests
    {
        [Fact]
        public void StreamListsSurviveTheirStringForm()
        {
            List<MemoryStream> streams = new List<MemoryStream>
            {
                new MemoryStream(new byte[] { 1, 2, 3 }),
                new MemoryStream(new byte[] { 250, 0, 7, 9 })
            };

            // The string form must keep the list's order and every byte, including 0 and 250, for
            // the element-by-element asserts below to pass.
            List<MemoryStream> back = PlayerPrefsSerializer.StringToListOfMemoryStream(PlayerPrefsSerializer.ListOfMemoryStreamsToString(streams));

            Assert.Equal(2, back.Count);
            Assert.Equal(new byte[] { 1, 2, 3 }, back[0].ToArray());
            Assert.Equal(new byte[] { 250, 0, 7, 9 }, back[1].ToArray());
        }

        [Fact]
        public void ButtonTakesATapInsideItAndUsesItUp()
        {
            UIButton button = new UIButton(new Vector2(500, 400), new Vector2(200, 4));
            // The first tap lies far outside the button, so the click must come from the second
            // tap.
            Vector2[] taps = { new Vector2(-1000, -1000), new Vector2(560, 410) };

            Assert.True(button.IsButtonClicked(0.016f, taps));
            // A consumed tap is moved to (-2000, -2000), so the same array cannot click twice.
            Assert.Equal(new Vector2(-2000, -2000), taps[1]);
            Assert.False(button.IsButtonClicked(0.016f, taps));
            Assert.False(button.IsButtonClicked(0.016f, new[] { new Vector2(700, 400) }));
        }

        [Fact]
        public void TweakButtonStepsWithinItsLimitsAndWrapsWhenCyclic()
        {
            TweakButton tweak = new TweakButton(new Vector2(500, 400), new Vector2(200, 4));
            tweak.mMinLimit = 0;
            tweak.mMaxLimit = 2;
            tweak.mStepValue = 1;
            tweak.mCurrentValue = 2;

            // A tap on the right half reports RIGHT, but without the cyclic flag the value stays
            // clamped at mMaxLimit 2.
            Assert.Equal(TweakButton.BUTTON_TYPE.RIGHT, tweak.UpdateOption(0.016f, new[] { new Vector2(550, 400) }));
            Assert.Equal(2f, tweak.GetCurrentValue());

            tweak.SetCyclicflag(true);
            // With the cyclic flag set, a step past max 2 wraps to min 0, and a step left from 0
            // wraps back to 2.
            tweak.UpdateOption(0.016f, new[] { new Vector2(550, 400) });
            Assert.Equal(0f, tweak.GetCurrentValue());
            Assert.Equal(TweakButton.BUTTON_TYPE.LEFT, tweak.UpdateOption(0.016f, new[] { new Vector2(450, 400) }));
            Assert.Equal(2f, tweak.GetCurrentValue());
            // A tap outside both halves reports NONE and leaves the value unchanged.
            Assert.Equal(TweakButton.BUTTON_TYPE.NONE, tweak.UpdateOption(0.016f, new[] { new Vector2(900, 100) }));
        }

        [Fact]
        public void BackspaceHeldReadsHeldEachFrameAndReleasedOnlyWhenLetGo()
        {
            OnPrefs(null, xnaEntry =>
            {
                // Waits up to 1200 frames for the sign-in screen, so that a running game reads the
                // input.
                Assert.True(FramesUntil(() => Game1.gamestate == GameState.WebPlayerForceSignIn, 1200));
                PlayerInputMap input = XNAEntry.game.localplayer.playerinput;

                UnityEngine.Input.PressKey(UnityEngine.KeyCode.Backspace);
                Frames(1);
                // Pressed is true only on the first frame after the key goes down, while Held
                // lasts as long as the key stays down.
                Assert.True(input.BackbuttonPressed && input.BackButtonHeld && !input.BackButtonReleased);
                Frames(2);
                Assert.True(!input.BackbuttonPressed && input.BackButtonHeld && !input.BackButtonReleased);
                UnityEngine.Input.ReleaseKey(UnityEngine.KeyCode.Backspace);
                Frames(1);
                // Released is true only on the frame after the key is let go, and clears on the
                // next frame.
                Assert.True(!input.BackButtonHeld && input.BackButtonReleased);
                Frames(1);
                Assert.False(input.BackButtonReleased);
            });
        }

        [Fact]
        public void AnAnimationPlayedOnceHoldsItsLastFrame()
        {
            // Three 16 wide frames from x 100: the last one is at x 132.
            DungeonPiece piece = new DungeonPiece { Animated = true, PlayOnlyOnce = true };
            piece.SetUpAnimation(new Rectangle(100, 0, 16, 16), 3, false, 0.1f, 0.1f, new System.Random(0));
            for (int i = 0; i < 5; i++)
            {
                // Five 0.11 s updates make 0.55 s, well past the three frames of 0.1 s; the test
                // expects PlayOnlyOnce to hold the last frame rather than wrap back to x 100.
                piece.UpdateDungeonPiece(0.11f);
            }
            Assert.Equal(132, piece.DrawRect.X);
        }
    }
}
