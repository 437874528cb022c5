using System;

//
//  WellaRio.Database
//
// ******************************************************************************************************

namespace WellaRio.Database
{
    /// <summary>
    /// This class is a wrapper that handles all basic data types.
    /// </summary>
    public static class DatabaseFunction
    {
        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(string value, bool nullable = true,
            string nullValue = "")
        {
            // value must not be null, because Replace is called on it first. NUL characters become
            // spaces before the blank test, so "\0\0" counts as whitespace and maps to DBNull when
            // nullable.
            value = value.Replace('\0', ' ');

            // When nullable, whitespace-only text, or text equal to nullValue, becomes DBNull;
            // anything else is returned with NULs already replaced. When nullable is false, the
            // text is returned as is, even if blank.
            return nullable ?
                (!string.IsNullOrWhiteSpace(value) && !value.Equals(nullValue)) ?
                    (object)value : System.DBNull.Value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(DateTime value, bool nullable = true,
            DateTime nullValue = new DateTime())
        {
            // The default nullValue is new DateTime(), which equals DateTime.MinValue, so an unset
            // date is written as DBNull unless nullable is false.
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(bool value, bool nullable = true,
            bool nullValue = false)
        {
            // With the defaults, false is written as DBNull, so a nullable column never receives
            // false; pass nullable false to store it.
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(byte value, bool nullable = true,
            byte nullValue = 0)
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(char value, bool nullable = true,
            char nullValue = '\0')
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(short value, bool nullable = true,
            short nullValue = 0)
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(ushort value, bool nullable = true,
            ushort nullValue = 0)
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }


        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(int value, bool nullable = true,
            int nullValue = 0)
        {
            // For example, Field(0) gives DBNull, Field(0, false) gives a boxed 0, and Field(5,
            // true, 5) gives DBNull. Every numeric overload follows this pattern.
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(uint value, bool nullable = true,
            uint nullValue = 0)
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(long value, bool nullable = true,
            long nullValue = 0)
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(ulong value, bool nullable = true,
            ulong nullValue = 0)
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(double value, bool nullable = true,
            double nullValue = 0)
        {
            // The comparison is exact ==. NaN never equals nullValue, so it is never mapped to
            // DBNull, and -0.0 equals 0, so it becomes DBNull.
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(decimal value, bool nullable = true,
            decimal nullValue = 0)
        {
            // Decimal equality ignores scale, so 0.00m matches the default nullValue 0 and becomes
            // DBNull.
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static object Field(float value, bool nullable = true,
            float nullValue = 0)
        {
            return nullable ? value == nullValue ? System.DBNull.Value : (object)value : value;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static string ToString(this object value, string nullValue = "")
        {
            // Only DBNull yields nullValue. A CLR null goes to Convert.ToString and comes back as
            // an empty string, whatever nullValue is.
            return (value != System.DBNull.Value) ? Convert.ToString(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static DateTime ToDateTime(object value, DateTime nullValue = new DateTime())
        {
            // GetType throws on a null reference, so callers must pass DBNull rather than null.
            // Blank strings return nullValue here because Convert.ToDateTime would throw
            // FormatException on them.
            if (value.GetType() == typeof(String))
            {
                if (String.IsNullOrWhiteSpace(value.ToString()))
                {
                    return nullValue;
                }
            }
            // Non-blank strings are parsed with the current culture, so the same text can give
            // different dates on machines with other regional settings.
            return (value != System.DBNull.Value) ? Convert.ToDateTime(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static bool ToBoolean(this object value, bool nullValue = false)
        {
            // This and the converters below test only for DBNull. A CLR null passes the test, and
            // Convert returns the type's default (false, 0, '\0') instead of nullValue.
            return (value != System.DBNull.Value) ? Convert.ToBoolean(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static byte ToByte(object value, byte nullValue = 0)
        {
            // Values outside the target range throw OverflowException; for example, 300 cannot
            // become a byte.
            return (value != System.DBNull.Value) ? Convert.ToByte(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static char ToChar(object value, char nullValue = '\0')
        {
            return (value != System.DBNull.Value) ? Convert.ToChar(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static short ToInt16(object value, short nullValue = 0)
        {
            return (value != System.DBNull.Value) ? Convert.ToInt16(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static ushort ToUInt16(object value, ushort nullValue = 0)
        {
            return (value != System.DBNull.Value) ? Convert.ToUInt16(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static int ToInt32(this object value, int nullValue = 0)
        {
            // Fractional input is rounded to the nearest even integer: 2.5 gives 2 and 3.5 gives
            // 4.
            return (value != System.DBNull.Value) ? Convert.ToInt32(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static uint ToUInt32(object value, uint nullValue = 0)
        {
            // Negative input throws OverflowException for the unsigned converters.
            return (value != System.DBNull.Value) ? Convert.ToUInt32(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static long ToInt64(object value, long nullValue = 0)
        {
            return (value != System.DBNull.Value) ? Convert.ToInt64(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static ulong ToUInt64(object value, ulong nullValue = 0)
        {
            return (value != System.DBNull.Value) ? Convert.ToUInt64(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static double ToDouble(object value, double nullValue = 0)
        {
            return (value != System.DBNull.Value) ? Convert.ToDouble(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static decimal ToDecimal(object value, decimal nullValue = 0)
        {
            return (value != System.DBNull.Value) ? Convert.ToDecimal(value) : nullValue;
        }

        /// <summary>
        /// This function is a generic version.
        /// </summary>
        public static float ToFloat(object value, float nullValue = 0)
        {
            return (value != System.DBNull.Value) ? Convert.ToSingle(value) : nullValue;
        }
    }
}
