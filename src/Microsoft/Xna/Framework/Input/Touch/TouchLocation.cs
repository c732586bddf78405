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
			// Holds the flipped Y first and the engine X second. It reads the live pointer, not a
			// stored touch.
			get { return new Vector2(Screen.height - UnityEngine.Input.mousePosition.y, UnityEngine.Input.mousePosition.x); }
		}

        #endregion Public Fields
    }

    #endregion TouchLocation Structure
}
