/*
 * Converts loosely typed values into primitives by parsing their ToString text, and never lets a
 * failed conversion escape. Where a one-argument overload exists, it forwards to the two-argument
 * overload with a zero, empty or Guid.Empty default. The two-argument overload starts from that
 * default and keeps it whenever parsing throws. Comma-separated strings are split, and each piece
 * is converted on its own through the same single-value methods.
 */
using System;
using System.Linq;

namespace MitaRex.Framework
{
	internal class PrimitiveConvert
	{
        #region Guid

        public static Guid ToGuid(object val)
        {
            return ToGuid(val, Guid.Empty);
        }

        /// <summary>
        /// There is no null check here: a null val makes ToString throw, the empty catch absorbs
        /// it, and defaultValue is returned. Accepted text is whatever the Guid string constructor
        /// accepts, such as 32 hex digits with or without hyphens or braces.
        /// </summary>
        public static Guid ToGuid(object val, Guid defaultValue)
        {
            Guid ret = defaultValue;
            try
            {
                ret = new Guid(val.ToString());
            }
            catch { }

            return ret;
        }
        #endregion

        #region Int32

        public static int ToInt(object val)
        {
            return ToInt(val, 0);
        }

        /// <summary>
        /// Parses with the current culture's number format; text with decimals such as "1.5", or a
        /// number beyond the Int32 range, throws and leaves defaultValue in place.
        /// </summary>
        public static int ToInt(object val, int defaultValue)
        {
            int ret = defaultValue;
            if (val != null)
            {
                try
                {
                    ret = int.Parse(val.ToString());
                }
                catch { }
            }

            return ret;
        }

        #endregion

        #region Int64

        public static long ToLong(object val)
        {
            return ToLong(val, 0);
        }

        public static long ToLong(object val, long defaultValue)
        {
            long ret = defaultValue;
            if (val != null)
            {
                try
                {
                    ret = long.Parse(val.ToString());
                }
                catch { }
            }
            return ret;
        }

        #endregion

        #region Decimal

        public static decimal ToDecimal(object val)
        {
            return ToDecimal(val, decimal.Zero);
        }

        public static decimal ToDecimal(object val, decimal defaultValue)
        {
            decimal ret = defaultValue;
            if (val != null)
            {
                try
                {
                    ret = decimal.Parse(val.ToString());
                }
                catch { }
            }
            return ret;
        }

        #endregion

        #region Double

        public static double ToDouble(object val)
        {
            return ToDouble(val, 0);
        }

        public static double ToDouble(object val, double defaultValue)
        {
            double ret = defaultValue;
            if (val != null)
            {
                try
                {
                    ret = double.Parse(val.ToString());
                }
                catch { }
            }
            return ret;
        }

        #endregion

        #region String

        public static string ToString(object val)
        {
            return ToString(val, string.Empty);
        }

        public static string ToString(object val, string defaultValue)
        {
            // The catch covers a ToString override that throws.
            try
            {
                // Null yields the default; any other value, a boxed number too, gives its text.
                return val?.ToString() ?? defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }


        #endregion

        #region DateTime

        public static DateTime ToDateTime(object val, DateTime defaultValue)
        {
            try
            {
                // A null val throws inside the try and so yields defaultValue; the text is read
                // with the current culture's date format.
                return DateTime.Parse(val.ToString());
            }
            catch
            {
                return defaultValue;
            }
        }

        #endregion

        #region Bool

        public static bool ToBool(object val, bool defaultValue)
        {
            try
            {
                // bool.Parse accepts only "True" or "False" in any letter case, with optional
                // surrounding spaces; "1", "yes" or an empty string fall back to defaultValue.
                return bool.Parse(val.ToString());
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion 

        #region Get arrays from string

        public static System.Guid[] ToGuidArray(string parseValue)
        {
            // Null or empty input returns null rather than an empty array, so callers must check
            // for null.
            if (string.IsNullOrEmpty(parseValue))
                return null;

            // The result has one slot per comma-separated piece; a blank or unparsable piece
            // becomes Guid.Empty instead of being dropped.
            string[] parseArr = parseValue.Split(",".ToCharArray());
            System.Guid[] retVal = new System.Guid[parseArr.Length];

            int i = 0;
            foreach (string n in parseArr)
            {
                retVal[i] = PrimitiveConvert.ToGuid(n.Trim());
                i++;
            }

            return retVal;
        }

        public static int[] ToIntArray(string parseValue)
        {
            // Same rules as ToGuidArray: "1, x,3" gives [1, 0, 3], and "4,,5" gives [4, 0, 5].
            if (string.IsNullOrEmpty(parseValue))
                return null;

            string[] parseArr = parseValue.Split(",".ToCharArray());
            int[] retVal = new int[parseArr.Length];

            int i = 0;
            foreach (string n in parseArr)
            {
                retVal[i] = PrimitiveConvert.ToInt(n.Trim());
                i++;
            }

            return retVal;
        } 

        #endregion


        public static byte ToByte(object parseValue)
        {
            return PrimitiveConvert.ToByte(parseValue, (byte)0);
        }

        public static byte ToByte(object parseValue, byte defaultValue)
        {
            try
            {
                // Values outside 0 to 255, such as "256" or "-1", throw OverflowException and
                // return defaultValue; a null parseValue also lands in the catch.
                return Byte.Parse(parseValue.ToString());
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
