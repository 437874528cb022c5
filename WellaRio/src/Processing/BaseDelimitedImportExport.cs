/*
 * Reads and writes line-based text records in three layouts: fixed-width with no delimiters,
 * delimited with an optional text qualifier, and vertical, where each field sits on its own line
 * and a blank line ends the record. One instance holds one write stream and one read stream,
 * opened by OpenWrite and OpenRead and released by CloseWrite and CloseRead. Reading goes through
 * ReadHeader, then repeated ReadFields calls; each pulls a logical line through ReadLine and
 * splits it into DataLine, and column names are looked up through HeaderLine. Writing goes through
 * WriteHeader, which asks the overridable DefineHeader for the columns, then WriteFields or
 * WriteLine for each record. DataLine is shared by both directions and also serves ReadLine as a
 * buffer, so it only describes the latest call.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WellaRio.Processing
{
    /// <summary>
    /// Layout and comment settings are public properties read on every call, so set them before the
    /// read or write that depends on them.
    /// </summary>
    public class BaseDelimitedImportExport
    {
        /// <summary>
        /// Null until OpenWrite succeeds and again after CloseWrite; a write before opening fails
        /// inside the try and surfaces as an IOException.
        /// </summary>
        private StreamWriter m_WriteFile = null;
        private StreamReader m_ReadFile = null;
        /// <summary>
        /// Besides opening the stream, the name is used in the wrapped exception messages.
        /// </summary>
        private string m_WriteFilename = "";
        private string m_ReadFilename = "";
        /// <summary>
        /// Header and data rows can use different layouts; ReadLine picks between these two flags
        /// by whether it is reading the header.
        /// </summary>
        private bool m_VerticalHeader = false;
        private bool m_VerticalFields = false;

        public List<string> HeaderLine { get; } = new List<string>();
        /// <summary>
        /// Holds the fields of the latest record read or written; ReadLine also fills it with
        /// pending vertical lines, so each read clears it first.
        /// </summary>
        public List<string> DataLine { get; } = new List<string>();
        public ushort FormatVersion { get; set; } = 1;
        public System.Text.Encoding Encoding { get; set; } = System.Text.Encoding.UTF8;
        public bool AppendWrite { get; set; } = false;
        /// <summary>
        /// Becomes true as soon as the file's last line has been read, before that line's fields
        /// are handed back; OpenRead resets it.
        /// </summary>
        public bool EOF { get; private set; } = false;
        /// <summary>
        /// Counts one per WriteFields or WriteLine call, or one per field in vertical mode;
        /// WriteHeader writes only while it is zero.
        /// </summary>
        public long WriteLineCount { get; private set; } = 0;
        /// <summary>
        /// Counts every physical line, including blank and comment-only ones; ReadHeader works only
        /// while it is zero.
        /// </summary>
        public long ReadLineCount { get; private set; } = 0;
        public string RawHeaderLine { get; private set; } = "";
        public string RawDataLine { get; private set; } = "";
        public int HeaderColumnCount { get { return HeaderLine.Count; } }
        public int RowColumnCount { get { return DataLine.Count; } }
        /// <summary>
        /// Equal counts mean the name lookups line up with the values; with no header and an empty
        /// DataLine it is also true.
        /// </summary>
        public bool RowValid { get { return HeaderLine.Count == DataLine.Count; } }
        /// <summary>
        /// '\0' means no qualifier; otherwise it wraps every written field and is trimmed from both
        /// ends of each field read.
        /// </summary>
        public char TextDelimiter { get; set; } = '\0';
        /// <summary>
        /// '\0' together with no qualifier gives fixed-width output, where fields are joined with
        /// nothing between them.
        /// </summary>
        public char FieldDelimiter { get; set; } = '\0';
        /// <summary>
        /// Everything from the first occurrence of this text to the end of a read line is dropped;
        /// null or empty turns stripping off.
        /// </summary>
        public string CommentDelimiter { get; set; } = "//";
        public bool VerticalHeader
        {
            get { return m_VerticalHeader; }
            set
            {
                m_VerticalHeader = value;
                // Setting the flag to false leaves the delimiters at '\0', and delimiters assigned
                // after the flag stay in force, so set the flag first.
                if (m_VerticalHeader) // clear delimiters if vertical header
                {   // normal header
                    TextDelimiter = '\0';
                    FieldDelimiter = '\0';
                };
            }
        }
        public bool VerticalFields
        {
            get { return m_VerticalFields; }
            set
            {
                m_VerticalFields = value;
                if (m_VerticalFields) // clear delimiters if vertical field
                {   // normal data fields
                    TextDelimiter = '\0';
                    FieldDelimiter = '\0';
                };
            }
        }

        /// <summary>
        /// In this class DefineHeader only clears HeaderLine, so nothing is written unless a
        /// subclass fills it; OpenWrite resets the count, so a file reopened in append mode gets
        /// the header again.
        /// </summary>
        public void WriteHeader()
        {
            if (WriteLineCount == 0)
            {
                DefineHeader();
                if (HeaderLine.Count > 0) WriteFields(HeaderLine);
            };
        }

        /// <summary>
        /// Reads with the header's vertical setting and copies the parsed fields into HeaderLine;
        /// it does nothing once any line has been read.
        /// </summary>
        public void ReadHeader()
        {
            if (ReadLineCount == 0)
            {
                try
                {
                    ReadFields(false);
                    RawHeaderLine = RawDataLine;
                    HeaderLine.Clear();
                    HeaderLine.AddRange(DataLine);
                }
                finally
                {
                    // Cleared even on failure, so the header text is never taken for the first
                    // data record.
                    RawDataLine = "";
                    DataLine.Clear();
                };
            };
        }

        public void WriteFields(List<string> fields)
        {
            System.Text.StringBuilder tempString = new System.Text.StringBuilder();

            try
            {
                if (fields.Count == 0) return; // should never happen but protect against it

                // handle writing vertical fields in row
                if (!m_VerticalFields)
                    this.WriteLineCount++;
                else this.WriteLineCount += fields.Count;
                // Keeping the written fields lets FieldData report the last record written.
                DataLine.Clear();
                DataLine.AddRange(fields);

                for (int i = 0; i < fields.Count; i++)
                {
                    // Example with fields a and b: no delimiters gives ab plus a newline,
                    // FieldDelimiter ',' gives a,b plus a newline, and qualifier '"' gives "a","b"
                    // plus a newline.
                    if (TextDelimiter == 0 && FieldDelimiter == 0) // create static file length
                    {
                        // In vertical mode the values are appended with no separator and no line
                        // break.
                        if (m_VerticalFields)
                        {
                            tempString.Append(fields[i] ?? "");
                        }
                        else
                        {
                            tempString.Append((fields[i]) + ((i < fields.Count - 1) ? "" : System.Environment.NewLine));
                        };
                    }
                    else if (TextDelimiter == 0 && FieldDelimiter != 0) // delimiter no qualifier
                    {
                        tempString.Append((fields[i]) + ((i < fields.Count - 1) ? FieldDelimiter.ToString() : System.Environment.NewLine));
                    }
                    else // delimiterqualifier
                    {
                        tempString.Append($"{TextDelimiter}{fields[i]}{TextDelimiter}{((i < fields.Count - 1) ? FieldDelimiter.ToString() : System.Environment.NewLine)}");
                    };
                };

                // The whole record goes out in one Write, and AutoFlush, set in OpenWrite, pushes
                // it to the file at once.
                m_WriteFile.Write(tempString.ToString());

            }
            catch (Exception e)
            {
                // Any failure, including a write before OpenWrite, is rethrown as an IOException
                // that carries the file name.
                throw new IOException("Error writing to file: " + m_WriteFilename, e);
            };
        }
        /// <summary>
        /// Writes the text as given, with no delimiters or qualifiers, and counts it as one line
        /// even in vertical mode.
        /// </summary>
        public void WriteLine(string line)
        {
            try
            {
                DataLine.Clear();
                this.WriteLineCount++;
                m_WriteFile.WriteLine(line);
            }
            catch (Exception e)
            {
                throw new IOException("Error writing to file: " + m_WriteFilename, e);
            };
        }

        /// <summary>
        /// Passing false selects the header's vertical setting. The return value is !EOF, so the
        /// call that reads the file's last record returns false although DataLine holds that
        /// record; a blank line leaves DataLine empty.
        /// </summary>
        public bool ReadFields(bool dataLine = true)
        {
            try
            {
                char[] charsToTrim = { TextDelimiter };
                DataLine.Clear();

                RawDataLine = ReadLine(dataLine);
                if (!Blank(RawDataLine))
                {
                    // When the qualifier is the delimiter itself (both '\0', as the vertical setters
                    // leave them), the line is split plainly: the qualifier rule would count every
                    // delimiter as a qualifier and join the fields.
                    IEnumerable<string> fields = TextDelimiter == FieldDelimiter ? RawDataLine.Split(FieldDelimiter) : Conversion.SplitWithQualifier(RawDataLine, FieldDelimiter, TextDelimiter);
                    foreach (string field in fields)
                    {
                        // Only the qualifier character is trimmed from each end, not spaces;
                        // FieldData trims spaces later.
                        DataLine.Add(field.Trim(charsToTrim));
                    };
                };

                return !EOF;
            }
            catch (Exception e)
            {
                throw new IOException("Error reading from file: " + m_ReadFilename, e);
            };
        }
        /// <summary>
        /// Returns the next logical line with comments removed and whitespace trimmed, or "" at end
        /// of file. Example in vertical mode with lines a, b, blank, c: the first call returns a
        /// and b joined by '\0', which ReadFields splits back into two fields, and the next call
        /// returns c.
        /// </summary>
        public string ReadLine(bool dataLine = true)
        {
            string tempReturn = "";
            string tempString = "";

            bool readFieldsAsVertical() { return (dataLine && m_VerticalFields) || (!dataLine && m_VerticalHeader); }

            try
            {
                DataLine.Clear();
                // EOF is assigned after each read, so it is already true for the last line
                // inside the loop body.
                while (!m_ReadFile.EndOfStream)
                {
                    tempString = StripComment(m_ReadFile.ReadLine()).Trim();
                    EOF = m_ReadFile.EndOfStream;
                    if (readFieldsAsVertical())
                    {
                        this.ReadLineCount++;
                        // The file's last line is kept even when blank, so the final vertical
                        // record needs no trailing blank line.
                        if (EOF || !Blank(tempString))
                        {
                            DataLine.Add(tempString);
                            continue;
                        }
                        else
                        {
                            tempReturn = string.Join(FieldDelimiter.ToString(), DataLine);
                            DataLine.Clear();
                            return tempReturn;
                        };
                    }
                    else
                    {
                        this.ReadLineCount++;
                        // Blank and comment-only lines are skipped in horizontal mode but still
                        // counted.
                        if (Blank(tempString)) continue;
                        return tempString;
                    };
                }; // while
                EOF = true;

                // Hands back the last vertical record, or "" when nothing was gathered.
                if (readFieldsAsVertical())
                {
                    tempReturn = string.Join(FieldDelimiter.ToString(), DataLine);
                    DataLine.Clear();
                    return tempReturn;
                };

                return "";
            }
            catch (Exception e)
            {
                throw new IOException("Error reading from file: " + m_ReadFilename, e);
            };
        }
        /// <summary>
        /// Matches case-insensitively after trimming both sides, so " Name " finds NAME; it is
        /// false when the name is blank or no header is loaded.
        /// </summary>
        public bool FieldExists(string fieldName) { return (!Blank(fieldName) && HeaderLine.Count > 0) ? HeaderLine.Exists(item => String.Compare(item.Trim(), fieldName.Trim(), true) == 0) : false; }
        public int FieldIndex(string fieldName) { return (!Blank(fieldName) && HeaderLine.Count > 0) ? HeaderLine.FindIndex(item => String.Compare(item.Trim(), fieldName.Trim(), true) == 0) : -1; }
        public string FieldData(string fieldName)
        {
            return FieldData(FieldIndex(fieldName));
        }
        /// <summary>
        /// Gives the trimmed value, or "" for -1 or an index past the row's end, so a missing
        /// column reads like an empty one.
        /// </summary>
        public string FieldData(int fieldIndex)
        {
            return (DataLine.Count > 0 && fieldIndex > -1 && fieldIndex < DataLine.Count) ? DataLine[fieldIndex].Trim() : "";
        }

        /// <summary>
        /// Any open writer is closed first. Append adds to an existing file and Create truncates
        /// it; FileShare.None keeps other openers out until CloseWrite.
        /// </summary>
        public virtual bool OpenWrite(string filename)
        {
            CloseWrite();

            if (String.IsNullOrWhiteSpace(filename))
                throw new ArgumentException("Filename not specified");

            try
            {
                m_WriteFilename = filename;
                m_WriteFile = new StreamWriter(new FileStream(m_WriteFilename, AppendWrite ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None), this.Encoding);
                m_WriteFile.AutoFlush = true;
                this.WriteLineCount = 0;

                return true;
            }
            catch (Exception e)
            {
                throw new IOException("Error opening write file: " + m_WriteFilename, e);
            };
        }
        /// <summary>
        /// Returns false in this class; being virtual, a subclass can replace it.
        /// </summary>
        public virtual bool OpenWrite()
        {
            return false;
        }
        /// <summary>
        /// A blank name throws, but a missing file returns false. The reader always decodes UTF-8,
        /// so the Encoding property affects writing only.
        /// </summary>
        public virtual bool OpenRead(string filename)
        {
            CloseRead();
            if (String.IsNullOrWhiteSpace(filename))
                throw new ArgumentException("Filename not specified");

            if (!File.Exists(filename))
                return false;

            try
            {
                m_ReadFilename = filename;
                m_ReadFile = new StreamReader(new FileStream(m_ReadFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, 4096, FileOptions.SequentialScan), System.Text.Encoding.UTF8);

                // Resetting the count and EOF lets ReadHeader run again on the new file.
                ReadLineCount = 0;
                EOF = false;

                return true;
            }
            catch (Exception e)
            {
                throw new IOException("Error opening read file: " + m_ReadFilename, e);
            };
        }
        public virtual bool OpenRead()
        {
            return false;
        }
        /// <summary>
        /// Does nothing when no writer is open, so it can be called more than once.
        /// </summary>
        public virtual void CloseWrite()
        {
            if (m_WriteFile != null)
            {
                m_WriteFile.Close();
                m_WriteFile.Dispose();
                m_WriteFile = null;
            };
        }
        public virtual void CloseRead()
        {
            if (m_ReadFile != null)
            {
                m_ReadFile.Close();
                m_ReadFile.Dispose();
                m_ReadFile = null;
            };
        }

        public virtual void DefineHeader()
        {
            HeaderLine.Clear();
        }

        private bool Blank(string value)
        {
            return (System.String.IsNullOrWhiteSpace(value));
        }

        /// <summary>
        /// Example with "//": a,b // note becomes a,b, and a line that starts with // becomes blank
        /// and is skipped.
        /// </summary>
        private string StripComment(string value)
        {
            if (string.IsNullOrEmpty(CommentDelimiter))
                return value;

            int offset = value.IndexOf(CommentDelimiter);
            return (offset >= 0) ? value.Remove(offset, value.Length - offset).Trim() : value;
        }
    }
}
