/*
 * Wraps one serializable settings string; the constructor stores its json argument unchanged into
 * Settings.
 */
using System;

namespace TOAAddInGlobals.Models
{
    /// <summary>
    /// Represents stored preferences.
    /// </summary>
    [Serializable]
    public class DocumentStorage
    {
        public string Settings { get; set; } = "";

        public DocumentStorage()
        {
        }

        public DocumentStorage(string json)
        {
            Settings = json;
        }
    }
}
