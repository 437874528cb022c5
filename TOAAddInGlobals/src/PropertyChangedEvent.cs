/*
 * Holds the selected tab page and raises PropertyChanged for "TabPage" only when a different value
 * is assigned, so listeners are not notified when the same value is set again.
 */
using TOAAddInGlobals.Models;
using System.ComponentModel;

namespace TOAAddInGlobals
{
    public class PropertyChangedEvent : INotifyPropertyChanged
    {
        private TabPageType m_TabPage;

        public TabPageType TabPage
        {
            get => m_TabPage;
            set
            {
                if (value != m_TabPage)
                {
                    m_TabPage = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("TabPage"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
