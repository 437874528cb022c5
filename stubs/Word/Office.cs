// Stand-in for the Office add-in surface the add-in's start uses (Microsoft.Office.Core ribbon
// callbacks and Microsoft.Office.Tools custom task panes); not the vendor's code. The host
// example (stubs/WordHost) reads the ribbon's XML, shows its controls and calls back into the
// add-in, and shows the task panes the add-in adds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    /// <summary>What an add-in hands the host for its ribbon: the ribbon's XML.</summary>
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>The control a ribbon callback is for.</summary>
    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
    }

    /// <summary>The host's ribbon, as the add-in asks it to redraw.</summary>
    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>A pane the add-in shows beside the document.</summary>
    public class CustomTaskPane
    {
        private bool m_Visible;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }
        public string Title { get; }
        public int Width { get; set; } = 400;

        public bool Visible
        {
            get => m_Visible;
            set
            {
                if (m_Visible == value) return;
                m_Visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;
    }

    /// <summary>The add-in's task panes; the host shows each one that is visible.</summary>
    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> m_Panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title)
        {
            var pane = new CustomTaskPane(control, title);
            m_Panes.Add(pane);
            PaneAdded?.Invoke(this, pane);
            return pane;
        }

        public bool Remove(CustomTaskPane pane)
        {
            pane.Visible = false;
            return m_Panes.Remove(pane);
        }

        public int Count => m_Panes.Count;

        /// <summary>Raised for the host when the add-in adds a pane.</summary>
        public event EventHandler<CustomTaskPane> PaneAdded;

        public IEnumerator<CustomTaskPane> GetEnumerator() => m_Panes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_Panes.GetEnumerator();
    }
}
