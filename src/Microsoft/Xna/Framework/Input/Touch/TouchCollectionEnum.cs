/*
 * Steps through a TouchLocation array in order as a standard enumerator. The index starts at -1,
 * before the first element. MoveNext advances the index and reports whether it still lies inside
 * the array. Current reads the element at that index.
 */
#region Using Statements

using System;
using System.Collections;
using System.Collections.Generic;


#endregion

namespace Microsoft.Xna.Framework.Input.Touch
{
    #region TouchCollectionEnum Class

    public class TouchCollectionEnum : IEnumerator<TouchLocation>
    {
        private int position = -1;
        public TouchLocation[] _touches;

        public TouchCollectionEnum(TouchLocation[] list)
        {
            _touches = list;
        }

        #region IEnumerator<TouchLocation> Members

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            position++;
            // For a two-element array, successive calls leave the index at 0, 1 and 2, returning
            // true, true and then false.
            return (position < _touches.Length);
        }

        public void Reset()
        {
            position = -1;
        }

        public TouchLocation Current
        {
            get
            {
                // Reading Current before the first MoveNext or after the end hits a bad index;
                // that error is rethrown as InvalidOperationException, as the IEnumerator contract
                // expects.
                try
                {
                    return _touches[position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        #endregion IEnumerator<TouchLocation> Members

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion IDisposable Members
    }

    #endregion TouchCollectionEnum Class
}
