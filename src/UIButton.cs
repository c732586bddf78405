using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// A three-piece menu button centred on its position. Scale.X is the button's width in reference
    /// pixels and Scale.Y the pixel scale of its art; the button slides in and out from a screen side.
    /// </summary>
    public class UIButton
    {
        /// <summary>
        /// Left cap, stretched middle, right cap.
        /// </summary>
        public UIObject[] mUIObject;

        protected Vector2 mPos;
        protected Vector2 mScale;
        protected float mTextScale;
        protected string mTitle = string.Empty;
        private Lerp_OffsetManager mLerper = new Lerp_OffsetManager();

        public UIButton(Vector2 _pos, Vector2 _scale)
            : this(_pos, _scale, 2f)
        {
        }

        public UIButton(Vector2 _pos, Vector2 _scale, float _textScale)
        {
            mPos = _pos;
            mScale = _scale;
            mTextScale = _textScale;
            mUIObject = new UIObject[3];
            mUIObject[0] = new UIObject(new Rectangle(336, 992, 6, 16));
            mUIObject[1] = new UIObject(new Rectangle(342, 992, 24, 16));
            mUIObject[2] = new UIObject(new Rectangle(366, 992, 6, 16));
            SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
        }

        public void SetTitle(string _title)
        {
            mTitle = _title;
        }

        public string GetTitle()
        {
            return mTitle;
        }

        public void SetPos(Vector2 _pos)
        {
            mPos = _pos;
        }

        /// <summary>
        /// Where the button is drawn now: its resting position plus the current slide offset.
        /// </summary>
        public Vector2 GetPos()
        {
            return mPos + new Vector2(mLerper.Offset.X, mLerper.Offset.Y);
        }

        public Vector2 GetScale()
        {
            return mScale;
        }

        public void SetButtonColor(UIObject.BUTTON_COLOR _color)
        {
            for (int i = 0; i < mUIObject.Length; i++)
            {
                mUIObject[i].SetButtonColor(_color);
            }
        }

        /// <summary>
        /// Starts the button off screen on the given side and slides it in to its position.
        /// </summary>
        public void SetupLerper(UIObject.LERP_TYPE _lerpType, float _speed)
        {
            mLerper.SetLerpSpeed(_speed);
            mLerper.SetUpCustomLerp(UIObject.GetOffScreenOffset(_lerpType), Vector2.Zero);
        }

        /// <summary>
        /// Slides the button from where it is now out past the given side.
        /// </summary>
        public void LerpOffScreen(UIObject.LERP_TYPE _lerpType)
        {
            mLerper.LerpToSpecificPoint(UIObject.GetOffScreenOffset(_lerpType));
        }

        /// <summary>
        /// Puts the button off screen at once, to the left, until a lerper brings it in.
        /// </summary>
        public void LerpOffScreen()
        {
            mLerper.ForceOffset(UIObject.GetOffScreenOffset(UIObject.LERP_TYPE.LEFT));
        }

        public void UpdateLerper(float _deltaTime)
        {
            mLerper.UpdateLerp(_deltaTime);
        }

        public float Width
        {
            get { return mScale.X; }
        }

        public float Height
        {
            get { return mUIObject[1].DrawRect.Height * mScale.Y; }
        }

        /// <summary>
        /// True once the button has (almost) finished sliding, so it can take taps.
        /// </summary>
        protected bool IsResting()
        {
            return mLerper.IsLerpAlmostComplete();
        }

        public bool IsButtonClicked(float _deltaTime, Vector2[] _multiTouchTapArray)
        {
            return IsButtonClicked(_deltaTime, _multiTouchTapArray, Vector2.Zero);
        }

        /// <summary>
        /// True when a tap lands on the button while it rests on screen. The tap is used up (moved
        /// far off screen) so other buttons reading the same array this frame ignore it. Entries with
        /// a negative X are no tap.
        /// </summary>
        public bool IsButtonClicked(float _deltaTime, Vector2[] _multiTouchTapArray, Vector2 _offset)
        {
            if (_multiTouchTapArray == null || !IsResting())
            {
                return false;
            }

            Vector2 centre = GetPos() + _offset;
            for (int i = 0; i < _multiTouchTapArray.Length; i++)
            {
                if (_multiTouchTapArray[i].X >= 0f
                    && MathStuff.CheckPointCollisionNonUniformScale(true, centre, Vector2.One, Width, Height, _multiTouchTapArray[i]))
                {
                    _multiTouchTapArray[i] = new Vector2(-2000f, -2000f);
                    return true;
                }
            }
            return false;
        }

        public void DrawButton(SpriteBatch _spriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont)
        {
            DrawButton(_spriteBatch, _spriteSheet, _gameFont, Vector2.Zero);
        }

        public void DrawButton(SpriteBatch _spriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            Vector2 centre = GetPos() + _offset;
            float capWidth = mUIObject[0].DrawRect.Width * mScale.Y;
            float middleWidth = System.Math.Max(0f, Width - capWidth * 2f);
            Vector2 topLeft = centre - new Vector2(Width * 0.5f, Height * 0.5f);

            mUIObject[0].Draw(_spriteBatch, _spriteSheet, topLeft, new Vector2(mScale.Y, mScale.Y), 0f, true, mUIObject[0].DrawRect, 1f, mUIObject[0].GetColour());
            mUIObject[1].Draw(_spriteBatch, _spriteSheet, topLeft + new Vector2(capWidth, 0), new Vector2(middleWidth / mUIObject[1].DrawRect.Width, mScale.Y), 0f, true, mUIObject[1].DrawRect, 1f, mUIObject[1].GetColour());
            mUIObject[2].Draw(_spriteBatch, _spriteSheet, topLeft + new Vector2(capWidth + middleWidth, 0), new Vector2(mScale.Y, mScale.Y), 0f, true, mUIObject[2].DrawRect, 1f, mUIObject[2].GetColour());

            if (_gameFont != null && !string.IsNullOrEmpty(mTitle))
            {
                Vector2 size = _gameFont.MeasureString(mTitle);
                _spriteBatch.DrawString(_gameFont, mTitle, centre, Color.White, 0f, size * 0.5f, mTextScale * 0.5f, SpriteEffects.None, 0f);
            }
        }
    }
}
