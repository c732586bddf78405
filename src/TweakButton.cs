using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// A menu button holding a value: a tap on its left half steps the value down by mStepValue, a
    /// tap on its right half steps it up, within mMinLimit and mMaxLimit (both included). When
    /// cyclic, stepping past one limit wraps to the other.
    /// </summary>
    public class TweakButton : UIButton
    {
        public enum BUTTON_TYPE
        {
            NONE,
            LEFT,
            RIGHT
        }

        public float mCurrentValue;
        public float mStepValue = 1f;
        public float mMinLimit;
        public float mMaxLimit;
        private bool mCyclic;

        public TweakButton(Vector2 _pos, Vector2 _scale)
            : base(_pos, _scale)
        {
        }

        public float GetCurrentValue()
        {
            return mCurrentValue;
        }

        public void SetCyclicflag(bool _cyclic)
        {
            mCyclic = _cyclic;
        }

        public void SetButtorColor(UIObject.BUTTON_COLOR _color)
        {
            SetButtonColor(_color);
        }

        public void SetLerper(UIObject.LERP_TYPE _lerpType, float _speed)
        {
            SetupLerper(_lerpType, _speed);
        }

        public void UpdateLearper(float _deltaTime)
        {
            UpdateLerper(_deltaTime);
        }

        public BUTTON_TYPE UpdateOption(float _deltaTime, Vector2[] _multiTouchTapArray)
        {
            return UpdateOption(_deltaTime, _multiTouchTapArray, Vector2.Zero);
        }

        public BUTTON_TYPE UpdateOption(float _deltaTime, Vector2[] _multiTouchTapArray, Vector2 _offset)
        {
            if (_multiTouchTapArray == null || !IsResting())
            {
                return BUTTON_TYPE.NONE;
            }

            Vector2 centre = GetPos() + _offset;
            for (int i = 0; i < _multiTouchTapArray.Length; i++)
            {
                Vector2 tap = _multiTouchTapArray[i];
                // The arrows' glyphs, drawn at the font's size (16 at text scale 2) from just inside
                // each end, run past the ends, so the box reaches a glyph's size further each way.
                if (tap.X >= 0f && MathStuff.CheckPointCollisionNonUniformScale(true, centre, Vector2.One, Width + 16f * mTextScale, Height, tap))
                {
                    _multiTouchTapArray[i] = new Vector2(-2000f, -2000f);
                    if (tap.X < centre.X)
                    {
                        Step(-mStepValue);
                        return BUTTON_TYPE.LEFT;
                    }
                    Step(mStepValue);
                    return BUTTON_TYPE.RIGHT;
                }
            }
            return BUTTON_TYPE.NONE;
        }

        private void Step(float _amount)
        {
            mCurrentValue += _amount;
            if (mCurrentValue > mMaxLimit)
            {
                mCurrentValue = mCyclic ? mMinLimit : mMaxLimit;
            }
            else if (mCurrentValue < mMinLimit)
            {
                mCurrentValue = mCyclic ? mMaxLimit : mMinLimit;
            }
        }

        public void DrawTweakButton(SpriteBatch _spriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont)
        {
            DrawTweakButton(_spriteBatch, _spriteSheet, _gameFont, Vector2.Zero);
        }

        public void DrawTweakButton(SpriteBatch _spriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            DrawButton(_spriteBatch, _spriteSheet, _gameFont, _offset);
            if (_gameFont != null)
            {
                Vector2 centre = GetPos() + _offset;
                Vector2 arrowSize = _gameFont.MeasureString("<");
                _spriteBatch.DrawString(_gameFont, "<", centre - new Vector2(Width * 0.5f - arrowSize.X, 0), Color.White, 0f, arrowSize * 0.5f, mTextScale * 0.5f, SpriteEffects.None, 0f);
                _spriteBatch.DrawString(_gameFont, ">", centre + new Vector2(Width * 0.5f - arrowSize.X, 0), Color.White, 0f, arrowSize * 0.5f, mTextScale * 0.5f, SpriteEffects.None, 0f);
            }
        }
    }
}
