/*
 * Defines an achievement's on-screen icon and the progress bar drawn with it. Achievement_Entry
 * picks its 32-pixel icon cell from the HUD sheet by type, tests taps against it, and forwards
 * progress calls to its Achievement_ProgressBar. The bar keeps a queued amount apart from the
 * shown percentage: AmountAddToTheBar only adds to the queue, and UpdateAndAnimateXPBar moves it
 * into the percentage over later frames. SetFull marks the bar complete, which switches the entry
 * to full-colour drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class Achievement_Entry : GameObject
    {
        public AchievementType mAchievementType;
        /// <summary>
        /// Zero draws the dimmed icon with its bar until the entry is unlocked; any other value
        /// always draws the icon in full colour.
        /// </summary>
        public int mDirectional;

        public Achievement_ProgressBar mProgressBar = new Achievement_ProgressBar();

        public Achievement_Entry(AchievementType _achievementType, Vector2 _location)
        {
            mAchievementType = _achievementType;
            mDirectional = 0;
            DrawRect = GetDrawRectangleForAChievement();
            SetDrawOriginToCentre();
            vLocation = _location;
            // At scale 0.4 the bar is 80 times the screen ratio long, 4 high, and has a speed of
            // 100.
            mProgressBar.CreateProgressBar(0.4f, 200f, 10f, 250f,new Color(1f,1f,0f,1f));
        }

        internal static float Width = 32f;

        public bool IsEntryClicked(Vector2[] _multiTouchTapArray,Vector2 _offSet)
        {
            bool check = false;

            // Tap slots with an X of 0 or less are skipped; the first tap that hits the icon at
            // its offset position returns true.
            for (int i = 0; i < _multiTouchTapArray.Length; i++)
            {
                if (_multiTouchTapArray[i].X > 0f)
                {
                    check = MathStuff.CheckPointCollision(true, vLocation + _offSet, scale, DrawRect.Width, DrawRect.Height, _multiTouchTapArray[i]);
                    if (check)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Afterwards UpdateEntry and DrawSelectedEntry skip the bar, while the other members use
        /// mProgressBar directly and need it to exist.
        /// </summary>
        public void TurnOffProgressBar()
        {
            mProgressBar = null;
        }

        public void AmountAddToProgressBar(float _amount)
        {
            mProgressBar.AmountAddToTheBar(_amount);
        }

        public bool IsAchievementUnlocked()
        {
          // Unlocked means the bar's full flag is set, not that the animated percentage has
          // reached 1.
          return  mProgressBar.IsLevelUp();
        }

        public void SetAchievementToUnlocked()
        {
            // The flag is set before 1 is queued, and a full bar stops updating, so the percentage
            // is not animated up; drawing relies on the flag alone.
            mProgressBar.SetFull(true);
            mProgressBar.AmountAddToTheBar(1f);
        }
        public float GetProgressValue()
        {
            return  mProgressBar.GetProgressValue();
        }

        public void SwichToSelectedView()
        {
            // Resizes the same bar for the detail view and keeps its progress: 200 by 10 at scale
            // 1, with speed 100, the same rate the list bar gets from 250 at 0.4.
            mProgressBar.CreateProgressBar(1f, 200f, 10f, 100f, new Color(1f, 1f, 0f, 1f));
        }

        public void UpdateEntry(float _deltaTime)
        {
            if (mProgressBar != null)
            {
                mProgressBar.UpdateAndAnimateXPBar(_deltaTime);
            }
        }

        public void DrawAchievementEntry(SpriteBatch _pointSpriteBatch, Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            if (mDirectional == 0)
            {
                if (mProgressBar.IsLevelUp())
                {
                    Draw(_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1, Color.White);
                }
                else
                {
                    Draw(_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1, new Color(0.1f,0.1f,0.1f));
                    mProgressBar.DrawProgressXPBar(_pointSpriteBatch, _spriteSheet, _gameFont,vLocation + _offset + new Vector2(-40f * Game1.ScreenRationReductionMultiplier.Y, 40f));
                }
            }
            else
            {
                Draw(_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1, Color.White); 
            }
        }


        public void DrawSelectedEntry(SpriteBatch _pointSpriteBatch, Texture2D _HUDSheet,Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            if(mProgressBar == null)
            {
                return;
            }

            if (!mProgressBar.IsLevelUp())
            {
                Draw(_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1, Color.Gray);
                mProgressBar.DrawProgressXPBar(_pointSpriteBatch, _spriteSheet, _gameFont, vLocation + _offset + new Vector2(-100f * Game1.ScreenRationReductionMultiplier.Y, 90f * Game1.ScreenRatioUpwardsMultiplier.Y));
            }
            else
            {
                Draw(_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1, Color.White);
            }
           
        }

        private Rectangle GetDrawRectangleForAChievement()
        {

            int i = (int)mAchievementType;
            int Column = 0;
            int Row = 0;
            // Icons sit in rows of ten cells with a 33-pixel pitch starting at x 695; type 12
            // lands in column 2, row 1, giving Rectangle(761, 33, 32, 32).
            Column = i % 10;
            Row = i / 10;

            Rectangle mPortraitSheetRectTemp = new Rectangle(695 + Column * 33, 0 + 33 * Row, 32, 32);
            return mPortraitSheetRectTemp;
        }
    }

    class Achievement_ProgressBar : GameObject
    {
        public float mCurrentPercentage;
        private float mPercentageAmountToAdd;
        private bool mIsFull;

        private Color mBarColor;
        private float mBarLength;
        private float mBarHeight;
        private float mBarSpeed;

        private Vector2 mScale = new Vector2(0.5f, 0.5f);

        public Achievement_ProgressBar()
        {
            DrawOrigin = new Vector2(0.5f, 0.5f);
            mBarLength = 100f;
            mBarHeight = 5f;
            mBarSpeed = 100f;
            mBarColor = new Color(0.33f, 0.33f, 0.33f, 1f);
            mCurrentPercentage = 0f;
        }

        public void CreateProgressBar(float _scaleFactorForBar, float _barLength, float _barHeight, float _barSpeed,Color _barColor)
        {
            // Only the length follows the screen ratio; height and speed scale by the factor
            // alone.
            mBarLength = _barLength * _scaleFactorForBar * Game1.ScreenRationReductionMultiplier.Y;
            mBarHeight = _barHeight * _scaleFactorForBar;
            mBarSpeed = _barSpeed * _scaleFactorForBar;
            mBarColor = _barColor;
        }

        public void AmountAddToTheBar(float _percentageAmount)
        {
            mPercentageAmountToAdd += _percentageAmount;
        }

        public bool IsLevelUp()
        {
            return mIsFull;
        }

        public void SetFull(bool _flag)
        {
            mIsFull = _flag;
        }

        public float GetProgressValue()
        {
            return mCurrentPercentage;
        }

        public void UpdateAndAnimateXPBar(float _deltaTime)
        {
            if (mIsFull)
            {
                return;
            }

            if (mPercentageAmountToAdd > 0f)
            {
                // The step is speed times elapsed time, clamped to the pending amount: at speed
                // 100 and 0.016 s the step is 1.6, so a pending 0.4 is applied in one frame. A
                // step that would push the fill past 1 is not applied and stays pending, so a bar
                // at 0.9 with 0.2 pending stays at 0.9.
                float percentage = mBarSpeed * _deltaTime;

                if (mPercentageAmountToAdd - percentage < 0f)
                {
                    percentage = mPercentageAmountToAdd;
                }

                if (mCurrentPercentage + percentage <= 1f)
                {
                    mCurrentPercentage += percentage;
                    mPercentageAmountToAdd -= percentage;
                }
            }
        }

        public void DrawProgressXPBar(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 _offSet)
        {
            // Three layers stretch Game1.WhitePixelRect by a size vector: a grey frame 6 larger
            // and shifted left by 3, a black track, and a fill whose width is mCurrentPercentage
            // times the bar length. The origin (0, 0.5) anchors each layer on its left edge,
            // centred vertically.
            Draw(pointspritebatch, SpriteSheet, _offSet - new Vector2(3f, 0f), new Vector2(mBarLength + 6, mBarHeight + 6), 0f, true, Game1.WhitePixelRect, 1, new Color(0.33f, 0.33f, 0.33f, 1f), new Vector2(0f, 0.5f));
            Draw(pointspritebatch, SpriteSheet, _offSet, new Vector2(mBarLength, mBarHeight), 0f, true, Game1.WhitePixelRect, 1, Color.Black, new Vector2(0f, 0.5f));
            Draw(pointspritebatch, SpriteSheet, _offSet, new Vector2(mCurrentPercentage * mBarLength, mBarHeight), 0f, true, Game1.WhitePixelRect, 1, mBarColor, new Vector2(0f, 0.5f));      
        }  
    }
}
