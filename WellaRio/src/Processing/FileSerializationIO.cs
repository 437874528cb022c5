/*
 * Saves objects to UTF-8 files and loads them back, as XML through XmlSerializer or as JSON
 * through Newtonsoft.Json, and converts objects to and from strings. The Save methods first build
 * the whole text with ToXML or ToJSON and return false if that gives ""; the Load methods read the
 * file and pass its text to FromXML or FromJSON. Every method catches its own exceptions and
 * reports failure as false, "" or default(T), so a caller cannot tell a missing file from a
 * malformed one. All calls share one static lock; the nested acquisitions from Save and Load into
 * the string helpers succeed because a C# lock is re-entrant on the same thread.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WellaRio.Processing
{
    public class FileSerializationIO
    {
        /// <summary>
        /// The lock only orders calls made through this class; other code can still open the same
        /// files.
        /// </summary>
        private static readonly object m_Lock = new object();

        public static bool SaveXML<T>(string filename, T objectToSerialize, bool append = false) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    // The object is serialized before the file is opened, so a failure ("")
                    // leaves an existing file as it was.
                    string XMLString = ToXML<T>(objectToSerialize);
                    if (XMLString.Length == 0) return false;

                    FileIO.SetFileAttributes(filename, System.IO.FileAttributes.Normal);

                    // FileMode.Create replaces any existing content, and the text is written in
                    // one call.
                    using (StreamWriter sw = new StreamWriter(new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write), System.Text.Encoding.UTF8))
                    {
                        sw.Write(XMLString);
                    }
                    return true;
                };

            }
            catch
            {
                return false;
            };
        }

        /// <summary>
        /// Returns default(T), null for reference types, when the file is missing or cannot be read
        /// or parsed.
        /// </summary>
        public static T LoadXML<T>(string filename) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    if (!FileIO.FileExists(filename))
                        return default(T);

                    using (StreamReader sr = new StreamReader(new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read), System.Text.Encoding.UTF8))
                    {
                        string XMLString = sr.ReadToEnd();
                        return (FromXML<T>(XMLString));
                    };

                }
            }
            catch
            {
                return default(T);
            }
        }

        public static bool SaveJSON<T>(string filename, T objectToSerialize, bool append = false) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    string JSONString = ToJSON<T>(objectToSerialize);
                    if (JSONString.Length == 0) return false;

                    FileIO.SetFileAttributes(filename, System.IO.FileAttributes.Normal);

                    using (StreamWriter sw = new StreamWriter(new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write), System.Text.Encoding.UTF8))
                    {
                        sw.Write(JSONString);
                    }
                    return true;
                };

            }
            catch
            {
                return false;
            };
        }

        /// <summary>
        /// Same contract as LoadXML: default(T) for a missing file or any read or parse failure.
        /// </summary>
        public static T LoadJSON<T>(string filename) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    if (!FileIO.FileExists(filename))
                        return default(T);

                    using (StreamReader sr = new StreamReader(new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read), System.Text.Encoding.UTF8))
                    {
                        string JSONString = sr.ReadToEnd();
                        return (FromJSON<T>(JSONString));
                    };

                }
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Returns the XML text, or "" when T cannot be serialized, which SaveXML treats as
        /// failure.
        /// </summary>
        public static string ToXML<T>(T objectToSerialize) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    XmlSerializer xs = new XmlSerializer(typeof(T));

                    using (System.IO.StringWriter sw = new System.IO.StringWriter())
                    {
                        using (System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(sw))
                        {
                            xs.Serialize(xtw, objectToSerialize);
                            return sw.ToString();
                        }
                    }
                };
            }
            catch
            {
                return "";
            };
        }

        public static T FromXML<T>(string stringValue) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    XmlSerializer xs = new XmlSerializer(typeof(T));

                    using (System.IO.StringReader sr = new System.IO.StringReader(stringValue))
                    {
                        using (System.Xml.XmlTextReader xtr = new System.Xml.XmlTextReader(sr))
                        {
                            // Prohibit makes a document that contains a DTD throw, which ends in
                            // default(T), and the null resolver stops the reader from fetching
                            // external resources.
                            xtr.DtdProcessing = DtdProcessing.Prohibit;
                            xtr.XmlResolver = null;
                            return (T)xs.Deserialize(xtr);
                        }
                    }
                };
            }
            catch
            {
                return default(T);
            };
        }

        public static string ToJSON<T>(T objectToSerialize, bool formatted = false) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    // When formatted is true the output is indented, and when false it is compact
                    // (Formatting.None).
                    return JsonConvert.SerializeObject(objectToSerialize, formatted ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None);
                };
            }
            catch
            {
                // "" on failure makes SaveJSON return false without opening the file.
                return "";
            };
        }

        public static T FromJSON<T>(string stringValue) where T : new()
        {
            try
            {
                lock (m_Lock)
                {
                    // Deserializes through the Type overload and casts; JSON that does not fit T
                    // throws and gives default(T).
                    return (T)JsonConvert.DeserializeObject(stringValue, typeof(T));
                };
            }
            catch
            {
                return default(T);
            };
        }
    }
}
