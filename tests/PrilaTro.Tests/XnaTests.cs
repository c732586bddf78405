using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace PrilaTro.Tests
{
    public class XnaTests
    {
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
    }
}
