// Host example: a stand-in for Word's window (not the vendor's program). It shows the document's
// text as it is after each change, the add-in's ribbon controls read from the ribbon XML (callbacks
// made by name, as Office makes them), and the task panes the add-in adds, docked at the right.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    /// <summary>
    /// Shows the document read-only, unlike Word's editable window. The text box only passes its
    /// selection on to Word.Selection, and its text is rewritten from the document after each
    /// ribbon command and after each queued TextChanged.
    /// </summary>
    internal class HostWindow : Form, IRibbonUI
    {
        /// <summary>A ribbon control as the callbacks receive it.</summary>
        private class RibbonControl : IRibbonControl
        {
            public RibbonControl(XElement element)
            {
                Element = element;
                Id = (string)element.Attribute("id");
                Tag = (string)element.Attribute("tag") ?? "";
            }

            public XElement Element { get; }
            public string Id { get; }
            public string Tag { get; }
            public ToolStripItem Item { get; set; }
        }

        private readonly Word.Application m_Word;
        private readonly Word.Document m_Document;
        private readonly ToolStrip m_Ribbon = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
        private readonly RichTextBox m_Text = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, HideSelection = false, Font = new Font(FontFamily.GenericSerif, 11F) };
        private readonly TabControl m_Panes = new TabControl { Dock = DockStyle.Right, Width = 520, Visible = false };
        private readonly List<RibbonControl> m_Controls = new List<RibbonControl>();
        private object m_Callbacks;
        private bool m_Updating;
        private bool m_ShowPending;

        public HostWindow(Word.Application word, Word.Document document, CustomTaskPaneCollection taskPanes)
        {
            m_Word = word;
            m_Document = document;
            Text = document.Name + " - Word host example";
            Size = new Size(1400, 900);

            Controls.Add(m_Text);
            Controls.Add(new Splitter { Dock = DockStyle.Right });
            Controls.Add(m_Panes);
            Controls.Add(m_Ribbon);

            m_Text.SelectionChanged += (sender, e) =>
            {
                if (!m_Updating) m_Word.Selection.SetRange(m_Text.SelectionStart, m_Text.SelectionStart + m_Text.SelectionLength);
            };
            taskPanes.PaneAdded += (sender, pane) => pane.VisibleChanged += (s, e) => ShowPane(pane);
            m_Document.TextChanged += Document_TextChanged;
            ShowDocument();
        }

        #region Ribbon

        /// <summary>
        /// Builds the controls of the add-in's ribbon XML and calls its onLoad callback.
        /// </summary>
        public void LoadRibbon(IRibbonExtensibility ribbon)
        {
            m_Callbacks = ribbon;
            XDocument xml = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Word.Document"));
            XNamespace ns = xml.Root.Name.Namespace;

            // Only the direct children of group elements become controls. Tabs, their labels,
            // images and nested menus in the ribbon XML are ignored, where Office shows them.
            foreach (XElement group in xml.Descendants(ns + "group"))
            {
                if (m_Ribbon.Items.Count > 0) m_Ribbon.Items.Add(new ToolStripSeparator());
                foreach (XElement element in group.Elements())
                {
                    var control = new RibbonControl(element);
                    control.Item = CreateItem(control, element.Name.LocalName);
                    m_Ribbon.Items.Add(control.Item);
                    m_Controls.Add(control);
                }
            }

            Call((string)xml.Root.Attribute("onLoad"), this);
            Invalidate();
        }

        private ToolStripItem CreateItem(RibbonControl control, string kind)
        {
            // Labels come only from the static label attribute; a getLabel callback is never
            // called, unlike in Office.
            string label = (string)control.Element.Attribute("label");
            string onAction = (string)control.Element.Attribute("onAction");
            switch (kind)
            {
                case "toggleButton":
                    var toggle = new ToolStripButton(label) { CheckOnClick = true };
                    toggle.Click += (sender, e) => Run(() => Call(onAction, control, toggle.Checked));
                    return toggle;
                case "dropDown":
                    var list = new ToolStripComboBox(label) { DropDownStyle = ComboBoxStyle.DropDownList, ToolTipText = label, Width = 220 };
                    list.SelectedIndexChanged += (sender, e) =>
                    {
                        // The selectedId passed to onAction is built from the control's id and the
                        // index, not taken from an item id as Office passes it, so a callback that
                        // looks items up by id sees only these built values.
                        if (!m_Updating && list.SelectedIndex >= 0) Run(() => Call(onAction, control, control.Id + list.SelectedIndex, list.SelectedIndex));
                    };
                    return list;
                // Any other kind, such as checkBox, becomes a plain button whose click calls
                // onAction with the control alone, whereas Office also gives a checkBox callback
                // its pressed state.
                default:
                    var button = new ToolStripButton(label);
                    button.Click += (sender, e) => Run(() => Call(onAction, control));
                    return button;
            }
        }

        /// <summary>
        /// Runs a command, then shows the document and the controls as they now are.
        /// </summary>
        private void Run(Action command)
        {
            try
            {
                command();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.GetBaseException().Message, "Add-in error");
            }
            ShowDocument();
            Invalidate();
        }

        private object Call(string callback, params object[] arguments)
        {
            if (string.IsNullOrEmpty(callback) || m_Callbacks == null) return null;
            MethodInfo method = m_Callbacks.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == callback && m.GetParameters().Length == arguments.Length);
            return method?.Invoke(m_Callbacks, arguments);
        }

        /// <summary>
        /// Asks the add-in for each control's state, as Office does after an invalidation.
        /// </summary>
        public new void Invalidate()
        {
            m_Updating = true;
            foreach (RibbonControl control in m_Controls)
            {
                InvalidateControl(control);
            }
            m_Updating = false;
        }

        public void InvalidateControl(string ControlID)
        {
            RibbonControl control = m_Controls.FirstOrDefault(c => c.Id == ControlID);
            if (control != null) InvalidateControl(control);
        }

        private void InvalidateControl(RibbonControl control)
        {
            string getEnabled = (string)control.Element.Attribute("getEnabled");
            if (getEnabled != null) control.Item.Enabled = (bool)Call(getEnabled, control);

            string getPressed = (string)control.Element.Attribute("getPressed");
            if (getPressed != null && control.Item is ToolStripButton button) button.Checked = (bool)Call(getPressed, control);

            if (control.Item is ToolStripComboBox list)
            {
                list.Items.Clear();
                int count = (int)Call((string)control.Element.Attribute("getItemCount"), control);
                for (int index = 0; index < count; index++)
                {
                    list.Items.Add(Call((string)control.Element.Attribute("getItemLabel"), control, index));
                }
                if (count > 0) list.SelectedIndex = (int)Call((string)control.Element.Attribute("getSelectedItemIndex"), control);
            }
        }

        #endregion

        #region Document and task panes

        private void ShowDocument()
        {
            m_Updating = true;
            // Word's paragraph mark is one character, as RichTextBox's line break is, so the
            // positions of the two agree.
            m_Text.Text = m_Document.Content.Text.Replace('\r', '\n');
            m_Text.Select(m_Word.Selection.Start, m_Word.Selection.End - m_Word.Selection.Start);
            m_Updating = false;
        }

        /// <summary>
        /// Shows the document again once the add-in's change is done: from the message queue, so a run
        /// of edits is shown once, whichever thread made them.
        /// </summary>
        private void Document_TextChanged(object sender, EventArgs e)
        {
            if (m_ShowPending || !IsHandleCreated) return;
            m_ShowPending = true;
            BeginInvoke(new Action(() =>
            {
                m_ShowPending = false;
                ShowDocument();
            }));
        }

        private void ShowPane(CustomTaskPane pane)
        {
            TabPage page = m_Panes.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == pane);
            if (pane.Visible && page == null)
            {
                page = new TabPage(pane.Title) { Tag = pane };
                pane.Control.Dock = DockStyle.Fill;
                page.Controls.Add(pane.Control);
                m_Panes.TabPages.Add(page);
                m_Panes.SelectedTab = page;
                m_Panes.Width = Math.Max(m_Panes.Width, pane.Width);
            }
            else if (!pane.Visible && page != null)
            {
                page.Controls.Remove(pane.Control);
                m_Panes.TabPages.Remove(page);
            }
            m_Panes.Visible = m_Panes.TabPages.Count > 0;
        }

        #endregion
    }
}
