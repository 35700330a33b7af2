/*
 * Wraps Unity PlayerPrefs as a typed key-value store with two shared instances: AccountDependent
 * prefixes each key with the current Game.Id, and Common uses keys unchanged. Each load first
 * checks that the prefixed key exists and returns the caller's default if it does not. Enums and
 * bools are stored as ints and longs as strings. The static Reset and Save act on all of
 * PlayerPrefs whichever instance is used.
 */
using System;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    public class SharedData
    {
        #region static
        /// <summary>
        /// Account dependent - it will be necessary to log in to access data from a different computer.
        /// </summary>
        public static readonly SharedData AccountDependent = new SharedData(true);

        /// <summary>
        /// Common - data will not disappear when user log out.
        /// </summary>
        public static readonly SharedData Common = new SharedData(false);
        #endregion

        #region construction
        private SharedData (bool usePlayerId)
        {
            _usePlayerId = usePlayerId;
        }
        #endregion

        #region public
        public void SaveEnum<T> (string key, T value)
        {
            // T must be an enum with an int underlying type, because the value is unboxed to int
            // through object.
            PlayerPrefs.SetInt (GetFullKey (key), (int)(object)value);
        }

        public T LoadEnum<T> (string key, T defaultValue)
        {
            if (!Contains (key)) {
                return defaultValue;
            }
            var value = PlayerPrefs.GetInt (GetFullKey (key));
            // Check if the value is in the Enum list and return the relevant value.
            if (!Enum.IsDefined(typeof(T), value))
            {
                Logger.Warning("no enum for saved value " + value);
                return defaultValue;
            }

            return (T)(object)value;
        }

        public float LoadFloat (string key, float defaultValue)
        {
            return Contains(key) ? PlayerPrefs.GetFloat (GetFullKey (key)) : defaultValue;
        }

        public void SaveFloat (string key, float value)
        {
            PlayerPrefs.SetFloat (GetFullKey (key), value);
        }

        public int LoadInt (string key, int defaultValue)
        {
            return Contains (key) ? PlayerPrefs.GetInt (GetFullKey (key)) : defaultValue;
        }

        public void SaveInt (string key, int value)
        {
            PlayerPrefs.SetInt (GetFullKey (key), value);
        }
        
        public bool LoadBool (string key, bool defaultValue = false)
        {
            // Any positive int reads as true and zero or a negative reads as false, which matches
            // SaveBool's 1 and 0.
            return Contains(key) ? (PlayerPrefs.GetInt (GetFullKey (key)) > 0) : defaultValue;
        }

        public void SaveBool (string key, bool value)
        {
            SaveInt (key, value ? 1 : 0);
        }
        
        public string LoadString (string key, string defaultValue)
        {
            return Contains (key) ? PlayerPrefs.GetString (GetFullKey (key)) : defaultValue;
        }

        public void SaveString (string key, string value)
        {
            PlayerPrefs.SetString (GetFullKey (key), value);
        }

        public void SaveLong (string key, long value)
        {
            // Stored as text because PlayerPrefs has no 64-bit integer setter.
            SaveString (key, value.ToString ());
        }

        public long LoadLong (string key, long defaultValue)
        {
            // A missing key yields the default's own text, which parses back to the default.
            var raw = LoadString (key, defaultValue.ToString ());
            long value;

            var isParsed = long.TryParse (raw, out value);
            if (isParsed) {
                return value;
            }

            Logger.WarningFormat ("SharedData.LoadLong cannot parse {0}", raw);

            Logger.Error ("SharedData.LoadLong cannot parse");
            // The unparsable entry is removed, so later loads return the default without logging
            // again.
            Delete(key);

            return defaultValue;
        }

        public bool Contains (string key)
        {
            return PlayerPrefs.HasKey (GetFullKey (key));
        }

        public void Delete (string key)
        {
            PlayerPrefs.DeleteKey (GetFullKey (key));
        }
        #endregion


        #region private
        private string GetFullKey(string key)
        {
            // The Common instance uses the key as given.
            if (!_usePlayerId) {
                return key;
            }

            if (Game.Id == 0) {
                Logger.Warning("SharedData.GetFullKey game id is 0");
            }

            // For example, Game.Id 42 and key "coins" give "game42_coins"; when Id is 0 the key
            // still gets the "game0_" prefix after the warning.
            return "game" + Game.Id + "_" + key;
        }
        #endregion

        #region static
        public static void Reset()
        {
            // Clears every PlayerPrefs key, including the keys of both instances and any keys
            // written elsewhere.
            PlayerPrefs.DeleteAll();
        }

        public static void Save()
        {
            // Writes pending PlayerPrefs changes to storage.
            PlayerPrefs.Save();
        }
        #endregion

        /// <summary>
        /// Set once in the constructor; it is true only for AccountDependent.
        /// </summary>
        private readonly bool _usePlayerId;
    }
}
