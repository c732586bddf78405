using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

/// <summary>
/// For viewing the leaderboard
/// </summary>

namespace PrilaTro
{
    /// <summary>
    /// The leaderboard screen: Setup, Update and Draw do nothing, and Update always returns true,
    /// so it never leaves by itself.
    /// </summary>
    class Leaderboard_Viewer
    {
        // Back button.
        UIButton mBack;
        /// <summary>
        /// The same speed the credits back button uses, though nothing here reads it.
        /// </summary>
        float mLerpSpeed = 1.7f;

        // if tutorial is currently lerping to the left ?
        bool mIsLerping;

        bool mIsSignIn;

        // Delay time.
        float mDelayTimer;

        TutorialBox tutorialbox;

        // List of manual items.
        Vector2 posText = new Vector2(350, 120);
        /// <summary>
        /// A fixed run of 40 characters; going by its name, it stands for line length, but nothing
        /// in this class uses it.
        /// </summary>
        string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float scale = 3;

        public Leaderboard_Viewer()
        {

        }

        /// <summary>
        /// Called to setup the leaderboard.
        /// </summary>
        /// <param name="_gameFont"></param>
        public void Setup(SpriteFont _gameFont)
        {
        }

        /// <summary>
        /// Updates the leaderboard; it always stays on this screen.
        /// </summary>
        /// <param name="_gameFont"></param>
        /// <param name="_deltaTime"></param>
        /// <param name="_multiTouchTapArray"></param>
        /// <param name="_multiTouchTouchArray"></param>
        /// <returns></returns>
        public bool Update(SpriteFont _gameFont,
                           float _deltaTime,
                           Vector2[] _multiTouchTapArray,
                           Vector2[] _multiTouchTouchArray)
        {

            return true;
        }

        /// <summary>
        /// Draws the leaderboard.
        /// </summary>
        /// <param name="_pointSpriteBatch"></param>
        /// <param name="_pointSpriteBatchToplayer"></param>
        /// <param name="_spriteSheet"></param>
        /// <param name="_HUDSheet"></param>
        /// <param name="_gameFont"></param>
        public void Draw(SpriteBatch _pointSpriteBatch,
                         SpriteBatch _pointSpriteBatchToplayer,
                         Texture2D _spriteSheet,
                         Texture2D _HUDSheet,
                         SpriteFont _gameFont)
        {

        }

    }
    /// <summary>
    /// A button paired with its own offset lerper; the drawn position is the lerp offset plus the
    /// caller's offset.
    /// </summary>
    internal class ManualItem
    {
        // Button.
        public UIButton mButton;
        public TutorialBox mTutBox;

        // Position of the button.
        public Vector2 mButtonPos = new Vector2();

        // Lerper of the button.
        public Lerp_OffsetManager mLerper = new Lerp_OffsetManager();

        public void SetupButtonLerper()
        {
            // The button lerps from (800, minus the screen height), above the top of the screen,
            // down to mButtonPos.
            mLerper.SetUpCustomLerp(new Vector2(800, -Game1.ReferenceScreenRes.Y), mButtonPos);
            mLerper.SetLerpSpeed(0.5f);
            // The button position is zeroed because the lerp offset passed in DrawButton gives the
            // full draw position.
            mButton.SetPos(Vector2.Zero);
        }

        public void UpdateLerper(float _deltaTime)
        {
            mLerper.UpdateLerp(_deltaTime);
        }

        public void DrawButton(SpriteBatch _pointSpriteBatch,
                               Texture2D _spriteSheet,
                               SpriteFont _gameFont,
                               Vector2 _offset)
        {
            // The offset is copied into a new Vector2 before the caller's offset is added.
            mButton.DrawButton(_pointSpriteBatch,
                               _spriteSheet,
                               _gameFont,
                               new Vector2(mLerper.Offset.X, mLerper.Offset.Y) + _offset);
        }
    }
}
