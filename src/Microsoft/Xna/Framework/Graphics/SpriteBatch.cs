using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Collects sprites and text between Begin and End and hands them to the engine at End, in
    /// the order they were drawn (deferred sorting), so a batch ended later draws over one ended
    /// earlier. Sprites go to the engine's texture draw and text to its label draw, as text.
    /// Positions are back buffer pixels from the top left, offset by the device's viewport.
    /// </summary>
    public class SpriteBatch
    {
        private readonly GraphicsDevice graphicsDevice;
        private readonly List<Action> pending = new List<Action>();
        private bool inBeginEnd;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            if (graphicsDevice == null)
            {
                throw new ArgumentNullException("graphicsDevice");
            }
            this.graphicsDevice = graphicsDevice;
        }

        public void Begin()
        {
            if (inBeginEnd)
            {
                throw new InvalidOperationException("End must be called before Begin can be called again.");
            }
            inBeginEnd = true;
        }

        /// <summary>
        /// The game only sorts deferred. Blend, sampling, depth and culling states are GPU
        /// settings that the engine's texture draw call takes no part of, so they are not kept.
        /// </summary>
        public void Begin(SpriteSortMode sortMode, BlendState blendState, SamplerState samplerState, DepthStencilState depthStencilState, RasterizerState rasterizerState)
        {
            Begin();
        }

        public void End()
        {
            if (!inBeginEnd)
            {
                throw new InvalidOperationException("Begin must be called before End can be called.");
            }
            inBeginEnd = false;
            foreach (Action draw in pending)
            {
                draw();
            }
            pending.Clear();
        }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            Draw(texture, position, sourceRectangle, color, rotation, origin, new Vector2(scale, scale), effects, layerDepth);
        }

        /// <summary>
        /// Places the source rectangle (the whole texture when null) as XNA does: scaled about
        /// origin, which lands on position, and turned clockwise by rotation radians about it (the
        /// engine's GUI matrix carries the turn). A negative scale mirrors the sprite. Layer depth
        /// does not reorder deferred sprites.
        /// </summary>
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth)
        {
            if (texture == null)
            {
                throw new ArgumentNullException("texture");
            }
            Rectangle source = sourceRectangle ?? new Rectangle(0, 0, texture.Width, texture.Height);

            float left = -origin.X * scale.X;
            float right = (source.Width - origin.X) * scale.X;
            float top = -origin.Y * scale.Y;
            float bottom = (source.Height - origin.Y) * scale.Y;
            bool flipX = (right < left) != ((effects & SpriteEffects.FlipHorizontally) != 0);
            bool flipY = bottom < top;
            Viewport viewport = graphicsDevice.Viewport;
            UnityEngine.Vector2 pivot = new UnityEngine.Vector2(viewport.X + position.X, viewport.Y + position.Y);
            UnityEngine.Rect screenRect = new UnityEngine.Rect(pivot.x + Math.Min(left, right), pivot.y + Math.Min(top, bottom), Math.Abs(right - left), Math.Abs(bottom - top));

            // The engine's texture coordinates run 0..1 from the bottom left of the texture.
            float u = (float)source.X / texture.Width;
            float v = 1f - (float)(source.Y + source.Height) / texture.Height;
            float uWidth = (float)source.Width / texture.Width;
            float vHeight = (float)source.Height / texture.Height;
            if (flipX)
            {
                u += uWidth;
                uWidth = -uWidth;
            }
            if (flipY)
            {
                v += vHeight;
                vHeight = -vHeight;
            }
            UnityEngine.Rect uvRect = new UnityEngine.Rect(u, v, uWidth, vHeight);
            UnityEngine.Texture unityTexture = texture.UnityTexture;
            // The engine's texture draw leaves a texture unchanged at half of each channel.
            UnityEngine.Color unityColor = color.ToUnityColor() * 0.5f;
            float degrees = MathHelper.ToDegrees(rotation);

            Queue(delegate
            {
                if (degrees == 0f)
                {
                    UnityEngine.Graphics.DrawTexture(screenRect, unityTexture, uvRect, 0, 0, 0, 0, unityColor);
                }
                else
                {
                    UnityEngine.Matrix4x4 unrotated = UnityEngine.GUI.matrix;
                    UnityEngine.GUIUtility.RotateAroundPivot(degrees, pivot);
                    UnityEngine.Graphics.DrawTexture(screenRect, unityTexture, uvRect, 0, 0, 0, 0, unityColor);
                    UnityEngine.GUI.matrix = unrotated;
                }
            });
        }

        /// <summary>
        /// The same sprite draw with the arguments in the order the cursor code passes them, and
        /// no rotation.
        /// </summary>
        public void TommyDraw(Texture2D texture, Rectangle sourceRectangle, Color color, SpriteEffects effects, Vector2 position, Vector2 origin, Vector2 scale)
        {
            Draw(texture, position, sourceRectangle, color, 0f, origin, scale, effects, 0f);
        }

        /// <summary>
        /// Hands the text to the engine's label draw in a box of the font's measured size times
        /// scale, placed so origin (scaled) lands on position; the font style's size is scaled
        /// the same way and the label takes the colour. Lines split at '\n' are stacked. Text in
        /// transparent black (a colour times zero) shows in no blend mode, so it is not handed on.
        /// </summary>
        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            if (spriteFont == null)
            {
                throw new ArgumentNullException("spriteFont");
            }
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            if (color == Color.Transparent)
            {
                return;
            }
            Vector2 size = Vector2.Zero;
            foreach (string line in text.Split('\n'))
            {
                Vector2 lineSize = spriteFont.MeasureString(line);
                size.X = Math.Max(size.X, lineSize.X);
                size.Y += lineSize.Y;
            }
            size *= scale;

            Viewport viewport = graphicsDevice.Viewport;
            UnityEngine.Rect labelRect = new UnityEngine.Rect(viewport.X + position.X - origin.X * scale, viewport.Y + position.Y - origin.Y * scale, size.X, size.Y);
            UnityEngine.GUIStyle style = new UnityEngine.GUIStyle(spriteFont.SpriteFontStyle);
            style.fontSize = (int)Math.Round(spriteFont.Size * scale);
            style.normal.textColor = color.ToUnityColor();

            Queue(delegate
            {
                UnityEngine.GUI.Label(labelRect, text, style);
            });
        }

        /// <summary>
        /// Outside Begin and End there is no batch to wait for, so the draw goes out at once.
        /// </summary>
        private void Queue(Action draw)
        {
            if (inBeginEnd)
            {
                pending.Add(draw);
            }
            else
            {
                draw();
            }
        }
    }
}
