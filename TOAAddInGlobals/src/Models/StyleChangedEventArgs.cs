/*
 * Event data carrying a StyleSettings instance, null unless assigned.
 */
using System;

namespace TOAAddInGlobals.Models
{
    public class StyleChangedEventArgs : EventArgs
    {
        public StyleSettings StyleSettings { get; set; }
    }
}
