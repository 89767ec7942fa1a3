using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Globalization;

namespace DotNetPluginCommon
{
    /// <summary>
    /// Static cache in front of the host's option store. Cache keys are bare option names while the
    /// store gets OptionsPrefix + name, and UserLevel is not part of the key, so set both before
    /// the first read or write.
    /// </summary>
    public class PluginSettings
    {
        public static string OptionsPrefix;
        public static bool UserLevel;

        private static Dictionary<string, string> _OptionValuesCache;

        /// <summary>
        /// Defaults are no prefix and user-level storage.
        /// </summary>
        static PluginSettings()
        {
            _OptionValuesCache = new Dictionary<string, string>();
            OptionsPrefix = "";
            UserLevel = true;
        }

        protected static void UpdateOptionValue(string OptionName, object OptionValue)
        {
            string value;

            // Dictionary.Add throws on an existing key, so the old entry is removed first.
            if(_OptionValuesCache.TryGetValue(OptionName, out value))
                _OptionValuesCache.Remove(OptionName);

            // A null OptionValue throws here, after the old cache entry is already gone and before
            // anything is stored.
            value = OptionValue.ToString();
            _OptionValuesCache.Add(OptionName, value);

            LanlafenAPI.UpdateOptionValue(OptionsPrefix + OptionName, value, UserLevel);
        }

        protected static bool GetBooleanOptionValue(string OptionName)
        {
            return GetBooleanOptionValue(OptionName, false);
        }

        protected static bool GetBooleanOptionValue(string OptionName, bool DefaultValue)
        {
            string storedValue;
            System.Text.StringBuilder builder;
            bool result;

            // Cached booleans are always the text of a parsed bool or of the default, so
            // Convert.ToBoolean reads them back.
            if (_OptionValuesCache.TryGetValue(OptionName, out storedValue))
                return Convert.ToBoolean(storedValue);

            builder = new StringBuilder(256);
            if (LanlafenAPI.GetOptionValue(OptionsPrefix + OptionName, UserLevel, builder))
            {
                storedValue = builder.ToString();

                // Stored text that Boolean.TryParse rejects falls back to the default, and that
                // default is what gets cached.
                if (!Boolean.TryParse(storedValue, out result))
                    result = DefaultValue;

                _OptionValuesCache.Add(OptionName, result.ToString());

                return result;
            }
            else
            {
                    // SAVE DEFAULT IN CACHE
                _OptionValuesCache.Add(OptionName, DefaultValue.ToString());

                    // RETURN DEFAULT
                return DefaultValue;
            }
        }

        protected static int GetIntegerOptionValue(string OptionName, int DefaultValue)
        {
            string storedValue;
            System.Text.StringBuilder builder;
            int result;

            // The cache only holds text formatted from an int, so Convert.ToInt32 parses it back.
            // Stored "12x" fails to parse, so the default is cached instead.
            if (_OptionValuesCache.TryGetValue(OptionName, out storedValue))
                return Convert.ToInt32(storedValue);

            builder = new StringBuilder(256);
            if (LanlafenAPI.GetOptionValue(OptionsPrefix + OptionName, UserLevel, builder))
            {
                storedValue = builder.ToString();

                if (!Int32.TryParse(storedValue, out result))
                    result = DefaultValue;

                _OptionValuesCache.Add(OptionName, result.ToString());

                return result;
            }
            else
            {
                // SAVE DEFAULT IN CACHE
                _OptionValuesCache.Add(OptionName, DefaultValue.ToString());

                // RETURN DEFAULT
                return DefaultValue;
            }
        }
        
        /// <summary>
        /// A missing option returns an empty string and caches it, so later calls return empty
        /// without asking the store.
        /// </summary>
        protected static string GetStringOptionValue(string OptionName)
        {
            string storedValue;
            System.Text.StringBuilder builder;

            if (_OptionValuesCache.TryGetValue(OptionName, out storedValue))
                return storedValue;

            builder = new StringBuilder(256);
            if (LanlafenAPI.GetOptionValue(OptionsPrefix + OptionName, UserLevel, builder))
            {
                storedValue = builder.ToString();
                _OptionValuesCache.Add(OptionName, storedValue);
                return storedValue;
            }
            else
            {
                    // SAVE NOTHING IN CACHE
                _OptionValuesCache.Add(OptionName, "".ToString());
                    // RETURN DEFAULT
                return String.Empty;
            }
        }

