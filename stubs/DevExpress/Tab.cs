// Stand-in for DevExpress WinForms (XtraTab: tab control, tab pages, header buttons): the types and
// members CalvoVo uses, written from those callers over System.Windows.Forms.TabControl; not the
// vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    [Flags]
    public enum TabButtons { None = 0, Prev = 1, Next = 2 }

    public enum TabButtonShowMode { Default, Always }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPageAppearance
    {
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A tab page; a page that is not visible keeps its place in TabPages but shows no tab.</summary>
    public class XtraTabPage : TabPage
    {
        private bool m_PageVisible = true;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = false;
            Appearance.PageClient.Changed += (s, e) => Appearance.PageClient.ApplyTo(this);
        }

        public XtraTabPageAppearance Appearance { get; } = new XtraTabPageAppearance();

        public bool FireScrollEventOnMouseWheel { get; set; }

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get => m_PageVisible;
            set
            {
                if (m_PageVisible == value) return;
                m_PageVisible = value;
                Owner?.SyncPages();
            }
        }
    }

    /// <summary>All pages of a tab control, shown or not, in order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl m_Owner;
        private readonly List<XtraTabPage> m_Pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner) { m_Owner = owner; }

        public int Count => m_Pages.Count;

        public XtraTabPage this[int index] => m_Pages[index];

        public int IndexOf(XtraTabPage page) => m_Pages.IndexOf(page);

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var page in pages)
            {
                page.Owner = m_Owner;
                m_Pages.Add(page);
            }
            m_Owner.SyncPages();
        }

        /// <summary>Moves a page to a new position.</summary>
        public void Move(int newIndex, XtraTabPage page)
        {
            if (!m_Pages.Remove(page)) return;
            m_Pages.Insert(Math.Max(0, Math.Min(newIndex, m_Pages.Count)), page);
            m_Owner.SyncPages();
        }

        public IEnumerator<XtraTabPage> GetEnumerator() => m_Pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CustomHeaderButtonCollection : System.Collections.ObjectModel.Collection<CustomHeaderButton>
    {
        internal event EventHandler Changed;

        public void AddRange(CustomHeaderButton[] buttons)
        {
            foreach (var button in buttons) Add(button);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Tab control over a WinForms TabControl. TabPages holds every page; the WinForms control shows
    /// the visible ones in the same order. The Prev/Next and custom header buttons are shown at the right,
    /// in a strip above the tab row.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage m_SelectedPage;
        private bool m_Syncing;
        private int m_UpdateCount;
        private DefaultBoolean m_ShowTabHeader = DefaultBoolean.Default;
        private TabButtons m_TabButtons;
        private readonly List<Button> m_HeaderButtons = new List<Button>();

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            DrawMode = TabDrawMode.OwnerDrawFixed;
            CustomHeaderButtons.Changed += (s, e) => BuildHeaderButtons();
        }

        public new XtraTabPageCollection TabPages { get; }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();

        /// <summary>Prev and Next select the shown page before or after the selected one; the row scrolls to its tab.</summary>
        public TabButtons HeaderButtons
        {
            get => m_TabButtons;
            set
            {
                m_TabButtons = value;
                BuildHeaderButtons();
            }
        }

        public TabButtonShowMode HeaderButtonsShowMode { get; set; }

        /// <summary>
        /// PaintStyleName and HeaderButtonsShowMode are only stored here, and the tabs are always
        /// owner-drawn in system colours. In DevExpress, the named paint style sets the look of the
        /// control.
        /// </summary>
        public string PaintStyleName { get; set; }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;

        public DefaultBoolean MultiLine
        {
            get => Multiline ? DefaultBoolean.True : DefaultBoolean.False;
            set => Multiline = (value == DefaultBoolean.True);
        }

        /// <summary>False hides the tab row (the pages are switched from code).</summary>
        public DefaultBoolean ShowTabHeader
        {
            get => m_ShowTabHeader;
            set
            {
                m_ShowTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    base.Appearance = TabAppearance.FlatButtons;
                    SizeMode = TabSizeMode.Fixed;
                    // Here the tab row is not removed but shrunk to fixed-size flat tabs one pixel
                    // high. DevExpress hides the header row altogether.
                    ItemSize = new Size(0, 1);
                }
                else
                {
                    base.Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                }
            }
        }

        /// <summary>The selected page; selecting a hidden page waits until it is shown.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => m_SelectedPage;
            set
            {
                if (value == m_SelectedPage) return;
                var previous = m_SelectedPage;
                m_SelectedPage = value;
                SyncSelection();
                // The event args carry only the new page here, and no SelectedPageChanging event
                // is raised first. In DevExpress, TabPageChangedEventArgs also gives the previous
                // page.
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(value));
            }
        }

        public void BeginUpdate() => m_UpdateCount++;

        public void EndUpdate()
        {
            if (m_UpdateCount > 0 && --m_UpdateCount == 0) SyncPages();
        }

        /// <summary>The page whose tab is at a point (null when none).</summary>
        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            for (int i = 0; i < base.TabPages.Count; i++)
            {
                if (GetTabRect(i).Contains(point))
                    return new XtraTabHitInfo(base.TabPages[i] as XtraTabPage);
            }
            return new XtraTabHitInfo(null);
        }

        public void BeginInit() => m_UpdateCount++;

        public void EndInit() => EndUpdate();

        /// <summary>Shows the visible pages in order and keeps the selection.</summary>
        internal void SyncPages()
        {
            if (m_UpdateCount > 0) return;
            var visible = TabPages.Where(p => p.PageVisible).ToList();
            var shown = base.TabPages.Cast<TabPage>().ToList();
            if (!visible.SequenceEqual(shown.OfType<XtraTabPage>()) || shown.Count != visible.Count)
            {
                m_Syncing = true;
                SuspendLayout();
                try
                {
                    // Mono's TabControl reads its selected page while a page holding the focus is
                    // removed, past the pages left; with none selected, the pages clear.
                    base.SelectedIndex = -1;
                    base.TabPages.Clear();
                    foreach (var page in visible) base.TabPages.Add(page);
                }
                finally
                {
                    ResumeLayout();
                    m_Syncing = false;
                }
            }
            // With nothing selected, or a selected page now hidden, the first visible page is selected.
            if (m_SelectedPage == null || (TabPages.Contains(m_SelectedPage) && !m_SelectedPage.PageVisible))
            {
                var first = visible.FirstOrDefault();
                if (first != m_SelectedPage)
                {
                    var previous = m_SelectedPage;
                    m_SelectedPage = first;
                    SyncSelection();
                    SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(first));
                    return;
                }
            }
            SyncSelection();
        }

        private void SyncSelection()
        {
            if (m_SelectedPage == null || !base.TabPages.Contains(m_SelectedPage) || base.SelectedTab == m_SelectedPage) return;
            m_Syncing = true;
            try
            {
                base.SelectedTab = m_SelectedPage;
            }
            finally
            {
                m_Syncing = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (m_Syncing) return;
            if (base.SelectedTab is XtraTabPage page && page != m_SelectedPage)
                SelectedTabPage = page;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= base.TabPages.Count) return;
            var page = base.TabPages[e.Index] as XtraTabPage;
            // Only a page's HeaderActive colours are read. The page's other appearances and the
            // control's own Appearance are not applied to the tab headers, unlike DevExpress,
            // which paints the headers with them.
            var active = page != null && page == m_SelectedPage;
            var back = !active ? SystemColors.Control
                     : page.Appearance.HeaderActive.BackColor.IsEmpty ? SystemColors.Window : page.Appearance.HeaderActive.BackColor;
            var fore = (active && !page.Appearance.HeaderActive.ForeColor.IsEmpty) ? page.Appearance.HeaderActive.ForeColor : SystemColors.ControlText;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, base.TabPages[e.Index].Text, Font, e.Bounds, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        #region Custom header buttons

        private void BuildHeaderButtons()
        {
            foreach (var button in m_HeaderButtons)
            {
                button.Parent?.Controls.Remove(button);
                button.Dispose();
            }
            m_HeaderButtons.Clear();
            foreach (var step in new[] { -1, 1 })
            {
                if (!HeaderButtons.HasFlag(step < 0 ? TabButtons.Prev : TabButtons.Next)) continue;
                var button = new Button { Text = step < 0 ? "<" : ">", FlatStyle = FlatStyle.Flat };
                button.Click += (s, e) =>
                {
                    int index = SelectedIndex + step;
                    if (index >= 0 && index < TabCount) SelectedIndex = index;
                };
                m_HeaderButtons.Add(button);
            }
            foreach (var headerButton in CustomHeaderButtons)
            {
                // Any caption-less button other than Plus shows "...", unlike DevExpress, which
                // draws a glyph for each predefined kind.
                var button = new Button
                {
                    Text = !string.IsNullOrEmpty(headerButton.Caption) ? headerButton.Caption : (headerButton.Kind == ButtonPredefines.Plus ? "+" : "..."),
                    Enabled = headerButton.Enabled,
                    Visible = headerButton.Visible,
                    Tag = headerButton,
                    FlatStyle = FlatStyle.Flat,
                    Padding = System.Windows.Forms.Padding.Empty
                };
                if (!string.IsNullOrEmpty(headerButton.ToolTip))
                    new ToolTip().SetToolTip(button, headerButton.ToolTip);
                button.Click += (s, e) => CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(headerButton));
                m_HeaderButtons.Add(button);
            }
            PlaceHeaderButtons();
        }

        /// <summary>The buttons sit on the parent, in a strip its top padding keeps above the tab row, so they cover no tab.</summary>
        private void PlaceHeaderButtons()
        {
            if (Parent == null || m_HeaderButtons.Count == 0) return;
            int height = Math.Max(22, ItemSize.Height);
            // DevExpress draws header buttons inside its own tab row. This stub instead puts
            // Buttons on the parent and may raise the parent's top padding, which also shifts any
            // other docked controls of that parent.
            if (Parent.Padding.Top < height + 2) Parent.Padding = new System.Windows.Forms.Padding(Parent.Padding.Left, height + 2, Parent.Padding.Right, Parent.Padding.Bottom);
            int right = Right - 2;
            for (int i = m_HeaderButtons.Count - 1; i >= 0; i--)
            {
                var button = m_HeaderButtons[i];
                if (button.Parent != Parent)
                {
                    button.Parent?.Controls.Remove(button);
                    Parent.Controls.Add(button);
                }
                int width = Math.Max(height, TextRenderer.MeasureText(button.Text, button.Font).Width + 10);
                button.Bounds = new Rectangle(right - width, Top - height - 1, width, height);
                button.BringToFront();
                right -= width + 2;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            PlaceHeaderButtons();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PlaceHeaderButtons();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            PlaceHeaderButtons();
        }

        #endregion
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class XtraTabHitInfo
    {
        internal XtraTabHitInfo(XtraTabPage page) { Page = page; }

        public XtraTabPage Page { get; }
    }

    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button) { Button = button; }

        public CustomHeaderButton Button { get; }
    }

    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}

namespace DevExpress.XtraTab.Buttons
{
    /// <summary>A button in a tab control's header row.</summary>
    public class CustomHeaderButton : EditorButton
    {
        /// <summary>
        /// Width, image options, appearance, tag and super tip are not kept, so the button is sized
        /// from its text and shows no image or super tip. DevExpress draws and sizes the button
        /// from these values.
        /// </summary>
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible,
            EditorButtonImageOptions imageOptions, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
            : base(kind)
        {
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            ToolTip = toolTip;
        }

        internal string Caption { get; }
        internal bool Enabled { get; }
        internal bool Visible { get; }
        internal string ToolTip { get; }
    }
}
