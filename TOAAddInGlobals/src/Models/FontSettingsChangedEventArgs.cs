/*
 * Event data carrying a FontSettings instance, null unless assigned.
 */
using System;

namespace TOAAddInGlobals.Models
{
    public class FontSettingsChangedEventArgs : EventArgs
    {
        public FontSettings FontSettings { get; set; }
    }
}
