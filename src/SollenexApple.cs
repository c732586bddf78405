/*
 * Service object reached through the static mInstance. Every method body here is empty: the void
 * methods do nothing and the getters return fixed values. Callers therefore get user ID 0, an
 * empty username and a ready flag of false, and apiInitialized stays false unless something
 * outside sets it. The KeenAddEvent overloads each take a field name plus either a single value or
 * an array of values. The value types are string, char, bool, int, long, float, double and
 * DateTime; char has no array form.
 */
using System;

namespace PrilaTro
{
    public class SollenexApple
    {
        /////////////////////////
        //..New Public Fields..//
        /////////////////////////
        public bool apiInitialized = false;

        private string mTableName;

        public SollenexApple()
        {
        }

        /// <summary>
        /// The field initializer runs before the type is first used, so mInstance holds an instance
        /// from the start. The field is public and writable, so it can be replaced.
        /// </summary>
        public static SollenexApple mInstance = new SollenexApple();

        //////////////////////
        //..Public Methods..//
        //////////////////////

        /// <param name="_gameInstance">
        /// A <see cref="Game1"/>
        /// </param>
        public void InitMetrics(Game1 _gameInstance)
        {
        }

        public void CheckIfUserHasItem(string identifier)
        {
        }

        public void RequestUserInventory()
        {
        }

        public void InitSollenexAPI()
        {
        }

        /// <summary>
        /// Returns 0 whatever the sign-in state.
        /// </summary>
        public long GetUserID()
        {
            return 0;

        }

        /// <summary>
        /// Returns an empty string, never null.
        /// </summary>
        public string GetUsername()
        {

            return String.Empty;

        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool GetReadyFlag()
        {
            return false;

        }

        public void OpenSollenexWindow()
        {
        }

        public void SubmitStats(string _statName, int _value)
        {
        }

        #region Methods - missing Body

        public void SubmitNumOfUncutDice(string _productID, int _quantity)
        {
        }

        #endregion

        #region Keen Instance Part

        public void KeenStart(string _tableName)
        {
        }

        public void KeenClose()
        {
        }

        public void KeenAddEvent(string _field, DateTime _utc)
        {
        }

        public void KeenAddEvent(string _field, DateTime[] _utc)
        {
        }

        public void KeenAddEvent(string _field, string _output)
        {
        }

        public void KeenAddEvent(string _field, string[] _output)
        {
        }

        public void KeenAddEvent(string _field, char _output)
        {
        }

        public void KeenAddEvent(string _field, bool _output)
        {
        }

        public void KeenAddEvent(string _field, bool[] _output)
        {
        }

        public void KeenAddEvent(string _field, int _output)
        {
        }

        public void KeenAddEvent(string _field, int[] _output)
        {
        }

        public void KeenAddEvent(string _field, long _output)
        {
        }

        public void KeenAddEvent(string _field, long[] _output)
        {
        }

        public void KeenAddEvent(string _field, float _output)
        {
        }

        public void KeenAddEvent(string _field, float[] _output)
        {
        }

        public void KeenAddEvent(string _field, double _output)
        {
        }

        public void KeenAddEvent(string _field, double[] _output)
        {
        }

        #endregion

        #region Methods

        public void RegisterListener()
        {
        }

        #endregion

    }
}
