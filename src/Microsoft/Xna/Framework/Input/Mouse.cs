/*
 * GetState returns the default value of a static field, and the MouseState it returns reads live
 * engine input in its properties.
 */
#region Using Statements
#endregion

namespace Microsoft.Xna.Framework.Input
{
    #region Mouse Class

    public static class Mouse
    {
        static MouseState mMouseState;

        static Mouse()
        {
        }

        public static MouseState GetState()
        {
            return mMouseState;
        }

        public static void SetPosition(int x, int y)
        {
        }
    }

    #endregion Mouse Class
}
