/*
 * Checks the XNA drawing and audio layer against what reaches the engine's frame record,
 * FrameRecord.Draws. Sprite and text draws are held in each SpriteBatch until End. At End they
 * become records with a destination rect in screen pixels, a source rect as fractions of the
 * texture with y counted from the bottom, a colour and, for rotation, a matrix. Text becomes label
 * records sized from the glyph table of one shared font, and that table also sets the paragraph
 * line breaks tested here. The sound tests move time on through Scene.Frames, at 1/60 s a frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UnityEngine;
using Xunit;
using Color = Microsoft.Xna.Framework.Graphics.Color;
using Rect = UnityEngine.Rect;
using Rectangle = Microsoft.Xna.Framework.Rectangle;
using Texture2D = Microsoft.Xna.Framework.Graphics.Texture2D;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace PrilaTro.Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, so these tests and the server tests
    /// take turns on the engine's shared scene and record.
    /// </summary>
    [Collection("Engine")]
    public class XnaTests
    {
        // The glyph table is shared by every SpriteFont and filled by its constructor, so the
        // tests make one font only.
        static readonly Lazy<SpriteFont> font = new Lazy<SpriteFont>(() => new SpriteFont("GameFont", 24f, 0f, false, "Regular"));

        static List<DrawCall> DrawsOf(UnityEngine.Texture texture)
        {
            // Only texture records for the given sheet count, so labels and earlier draws of other
            // textures left in the record are ignored; null entries are skipped.
            return FrameRecord.Draws.Where(d => d != null && d.Texture == texture && d.Kind == "texture").ToList();
        }

        static void AssertRect(Rect expected, Rect actual)
        {
            // Compared to four decimal places, since source rects are fractions of the texture
            // size and colours are scaled floats.
            Assert.Equal(expected.x, actual.x, 4);
            Assert.Equal(expected.y, actual.y, 4);
            Assert.Equal(expected.width, actual.width, 4);
            Assert.Equal(expected.height, actual.height, 4);
        }

        [Fact]
        public void SpriteBatchPlacesSpritesAsXnaAndHandsThemOnAtEnd()
        {
            GraphicsDevice device = new GraphicsDevice(1024, 768);
            SpriteBatch under = new SpriteBatch(device);
            SpriteBatch over = new SpriteBatch(device);
            UnityEngine.Texture2D sheet = new UnityEngine.Texture2D(64, 32);
            Texture2D texture = new Texture2D(sheet);

            under.Begin();
            over.Begin();
            under.Draw(texture, new Vector2(100f, 50f), new Rectangle(16, 8, 8, 4), Color.White, 0f, new Vector2(4f, 2f), 2f, SpriteEffects.None, 0f);
            over.Draw(texture, new Vector2(100f, 50f), new Rectangle(16, 8, 8, 4), Color.White * 0.5f, 0f, new Vector2(4f, 2f), new Vector2(-2f, 2f), SpriteEffects.None, 0f);
            // Nothing is recorded between Begin and End; the draws wait in their batch.
            Assert.Empty(DrawsOf(sheet));

            over.End();
            under.End();
            List<DrawCall> draws = DrawsOf(sheet);
            Assert.Equal(2, draws.Count);

            // Mirrored by the negative scale, drawn first because its batch ended first.
            AssertRect(new Rect(92f, 46f, 16f, 8f), draws[0].Dest);
            // The mirrored source starts at the right edge, 0.25 + 0.125 = 0.375, with width
            // -0.125; y is (32 - 8 - 4) / 32 = 0.625, counted from the bottom.
            AssertRect(new Rect(0.375f, 0.625f, -0.125f, 0.125f), draws[0].Source);
            Assert.Equal(127f / 255f * 0.5f, draws[0].Color.a, 4);

            // The destination is the position less origin times scale, 100 - 4 * 2 = 92 and 50 - 2
            // * 2 = 46, sized 8 * 2 by 4 * 2; the source x is 16 / 64 = 0.25, its width 8 / 64 =
            // 0.125.
            AssertRect(new Rect(92f, 46f, 16f, 8f), draws[1].Dest);
            AssertRect(new Rect(0.25f, 0.625f, 0.125f, 0.125f), draws[1].Source);
            Assert.Equal(0.5f, draws[1].Color.r, 4);

            under.Begin();
            under.Draw(texture, new Vector2(10f, 10f), null, Color.White, MathHelper.TwoPi / 4f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
            under.End();
            DrawCall turned = DrawsOf(sheet)[2];
            // A null source rect takes the whole 64 by 32 sheet, and FlipHorizontally turns it
            // into x 1 with width -1.
            AssertRect(new Rect(10f, 10f, 64f, 32f), turned.Dest);
            AssertRect(new Rect(1f, 0f, -1f, 1f), turned.Source);
            // The quarter turn is carried by the matrix about the position (10, 10): the unrotated
            // top right corner (74, 10) lands at (10, 74).
            UnityEngine.Vector3 corner = turned.Matrix.MultiplyPoint3x4(new UnityEngine.Vector3(74f, 10f, 0f));
            Assert.Equal(10f, corner.x, 3);
            Assert.Equal(74f, corner.y, 3);
        }

        [Fact]
        public void TextReachesTheRecordAsTextSizedByTheGlyphTable()
        {
            GraphicsDevice device = new GraphicsDevice(1024, 768);
            // The viewport's x is added to every label's x, as in 100 + 10 - 2 * 2 = 106.
            device.GetRenderingViewports[0].X = 100;
            SpriteBatch batch = new SpriteBatch(device);
            batch.Begin();
            batch.DrawString(font.Value, "Hi", new Vector2(10f, 20f), Color.Red * 0.5f, 0f, new Vector2(2f, 3f), 2f, SpriteEffects.None, 0f);
            batch.DrawString(font.Value, "H i", new Vector2(0f, 0f), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            batch.DrawString(font.Value, "i\nHi", new Vector2(0f, 0f), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            // Text with zero alpha makes no label, so four calls give three labels.
            batch.DrawString(font.Value, "Hi", new Vector2(0f, 0f), Color.Black * 0f, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            int before = FrameRecord.Draws.Count;
            batch.End();
            List<DrawCall> labels = FrameRecord.Draws.Skip(before).Where(d => d != null && d.Kind == "label").ToList();

            // H and i are 16 and 4 wide and 20 high and a space adds 16; the width counts a
            // quarter, the height three tenths, times the scale.
            Assert.Equal(3, labels.Count);
            Assert.Equal("Hi", labels[0].Text);
            // For "Hi" at scale 2: width (16 + 4) / 4 * 2 = 10, height 20 * 0.3 * 2 = 12, and y is
            // 20 - 3 * 2 = 14.
            AssertRect(new Rect(106f, 14f, 10f, 12f), labels[0].Dest);
            // The font's 24 times the scale 2.
            Assert.Equal(48, labels[0].FontSize);
            Assert.Equal(127f / 255f, labels[0].Color.r, 4);
            Assert.Equal(0f, labels[0].Color.g, 4);
            Assert.Equal(127f / 255f, labels[0].Color.a, 4);
            Assert.Equal("H i", labels[1].Text);
            // (16 + 16 + 4) / 4 = 9 wide and 20 * 0.3 = 6 high, at the viewport's x of 100.
            AssertRect(new Rect(100f, 0f, 9f, 6f), labels[1].Dest);
            // The wider line "Hi" gives 20 / 4 = 5; the two lines give (20 + 20) * 0.3 = 12.
            AssertRect(new Rect(100f, 0f, 5f, 12f), labels[2].Dest);
        }

        [Fact]
        public void ParagraphWithNoTutorialStepBreaksAtTheCallersSampleWidth()
        {
            // Eight X measure 128; "AAA BBB " measures 128 too, "AAA BBB CCC " 192.
            ParagraphTeletext paragraph = new ParagraphTeletext(false);
            // With no tutorial step, the break width is the measured width of the sample
            // "XXXXXXXX".
            float height = paragraph.SetUpParagraph(Vector2.Zero, 0f, font.Value, 1f, "AAA BBB CCC DDD", ActiveTutorialMode.None, "XXXXXXXX", false);
            paragraph.UpdateParagraphTeleText(10f);

            Assert.Equal("AAA BBB", paragraph.linemaker.getFirstString().TrimEnd());
            // The returned height is two lines at the font's line height, scale 1.
            Assert.Equal(2 * font.Value.MeasureString("A").Y, height, 4);
        }

        [Fact]
        public void AWordWiderThanTheSampleWidthKeepsALineOfItsOwn()
        {
            // Twelve A measure 192, wider than the 128 of eight X; the word still gets its line.
            ParagraphTeletext paragraph = new ParagraphTeletext(false);
            float height = paragraph.SetUpParagraph(Vector2.Zero, 0f, font.Value, 1f, "AAAAAAAAAAAA BB", ActiveTutorialMode.None, "XXXXXXXX", false);
            paragraph.UpdateParagraphTeleText(10f);

            // The long word is not split, and BB goes to the second line, which the two-line
            // height confirms.
            Assert.Equal("AAAAAAAAAAAA", paragraph.linemaker.getFirstString().TrimEnd());
            Assert.Equal(2 * font.Value.MeasureString("A").Y, height, 4);
        }

        [Fact]
        public void ASoundEffectPlaysForItsClipsLengthAtNormalSpeed()
        {
            // With no sound file the clip is one second long.
            Microsoft.Xna.Framework.Audio.SoundEffect effect = new Microsoft.Xna.Framework.Content.ContentManager(null, "Content").Load<Microsoft.Xna.Framework.Audio.SoundEffect>("SFX/dicebirth2");
            Microsoft.Xna.Framework.Audio.SoundEffectInstance sound = effect.CreateInstance();
            sound.Play();

            // 45 frames are 0.75 s, inside the one-second clip; 20 more reach about 1.08 s, past
            // its end.
            Scene.Frames(45);
            Assert.Equal(Microsoft.Xna.Framework.Audio.SoundState.Playing, sound.State);
            Scene.Frames(20);
            Assert.Equal(Microsoft.Xna.Framework.Audio.SoundState.Stopped, sound.State);
        }

        [Fact]
        public void ASoundEffectPlayedWithNoVolumeSetPlaysAtFullVolume()
        {
            // A clip of its own, so the scene object found is this sound's.
            new Microsoft.Xna.Framework.Content.ContentManager(null, "Content").Load<Microsoft.Xna.Framework.Audio.SoundEffect>("SFX/NoVolumeSet").Play();
            AudioSource source = UnityEngine.GameObject.Find("NoVolumeSetSoundEffectAudioClip").audio;

            Assert.True(source.isPlaying);
            // Volume 1 is the full level, used when Play is given no volume.
            Assert.Equal(1f, source.volume);
        }
    }
}

