/*
 * Holds one settings row as plain strings, that is, the section and key that locate it, its stored
 * value and the name of its value's type, plus a numeric id that defaults to zero.
 */
using System;

namespace SettingsDAL.Classes
{
    [Serializable()]
    public class SettingRecord
    {
        public int Id { get; set; }                 = 0;
        public string Section { get; set; }         = "";
        public string SettingsKey { get; set; }     = "";
        public string Value { get; set; }           = "";
        public string ValueDataType { get; set; }   = "";

        public SettingRecord()
        {
            
        }

        /// <summary>
        /// Every argument is trimmed, so a null argument throws NullReferenceException instead of
        /// being stored.
        /// </summary>
        public SettingRecord(string section, string key, string value, string valueDataType)
        {
            Section         = section.Trim();
            SettingsKey     = key.Trim();
            Value           = value.Trim();
            ValueDataType   = valueDataType.Trim();
        }
    }
}
