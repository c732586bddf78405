using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input.Touch
{
    /// <summary>
    /// The touches of one frame. A collection made with no touches is empty.
    /// </summary>
    public struct TouchCollection : IEnumerable<TouchLocation>
    {
        private TouchLocation[] touches;

        public TouchCollection(TouchLocation[] touches)
        {
            this.touches = touches;
        }

        public int Count
        {
            get { return touches == null ? 0 : touches.Length; }
        }

        public TouchCollectionEnum GetEnumerator()
        {
            return new TouchCollectionEnum(touches ?? new TouchLocation[0]);
        }

        IEnumerator<TouchLocation> IEnumerable<TouchLocation>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
