#region Using Statements
using UnityEngine;
#endregion

namespace Microsoft.Xna.Framework.Input.Touch
{
    #region TouchLocation Structure

    public struct TouchLocation
    {
        #region Public Fields

        public TouchLocationState State { get; set; }

		public Vector2 Position 
		{
			// Holds the engine X and the flipped Y, top-left origin as MouseState gives them. It
			// reads the live pointer, not a stored touch.
			get { return new Vector2(UnityEngine.Input.mousePosition.x, Screen.height - UnityEngine.Input.mousePosition.y); }
		}

        #endregion Public Fields
    }

    #endregion TouchLocation Structure
}
