/*
 * Base for data records that raise PropertyChanged and set IsModified when a setter routed through
 * Field stores a value that differs from the current one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

//
//  WellaRio.CommonCode
//
// ******************************************************************************************************

namespace WellaRio.CommonCode
{
    /// <summary>
    /// This is a base data class
    /// </summary>
    [Serializable]
    public abstract class BaseDataClass : INotifyPropertyChanged
    {
        /// <summary>
        /// The event's backing field is left out so that binary serialization does not try to write
        /// the subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsModified { get; set; } = false;

        protected void Field<T>(ref T variable, T value, [System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            // object.Equals copes with null on either side, and an equal value is not stored and
            // raises nothing.
            if (!object.Equals(variable, value))
            {
                variable = value;
                this.OnPropertyChanged(name);
            }
        }
        protected void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this,
                new System.ComponentModel.PropertyChangedEventArgs(name));
            this.IsModified = true;
        }

    }
}
