using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UnityEngine;
using Xunit;
using Color = Microsoft.Xna.Framework.Graphics.Color;
using Rect = UnityEngine.Rect;
using Rectangle = Microsoft.Xna.Framework.Rectangle;
using Texture2D = Microsoft.Xna.Framework.Graphics.Texture2D;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace PrilaTro.Tests
{
    [Collection("Engine")]
    public class XnaTests
    {
        // The glyph table is shared by every SpriteFont and filled by its constructor, so the
        // tests make one font only.
        static readonly Lazy<SpriteFont> font = new Lazy<SpriteFont>(() => new SpriteFont("GameFont", 24f, 0f, false, "Regular"));

        static List<DrawCall> DrawsOf(UnityEngine.Texture texture)
        {
            return FrameRecord.Draws.Where(d => d != null && d.Texture == texture && d.Kind == "texture").ToList();
        }

        static void AssertRect(Rect expected, Rect actual)
        {
            Assert.Equal(expected.x, actual.x, 4);
            Assert.Equal(expected.y, actual.y, 4);
            Assert.Equal(expected.width, actual.width, 4);
            Assert.Equal(expected.height, actual.height, 4);
        }

        [Fact]
        public void ColorTimesFloatScalesEveryChannelAndClamps()
        {
            Color half = Color.White * 0.5f;
            Assert.Equal(new Color(127, 127, 127, 127), half);
            Assert.Equal(Color.Transparent, Color.Goldenrod * 0f);
            Assert.Equal(Color.Transparent, Color.White * -1f);
            Assert.Equal(Color.Orange, Color.Orange * 1f);
            Assert.Equal(new Color(255, 255, 255, 255), new Color(200, 200, 200, 200) * 2f);

            Color fromFloats = new Color(1.5f, -1f, 0.5f);
            Assert.Equal(255, fromFloats.R);
            Assert.Equal(0, fromFloats.G);
            Assert.Equal(128, fromFloats.B);
            Assert.Equal(255, fromFloats.A);
            Assert.Equal(new Color(0, 255, 0), new Color(new Vector3(0f, 1f, 0f)));
            Assert.Equal(new Color(255, 0, 0, 0), new Color(300, -5, 0, 0));
        }

        [Fact]
        public void MathHelperClampsAndLerps()
        {
            Assert.Equal(5f, MathHelper.Clamp(7f, 0f, 5f));
            Assert.Equal(0f, MathHelper.Clamp(-2f, 0f, 5f));
            Assert.Equal(3f, MathHelper.Clamp(3f, 0f, 5f));
            Assert.Equal(4f, MathHelper.Clamp(1f, 4f, 2f));
            Assert.Equal(2.5f, MathHelper.Lerp(0f, 10f, 0.25f));
            Assert.Equal(-5f, MathHelper.Lerp(0f, 10f, -0.5f));
        }

        [Fact]
        public void VectorsTransformAndNormalizeAsXna()
        {
            Matrix transform = Matrix.CreateTranslation(-4f, -2f, 0) * Matrix.CreateScale(3f) * Matrix.CreateTranslation(100f, 50f, 0);
            Assert.Equal(new Vector2(106f, 53f), Vector2.Transform(new Vector2(6f, 3f), transform));

            Vector2 turned = Vector2.Transform(new Vector2(1f, 0f), Matrix.CreateRotationZ((float)System.Math.PI / 2f));
            Assert.Equal(0f, turned.X, 5);
            Assert.Equal(1f, turned.Y, 5);

            Vector2 direction = new Vector2(3f, -4f);
            direction.Normalize();
            Assert.Equal(0.6f, direction.X, 5);
            Assert.Equal(-0.8f, direction.Y, 5);
            Assert.Equal(5f, Vector2.Distance(new Vector2(1f, 1f), new Vector2(4f, 5f)));
            Assert.Equal(new Vector2(2f, 3f), (new Vector2(4f, 9f) / new Vector2(2f, 3f)));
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
            Assert.Empty(DrawsOf(sheet));

            over.End();
            under.End();
            List<DrawCall> draws = DrawsOf(sheet);
            Assert.Equal(2, draws.Count);

            // Mirrored by the negative scale, drawn first because its batch ended first.
            AssertRect(new Rect(92f, 46f, 16f, 8f), draws[0].Dest);
            AssertRect(new Rect(0.375f, 0.625f, -0.125f, 0.125f), draws[0].Source);
            Assert.Equal(127f / 255f * 0.5f, draws[0].Color.a, 4);

            AssertRect(new Rect(92f, 46f, 16f, 8f), draws[1].Dest);
            AssertRect(new Rect(0.25f, 0.625f, 0.125f, 0.125f), draws[1].Source);
            Assert.Equal(0.5f, draws[1].Color.r, 4);

            under.Begin();
            under.Draw(texture, new Vector2(10f, 10f), null, Color.White, MathHelper.TwoPi / 4f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
            under.End();
            DrawCall turned = DrawsOf(sheet)[2];
            AssertRect(new Rect(10f, 10f, 64f, 32f), turned.Dest);
            AssertRect(new Rect(1f, 0f, -1f, 1f), turned.Source);
            UnityEngine.Vector3 corner = turned.Matrix.MultiplyPoint3x4(new UnityEngine.Vector3(74f, 10f, 0f));
            Assert.Equal(10f, corner.x, 3);
            Assert.Equal(74f, corner.y, 3);
        }

        [Fact]
        public void TextReachesTheRecordAsTextSizedByTheGlyphTable()
        {
            GraphicsDevice device = new GraphicsDevice(1024, 768);
            device.GetRenderingViewports[0].X = 100;
            SpriteBatch batch = new SpriteBatch(device);
            batch.Begin();
            batch.DrawString(font.Value, "Hi", new Vector2(10f, 20f), Color.Red * 0.5f, 0f, new Vector2(2f, 3f), 2f, SpriteEffects.None, 0f);
            batch.DrawString(font.Value, "H i", new Vector2(0f, 0f), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            batch.DrawString(font.Value, "i\nHi", new Vector2(0f, 0f), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            batch.DrawString(font.Value, "Hi", new Vector2(0f, 0f), Color.Black * 0f, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            int before = FrameRecord.Draws.Count;
            batch.End();
            List<DrawCall> labels = FrameRecord.Draws.Skip(before).Where(d => d != null && d.Kind == "label").ToList();

            // H and i are 16 and 4 wide and 20 high and a space adds 16; the width counts a
            // quarter, the height three tenths, times the scale.
            Assert.Equal(3, labels.Count);
            Assert.Equal("Hi", labels[0].Text);
            AssertRect(new Rect(106f, 14f, 10f, 12f), labels[0].Dest);
            Assert.Equal(48, labels[0].FontSize);
            Assert.Equal(127f / 255f, labels[0].Color.r, 4);
            Assert.Equal(0f, labels[0].Color.g, 4);
            Assert.Equal(127f / 255f, labels[0].Color.a, 4);
            Assert.Equal("H i", labels[1].Text);
            AssertRect(new Rect(100f, 0f, 9f, 6f), labels[1].Dest);
            AssertRect(new Rect(100f, 0f, 5f, 12f), labels[2].Dest);
        }

        [Fact]
        public void ParagraphWithNoTutorialStepBreaksAtTheCallersSampleWidth()
        {
            // Eight X measure 128; "AAA BBB " measures 128 too, "AAA BBB CCC " 192.
            ParagraphTeletext paragraph = new ParagraphTeletext(false);
            float height = paragraph.SetUpParagraph(Vector2.Zero, 0f, font.Value, 1f, "AAA BBB CCC DDD", ActiveTutorialMode.None, "XXXXXXXX", false);
            paragraph.UpdateParagraphTeleText(10f);

            Assert.Equal("AAA BBB", paragraph.linemaker.getFirstString().TrimEnd());
            Assert.Equal(2 * font.Value.MeasureString("A").Y, height, 4);
        }

        [Fact]
        public void ContentManagerCachesByNameUntilUnload()
        {
            ContentManager content = new ContentManager(new GameServiceContainer(), "Content");
            Texture2D first = content.Load<Texture2D>("Preview");
            Assert.Same(first, content.Load<Texture2D>("Preview"));
            Assert.NotNull(first.UnityTexture);
            Assert.Equal("Preview", first.UnityTexture.name);
            Assert.Same(content.Load<Microsoft.Xna.Framework.Audio.SoundEffect>("SFX/select"), content.Load<Microsoft.Xna.Framework.Audio.SoundEffect>("SFX/select"));
            Assert.IsType<AudioClip>(content.Load<Microsoft.Xna.Framework.Media.Song>("Music/Spa").Clip);
            content.Unload();
            Assert.NotSame(first, content.Load<Texture2D>("Preview"));
        }

        [Fact]
        public void KeysAndPadButtonsReadTheEngineKeys()
        {
            Keyboard.BuildUnityKeyCodeLookupTable();
            UnityEngine.Input.PressKey(KeyCode.Alpha1);
            UnityEngine.Input.PressKey(KeyCode.Escape);
            UnityEngine.Input.BeginFrame();
            GamePad.UpdateGamePad();
            try
            {
                Assert.True(KeyboardState.IsKeyPressed(Keys.D1));
                Assert.False(KeyboardState.IsKeyPressed(Keys.D2));
                Assert.Equal(ButtonState.Pressed, GamePad.GetState(PlayerIndex.One).Buttons.Back);
                Assert.Equal(ButtonState.Released, GamePad.GetState(PlayerIndex.Two).Buttons.Back);
            }
            finally
            {
                UnityEngine.Input.ReleaseKey(KeyCode.Alpha1);
                UnityEngine.Input.ReleaseKey(KeyCode.Escape);
                UnityEngine.Input.BeginFrame();
                GamePad.UpdateGamePad();
            }
        }

        class RecordingGame : Game
        {
            public readonly List<string> Calls = new List<string>();

            protected override void Initialize() { Calls.Add("Initialize"); }

            protected override void LoadContent() { Calls.Add("LoadContent"); }

            protected override void Update(GameTime gameTime) { Calls.Add("Update " + gameTime.ElapsedGameTime.TotalMilliseconds + "/" + gameTime.TotalGameTime.TotalMilliseconds); }

            protected override void Draw(GameTime gameTime) { Calls.Add("Draw " + gameTime.TotalGameTime.TotalMilliseconds); }
        }

        [Fact]
        public void GameBeginsThenTicksUpdateBeforeDrawWithRunningTime()
        {
            RecordingGame game = new RecordingGame();
            GraphicsDeviceManager graphics = new GraphicsDeviceManager(game);
            game.UnityInit();
            game.Begin();
            game.Tick(0.05f);
            game.Tick(0.025f);

            Assert.Equal(new[] { "Initialize", "LoadContent", "Update 50/50", "Draw 50", "Update 25/75", "Draw 75" }, game.Calls);
            Assert.Same(game.GraphicsDevice, graphics.GraphicsDevice);
            Assert.Equal(UnityEngine.Screen.width, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
        }
    }
}