        /// <summary>
        /// Get option value stored based on unicode encoding.
        /// </summary>
        /// <param name="OptionName">The option name in Lanlafen options table.</param>
        /// <returns>The unicode string value stored in the database.</returns>
        protected static string GetUnicodeStringOptionValue(string OptionName)
        {
            // This method reads the cache but never adds to it, so each miss goes to the store.
            // Null comes back when the option is missing or does not decode.
            string returnValue;
            if (_OptionValuesCache.TryGetValue(OptionName, out returnValue))
                return returnValue;
            return LanlafenAPIExtender.UnicodeGetOptionValue(OptionsPrefix + OptionName, UserLevel);
        }
        /// <summary>
        /// Set an option's value based on unicode encoding.
        /// </summary>
        /// <param name="OptionName">The option name in Lanlafen options table.</param>
        /// <param name="OptionValue">The value to store.</param>
        protected static void UpdateUnicodeOptionValue(string OptionName, object OptionValue)
        {
            string result;

            // Dropping the cached entry makes later reads fetch the newly stored value instead of
            // the old one.
            if (_OptionValuesCache.TryGetValue(OptionName, out result))
                _OptionValuesCache.Remove(OptionName);

            // UnicodeUpdateOptionValue will encode the value
            LanlafenAPIExtender.UnicodeUpdateOptionValue(OptionsPrefix + OptionName, OptionValue.ToString(), UserLevel);
        }

        /// <summary>
        /// Parsing and caching both use the current culture, so cached text round-trips through
        /// Convert.ToDecimal. Under a comma-decimal culture 1.5 is cached as "1,5" and still parses
        /// back.
        /// </summary>
        protected static decimal GetDecimalOptionValue(string OptionName, decimal DefaultValue)
        {
            string storedValue;
            System.Text.StringBuilder builder;
            decimal result;

            if (_OptionValuesCache.TryGetValue(OptionName, out storedValue))
                return Convert.ToDecimal(storedValue);

            builder = new StringBuilder(256);
            if (LanlafenAPI.GetOptionValue(OptionsPrefix + OptionName, UserLevel, builder))
            {
                storedValue = builder.ToString();

                if (!decimal.TryParse(storedValue, out result))
                    result = DefaultValue;

                _OptionValuesCache.Add(OptionName, result.ToString());

                return result;
            }

            // SAVE DEFAULT IN CACHE
            _OptionValuesCache.Add(OptionName, DefaultValue.ToString());

            // RETURN DEFAULT
            return DefaultValue;
        }
    }

    /// <summary>
    /// A collection of functions that extend Lanlafen APIs.
    /// </summary>
    public class LanlafenAPIExtender
    {
        /// <summary>
        /// Uses Lanlafen's option methods to save an Unicode string in the database.
        /// </summary>
        /// <param name="OptionName">Name of the option.</param>
        /// <param name="OptionValue">The Unicode string to save as the value for the option.</param>
        /// <param name="bUserLevel">If true, the value is saved at the user level, otherwise it is saved at the system level.</param>
        /// <returns>True if the operation succeeds, otherwise false.</returns>
        public static bool UnicodeUpdateOptionValue(string OptionName, string OptionValue, bool bUserLevel)
        {
            // The value is stored as four hex digits per character, so it must be shorter than 63
            // characters or EncodeStringToHex throws.
            return LanlafenAPI.UpdateOptionValue(OptionName, EncodeStringToHex(OptionValue), bUserLevel);
        }
        /// <summary>
        /// Uses Lanlafen's option methods to append a string to another Unicode string stored in the database.
        /// </summary>
        /// <param name="OptionName">Name of the option.</param>
        /// <param name="OptionValue">The Unicode string to append to the option value.</param>
        /// <param name="bUserLevel">If true, the value is appended at the user level, otherwise it is saved at the system level.</param>
        /// <returns>True if the operation succeeds, otherwise false.</returns>
        public static bool UnicodeAppendOptionValue(string OptionName, string OptionValue, bool bUserLevel)
        {
            // Only the appended text is hex-encoded, and it must be shorter than 63 characters.
            return LanlafenAPI.AppendOptionValue(OptionName, EncodeStringToHex(OptionValue), bUserLevel);
        }

