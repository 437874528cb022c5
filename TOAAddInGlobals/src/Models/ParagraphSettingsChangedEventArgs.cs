/*
 * Event data carrying a ParagraphSettings instance, null unless assigned.
 */
using System;

namespace TOAAddInGlobals.Models
{
    public class ParagraphSettingsChangedEventArgs : EventArgs
    {
        public ParagraphSettings ParagraphSettings { get; set; }
    }
}
