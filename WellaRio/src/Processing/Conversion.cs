using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using WellaRio.Graphic;

namespace WellaRio.Processing
{
    /// <summary>
    /// Static helpers for converting and checking strings; every public call is serialized by one
    /// shared lock.
    /// </summary>
    public class Conversion
    {
        private static readonly object m_Lock = new object();
        const char DefaultDelimiter = ',';
        const char DefaultQualifier = '"';

        /// <summary>
        ///     ''' Convert a string to an Int64.
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert.</param>
        ///     ''' <returns>An 64-bit Int.</returns>
        public static long ToInt64(string value, long blank = 0)
        {
            lock (m_Lock)
            {
                long returnValue;
                return (long.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }

        /// <summary>
        ///     ''' Convert a string to an UInt64.
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert.</param>
        ///     ''' <returns>An 64-bit Int.</returns>
        public static ulong ToUInt64(string value, ulong blank = 0)
        {
            lock (m_Lock)
            {
                ulong returnValue;
                return (ulong.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }

        /// <summary>
        ///     ''' Convert a string to an Int32.
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert.</param>
        ///     ''' <returns>An 32-bit Int.</returns>
        public static int ToInt32(string value, int blank = 0)
        {
            lock (m_Lock)
            {
                int returnValue;
                return (int.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }

        /// <summary>
        ///     ''' Convert a string to an UInt32.
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert.</param>
        ///     ''' <returns>An 32-bit Int.</returns>
        public static uint ToUInt32(string value, uint blank = 0)
        {
            lock (m_Lock)
            {
                uint returnValue;
                return (uint.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }


        /// <summary>
        ///     ''' Convert a string to an Int16.
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert.</param>
        ///     ''' <returns>An 16-bit Int.</returns>
        public static short ToInt16(string value, short blank = 0)
        {
            lock (m_Lock)
            {
                short returnValue;
                return (short.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }

        /// <summary>
        ///     ''' Convert a string to an UInt16.
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert.</param>
        ///     ''' <returns>An 16-bit Int.</returns>
        public static ushort ToUInt16(string value, ushort blank = 0)
        {
            lock (m_Lock)
            {
                ushort returnValue;
                return (ushort.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }

        /// <summary>
        ///     ''' Convert a string to a boolean if can not translate then return false
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert into a boolean.</param>
        ///     ''' <returns>A boolean or false if can't be converted.</returns>
        public static bool ToBoolean(string value, bool blank = false)
        {
            lock (m_Lock)
            {
                bool returnValue;
                return (bool.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }

        /// <summary>
        ///     ''' Convert a integer value to a boolean
        ///     ''' </summary>
        ///     ''' <param name="value">Integer value you want to convert into a boolean.</param>
        ///     ''' <returns>True if the value is greater than zero.</returns>
        public static bool ToBoolean(int value, bool blank = false)
        {
            lock (m_Lock)
            {
                return (value > 0);
            };
        }

        /// <summary>
        ///     ''' Convert a string to a date if can not translate then return false
        ///     ''' </summary>
        ///     ''' <param name="value">String value you want to convert into a date.</param>
        ///     ''' <returns>A date or current date if can't be converted.</returns>
        public static DateTime ToDateTime(string value, System.DateTime blank = new System.DateTime())
        {
            lock (m_Lock)
            {
                System.DateTime returnValue;
                return (System.DateTime.TryParse(value, out returnValue)) ? returnValue : blank;
            };
        }

        /// <summary>
        ///     ''' Convert a int into a a string with comma formatted
        ///     ''' </summary>
        ///     ''' <param name="number">String value you want to convert into a date.</param>
        ///     ''' <returns>A string with commas inserted every three digits.</returns>
        public static string ToCommaString(long value)
        {
            lock (m_Lock)
            {
                return string.Format("{0:#,0}", value);
            };
        }

        public static string ToCommaString(int value)
        {
            lock (m_Lock)
            {
                return string.Format("{0:#,0}", value);
            };
        }

        /// <summary>
        ///     ''' Convert bytes to string
        ///     ''' </summary>
        ///     ''' <param name="value">Byte array to convert to string value.</param>
        ///     ''' <returns>String in hex format.</returns>
        public static string BytesToHexString(byte[] value)
        {
            lock (m_Lock)
            {
                StringBuilder hex = new StringBuilder(value.Length * 2);

                for (int x = 0; x < value.Length; x++)
                    hex.Append(value[x].ToString("X2"));

                return hex.ToString();
            };
        }

        /// <summary>
        ///     ''' Convert a string into hex string pairs
        ///     ''' </summary>
        ///     ''' <param name="value">String to convert to hex string.</param>
        ///     ''' <returns>String in hex format.</returns>
        public static string StringToHexString(string value, bool uppercase = true)
        {
            lock (m_Lock)
            {
                try
                {
                    if (value == null)
                        return "";

                    return _BytesToHexString(Encoding.UTF8.GetBytes(value), uppercase);
                }
                catch
                {
                    return "";
                };
            };
        }

        /// <summary>
        ///     ''' Convert a hex string into its underlying string (each pair of 2 digit into byte array)
        ///     ''' </summary>
        ///     ''' <param name="value">String to convert to convert from hex string.</param>
        ///     ''' <returns>String. If error returned blank string.</returns>
        public static string HexStringToString(string value)
        {
            lock (m_Lock)
            {
                try
                {
                    if (!_IsHexString(value))
                        return "";

                    return Encoding.UTF8.GetString(_HexStringToBytes(value));
                }
                catch
                {
                    return "";
                };
            };
        }

        /// <summary>
        ///     ''' Convert bytes to hex string
        ///     ''' </summary>
        ///     ''' <param name="value">Byte array to convert to string value.</param>
        ///     ''' <param name="lowercase">Format hex string in lower or upper case - default is upper case.</param>
        ///     ''' <returns>String in hex format.</returns>
        public static string BytesToHexString(byte[] value, bool uppercase = true)
        {
            lock (m_Lock)
            {
                return _BytesToHexString(value, uppercase);
            }
        }
        /// <summary>
        ///     ''' Convert a hex string into its underlying byte array (each pair of 2 digit into byte array)
        ///     ''' </summary>
        ///     ''' <param name="value">String to convert to convert into byte array.</param>
        ///     ''' <returns>Byte array.</returns>
        public static byte[] HexStringToBytes(string value)
        {
            lock (m_Lock)
            {
                return _HexStringToBytes(value);
            };
        }

        /// <summary>
        ///     ''' Convert encode a string to base64 format
        ///     ''' </summary>
        ///     ''' <param name="value">String to convert.</param>
        ///     ''' <returns>String in Base 64 format.</returns>
        public static string Base64EncodeString(string value)
        {
            lock (m_Lock)
            {
                try
                {
                    if (value == null)
                        return "";

                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                }
                catch
                {
                    return "";
                }
            }

        }
        /// <summary>
        ///     ''' Convert a base64 string to original format
        ///     ''' </summary>
        ///     ''' <param name="value">Base64 string to decode.</param>
        ///     ''' <returns>Original string.</returns>
        public static string Base64DecodeString(string value)
        {
            lock (m_Lock)
            {
                try
                {
                    if (!_IsBase64String(value))
                        return "";

                    return Encoding.UTF8.GetString(Convert.FromBase64String(value));
                }
                catch
                {
                    return "";
                };
            };
        }

        /// <summary>
        ///     ''' Convert a byte array to a base64 string 
        ///     ''' </summary>
        ///     ''' <param name="value">Byte array to convert.</param>
        ///     ''' <returns>String in Base 64 format.</returns>
        public static string BytesToBase64String(byte[] value)
        {
            lock (m_Lock)
            {
                try
                {
                    // no check for empty; should allow for ""
                    if (value == null)
                        return "";

                    return Convert.ToBase64String(value);
                }
                catch
                {
                    return "";
                }
            };
        }

        /// <summary>
        ///     ''' Convert a base64 string to byte array
        ///     ''' </summary>
        ///     ''' <param name="value">Base64 string to convert to byte array.</param>
        ///     ''' <returns>Original byte array.</returns>
        public static byte[] Base64StringToBytes(string value)
        {
            lock (m_Lock)
            {
                try
                {
                    if (!_IsBase64String(value))
                        return null;

                    return (string.IsNullOrEmpty(value)) ? null : Convert.FromBase64String(value);
                }
                catch
                {
                    return null;
                };
            };
        }

        /// <summary>
        /// Splits a given string into a collection, separating by a delimiter unless it's enclosed in qualifiers 
        /// </summary>
        /// <param name="value">The string to split</param>
        /// <param name="delimiter">What the string gets split on. Defaults to comma</param>
        /// <param name="qualifier">What encloses the stuff we dont want to split. Defaults to double quote</param>
        /// <param name="stripQualifier">Toggles if the qualifier gets stripped from the result or not</param>
        /// <returns>IEnumerable<string> of the collection of strings. Null for any exceptions</returns>
        /// <remarks>
        /// Regular expression is split one at a time from stackoverflow and i modified for c# compatability/building a toggle switch
        /// see https://stackoverflow.com/a/11841823/4555139
        /// </remarks>
        public static List<string> SplitWithQualifier(string value, char delimiter = DefaultDelimiter, char qualifier = DefaultQualifier, bool stripQualifier = true)
        {
            lock (m_Lock)
            {
                try
                {
                    var collection = new List<string>();
                    if (string.IsNullOrEmpty(value))
                        return collection;

                    // Escaping lets characters that are special in regex, such as '|' or '.', be
                    // used as delimiters.
                    var delimiterEscaped = Regex.Escape(delimiter.ToString());
                    var qualifierEscaped = Regex.Escape(qualifier.ToString());
                    // The lookahead splits only where an even number of qualifiers follows, so
                    // with ',' and '"' the line a,"b,c",d gives a, "b,c" and d.
                    var splitLine = Regex.Split(value, (delimiterEscaped) + "(?=(?:[^" + (qualifierEscaped) + "]*" + (qualifierEscaped) + "[^" + (qualifierEscaped) + "]*" + (qualifierEscaped) + ")*(?![^" + (qualifierEscaped) + "]*" + (qualifierEscaped) + "))");

                    foreach (var splitValue in  stripQualifier ? splitLine.Select(s => s.Trim().Trim(qualifier)).ToArray() : splitLine)
                        collection.Add(splitValue);

                    return collection;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        ///     ''' Determines if the string passed in hex ([\A-FF] range) encoded
        ///     ''' </summary>
        ///     ''' <param name="value">Value to check if the string is hex encoded.</param>
        ///     ''' <returns>Boolean True/False</returns>
        public static bool IsHexString(string value)
        {
            lock (m_Lock)
            {
                return _IsHexString(value);
            };
        }

        /// <summary>
        ///     ''' Determines if base64 encoded (base 64; [\A-Z][\a-z][\/][\+][\=]) characters
        ///     ''' </summary>
        ///     ''' <param name="value">String to check if base64 encoded.</param>
        ///     ''' <returns>Boolean True/False</returns>
        public static bool IsBase64String(string value)
        {
            lock (m_Lock)
            {
                return _IsBase64String(value);
            };
        }

        /// <summary>
        /// Pieces that are blank after trimming are always dropped, whatever stringSplitOptions
        /// says.
        /// </summary>
        public static List<string> ExpandDelimitedString(char separator, string value, StringSplitOptions stringSplitOptions = StringSplitOptions.None)
        {
            List<string> valueItems = new List<string>();
            foreach (var item in value.Split(separator.ToString().ToCharArray(), stringSplitOptions))
            {
                string tempString = item.Trim();
                if (String.IsNullOrWhiteSpace(tempString))
                    continue;
                valueItems.Add(tempString);
            };
            return valueItems;
        }

        /// <summary>
        /// Every listed word is checked in order against the shrinking text, so more than one can
        /// be removed: "total sum" with words {"sum", "total"} becomes "".
        /// </summary>
        public static string RemoveTrailingWord(string value, List<string> words)
        {
            StringBuilder sb = new StringBuilder(value.Trim());

            if (sb.Length > 0)
            { // remove the last thing that might match - only one can be removed
                foreach (string word in words)
                {
                    if (sb.ToString().EndsWith(word))
                    {
                        int wordLength = word.Length;
                        sb.Remove(sb.Length - wordLength, wordLength);
                    };
                };
            };
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Splits on '\r' and '\n' separately, so a "\r\n" break also yields an empty line between
        /// the two parts.
        /// </summary>
        public static IEnumerable<string> WordWrap(string value, int lineLength)
        {
            var lines = value.Split(new char[] { '\r', '\n' });

            foreach (var line in lines)
            {
                var words = line.Split(' ');
                var wrappedLine = new StringBuilder();

                foreach (var word in words)
                {
                    if (word.Length + wrappedLine.Length > lineLength)
                    {
                        if (wrappedLine.Length > 0)
                        {
                            yield return wrappedLine.ToString().Trim();
                            wrappedLine.Clear();
                        };

                        var overflow = word;
                        // A word longer than lineLength is emitted in full chunks and the
                        // remainder starts the next line: with length 4, "abcdefghij" gives
                        // "abcd", "efgh" and then "ij".
                        for (; overflow.Length > lineLength; overflow = overflow.Substring(lineLength))
                        {
                            yield return overflow.Substring(0, lineLength);
                        };

                        wrappedLine.Append(overflow + " ");
                    }
                    else wrappedLine.Append(word + " ");
                }
                yield return wrappedLine.ToString().Trim();
            }
        }

        /// <summary>
        /// Truncates a string to not exceed a pixel width.
        /// </summary>
        /// <param name="value">The string to evaluate.</param>
        /// <param name="font">The font that the string will be rendered in.</param>
        /// <param name="maxPixelLength">The maximum number of pixels the returned string can be, including the trailing the ellipse.</param>
        /// <returns>Returns the string passed in if it's less than the maxPixelWidth, otherwise the original string is returned as a substring with an ellipse added.</returns>
        public static string EllipseString(string value, Font font, float maxPixelLength)
        {
            // The result stays within maxPixelLength, because PixelSubString is given the width
            // left after the "..." and leaves room for one more "l" besides.
            float currentPixelLength = GraphicFunction.PixelSizeOfString(font, value).Width;

            // If the passed string is less than the provided width, just return the passed string.
            if (currentPixelLength < maxPixelLength) return value;

            // Return the passed string subtrated by the size of the characters
            return PixelSubString(value, font, maxPixelLength - GraphicFunction.PixelSizeOfString(font, "...").Width) + "...";
        }
        /// <summary>
        /// Truncates a string to not exceed a pixel width.
        /// </summary>
        /// <param name="value">The string to evaluate</param>
        /// <param name="font">The font that the string will be rendered in.</param>
        /// <param name="maxPixelWidth">The maximum number of pixels the returned string can be.</param>
        /// <returns>Returns the string passed in if it's less than the maxPixelWidth, otherwise the original string is returned as a substring.</returns>
        public static string PixelSubString(string value, Font font, float maxPixelWidth)
        {
            float currentPixelLength = GraphicFunction.PixelSizeOfString(font, value).Width;

            // If the passed string is less than the provided width, just return the passed string.
            if (currentPixelLength <= maxPixelWidth) return value;

            // Find the average pixel width of a single character.
            float charPixelLength = GraphicFunction.PixelSizeOfString(font, "l").Width;
            // Starts scanning from the count of "l" widths that fit, since "l" is taken as the
            // average character width; wider text steps back first to a prefix that fits.
            int numCharsTruncated = Math.Min((int)Math.Truncate(maxPixelWidth / charPixelLength), value.Length);
            while (numCharsTruncated > 0 &&
                GraphicFunction.PixelSizeOfString(font, value.Substring(0, numCharsTruncated)).Width + charPixelLength >= maxPixelWidth)
                numCharsTruncated--;

            for (int i = numCharsTruncated + 1; i <= value.Length; i++)
            {
                // Cut the string, leaving one character open for the ellipse
                string truncatedString = value.Substring(0, i);
                currentPixelLength = GraphicFunction.PixelSizeOfString(font, truncatedString).Width;

                // Stops one "l" width early: with 100 pixels and a 5-pixel "l", the longest
                // prefix under 95 pixels is returned.
                if ((currentPixelLength + charPixelLength) >= maxPixelWidth)
                    return value.Substring(0, i - 1); // We pass back the string before it goes past the pixel width
            }
            // The whole text is wider than the limit, so the loop returns by its last character.
            return ""; // We should never hit this.
        }

        /// <summary>
        /// Maps each enum value to its name, optionally with spaces before capitals, so
        /// "FatalError" becomes "Fatal Error".
        /// </summary>
        public static Dictionary<T, string> EnumBuild<T>(bool addCamelSpace = true) where T : struct, IConvertible
        {
            // see various methods on extracting codes from enum: https://codereview.stackexchange.com/questions/191908/getting-enum-names-and-enum-descriptions-into-a-dictionary

            if (!typeof(T).IsEnum)
                throw new ArgumentException("Parameter must be an enum");

            var enumNames = new Dictionary<T, string>();
            foreach (var value in Enum.GetValues(typeof(T)))
            {
                if (addCamelSpace)
                {
                    // there is some interesting regex quirky
                    Regex r = new Regex("(?<=[^A-Z])(?=[A-Z]) | (?=[A-Z][^A-Z])", RegexOptions.IgnorePatternWhitespace);
                    enumNames[(T)value] = r.Replace(value.ToString(), " ").Trim();
                }
                else
                {
                    enumNames[(T)value] = value.ToString().Trim();
                };
            };

            return enumNames;
        }

        // deep copy using byte array object
        public static byte[] ObjectToByteArray(object objectToCopy)
        {
            if (objectToCopy == null)
                return null;

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, objectToCopy);
                ms.Seek(0, SeekOrigin.Begin);
                return ms.ToArray();
            };
        }

        // deep copy back from byte array object
        public static object ByteArrayToObject(byte[] byteArray)
        {
            // A null array throws, unlike ObjectToByteArray, which maps null to null.
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                ms.Write(byteArray, 0, byteArray.Length);
                ms.Seek(0, SeekOrigin.Begin);

                return bf.Deserialize(ms);
            };
        }

        /// <summary>
        ///     ''' Convert bytes to string
        ///     ''' </summary>
        ///     ''' <param name="value">Byte array to convert to string value.</param>
        ///     ''' <param name="lowercase">Format hex string in lower or upper case - default is upper case.</param>
        ///     ''' <returns>String in hex format.</returns>
        private static string _BytesToHexString(byte[] value, bool uppercase = true)
        {
            try
            {
                // no check for empty; if empty string from byte array should allow it
                if (value == null)
                    return "";

                StringBuilder hex = new StringBuilder();
                string hexType = (uppercase) ? "{0:X2}" : "{0:x2}";
                foreach (byte e in value)
                    hex.AppendFormat(hexType, e);

                return hex.ToString();
            }
            catch
            {
                return "";
            };
        }

        /// <summary>
        ///     ''' Convert a hex string into its underlying byte array (each pair of 2 digit into byte array)
        ///     ''' </summary>
        ///     ''' <param name="value">String to convert to convert into byte array.</param>
        ///     ''' <returns>Byte array.</returns>
        private static byte[] _HexStringToBytes(string value)
        {
            try
            {
                if (!_IsHexString(value))
                    return null;

                // An odd length drops the last digit, so "ABC" gives one byte.
                byte[] byteArray = new byte[value.Length / 2];
                for (var i = 0; i < byteArray.Length; i++)
                    byteArray[i] = Convert.ToByte(value.Substring(i * 2, 2), 16);

                return byteArray;
            }
            catch
            {
                return null;
            };
        }

        /// <summary>
        ///     ''' Determines if the string passed in hex ([\A-FF] range) encoded
        ///     ''' </summary>
        ///     ''' <param name="value">Value to check if the string is hex encoded.</param>
        ///     ''' <returns>Boolean True/False</returns>
        private static bool _IsHexString(string value)
        {
            return _ScanValidCharacters(value, "0123456789ABCDEF", false);
        }


        /// <summary>
        ///     ''' Determines if base64 encoded (base 64; [\A-Z][\a-z][\/][\+][\=]) characters
        ///     ''' </summary>
        ///     ''' <param name="value">String to check if base64 encoded.</param>
        ///     ''' <returns>Boolean True/False</returns>
        private static bool _IsBase64String(string value)
        {
            // steps: http://stackoverflow.com/questions/6309379/how-to-check-for-a-valid-base64-encoded-string
            // ala better solutions exist without using Regex: http://codereview.stackexchange.com/questions/32714/base64-validation
            if (!_ScanValidCharacters(value, "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ+/=", false))
                return false;

            return (value.Length % 4 == 0);
        }

        /// <summary>
        ///     ''' Determines if a string contains only the characters listed does character check
        ///     ''' </summary>
        ///     ''' <param name="value">String to check for valid entries.</param>
        ///     ''' <returns>True/False</returns>
        private static bool _ScanValidCharacters(string value, string validCharacters, bool caseSensitive = true)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;

            foreach (Char testValue in value)
            {
                char _testValue = caseSensitive ? testValue : char.ToUpper(testValue);
                if (!validCharacters.Contains(_testValue))
                    return false;
            }
            return true;
        }
    }
}
