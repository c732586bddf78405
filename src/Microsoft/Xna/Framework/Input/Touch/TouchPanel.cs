/*
 * Supplies touch state through the static GetState, which builds a new TouchCollection on every
 * call; instances hold no state.
 */
#region Using Statements

#endregion

namespace Microsoft.Xna.Framework.Input.Touch
{
    #region TouchPanel Class

    public class TouchPanel
    {
        public TouchPanel()
        {
        }

        #region Internal Methods

        internal static TouchCollection GetState()
        {
            return new TouchCollection();
        }

        #endregion Internal Methods
    }

    #endregion TouchPanel Class
}