        /// <summary>
        /// Retrieves a Unicode string stored in the database as the option's value.
        /// </summary>
        /// <param name="OptionName">The name of the option.</param>
        /// <param name="bUserLevel">If true, retrieves the value that is stored at the user level, otherwise it retrieves the value stored at the system level.</param>
        /// <returns>The Unicode string that is retrieved from the database on success, otherwise null.</returns>
        public static string UnicodeGetOptionValue(string OptionName, bool bUserLevel)
        {
            System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder(256);

            // Null is returned both when the host call reports failure and when the stored text
            // does not decode. Callers cannot tell the two apart.
            if (LanlafenAPI.GetOptionValue(OptionName, bUserLevel, tempBuilder))
            {
                // try to decode the input and return it
                try
                {
                    // Any decoding exception, such as a length that is not a multiple of 4, is
                    // swallowed and ends in null.
                    return DecodeStringFromHex(tempBuilder.ToString());
                }
                catch { }
            }

            // on failure return null
            return null;
        }

        /// <summary>
        /// Retrieves a Unicode string stored in the database as the option's value.
        /// </summary>
        /// <param name="OptionName">The name of the option.</param>
        /// <param name="bUserLevel">If true, retrieves the value that is stored at the user level, otherwise it retrieves the value stored at the system level.</param>
        /// <param name="nIndex">When the value is a semicolon separate array, the index of the string to be retrieved.</param>
        /// <returns>The Unicode string that is retrieved from the database on success, otherwise null.</returns>
        public static string UnicodeGetOptionValueAt(string OptionName, bool bUserLevel, int nIndex)
        {
            System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder(256);

            // nIndex picks one element of a semicolon-separated value, and only that element is
            // hex-decoded.
            if (LanlafenAPI.GetOptionValueAt(OptionName, bUserLevel, nIndex, tempBuilder))
            {
                // try to decode the input and return it
                try
                {
                    return DecodeStringFromHex(tempBuilder.ToString());
                }
                catch { }
            }

            // on failure return null
            return null;
        }

        /// <summary>
        /// Encodes a string into a new string that contains hex codes of the input's characters.
        /// </summary>
        /// <param name="strInput">The string to be encoded.</param>
        /// <returns>A string of hex codes, where each four characters, in hex code format, represent an input character.</returns>
        public static string EncodeStringToHex(string strInput)
        {
            // Each character becomes four hex digits, so 62 characters give 248 digits. Empty
            // input returns an empty string, and null throws on Length.
            if (strInput.Length >= 63)
                throw new Exception("EncodeStringToHex only supports inputs with length lesser than 63 characters.");

            string retValue = "";

            for (int i = 0; i < strInput.Length; ++i)
            {
                // X4 writes the UTF-16 code unit as four uppercase hex digits, so 'A' becomes
                // "0041". A surrogate pair becomes two groups.
                retValue += String.Format("{0:X4}", (int)strInput[i]);
            }

            return retValue;
        }

        /// <summary>
        /// Decodes a string that contains character hex codes.
        /// </summary>
        /// <param name="strEncodedInput">The string to be decoded.</param>
        /// <returns>A string that contains the characters equivalent to hex codes in the input encoded string.</returns>
        public static string DecodeStringFromHex(string strEncodedInput)
        {
            // Only whole four-digit groups are accepted. Eight digits decode to 2 characters, and
            // six digits throw.
            if ((strEncodedInput.Length % 4) != 0)
                throw new Exception("Encoded strings should be multiplicands of 4.");

            string retValue = "";

            for (int i = 0; i < strEncodedInput.Length / 4; ++i)
            {
                string strCharacterCode = strEncodedInput.Substring(i*4, 4);
                int nCharacterCode;

                // A group that is not valid hex leaves nCharacterCode at 0, giving the character
                // U+0000 rather than an exception.
                int.TryParse(strCharacterCode, NumberStyles.AllowHexSpecifier, null, out nCharacterCode);

                retValue += (char)nCharacterCode;
            }

            return retValue;
        }

    }
}
