// Stand-in for DevExpress WinForms (XtraBars.Navigation: navigation bar, navigation frame, accordion):
// the types and members CalvoVo uses, written from those callers over plain WinForms panels;
// not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum OfficeNavigationBarViewMode { ContentOnly }

    public enum ExpandElementMode { Single, Multiple }

    public enum ElementStyle { Group }

    public enum HeaderElementType { Glyph, Text, Options, Expander }

    #region Navigation bar

    public class NavigationBarItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class NavigationBarItemCollection : System.Collections.ObjectModel.Collection<NavigationBarItem>
    {
        internal event EventHandler Changed;

        public void AddRange(NavigationBarItem[] items)
        {
            foreach (var item in items) Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class NavigationBarItemEventArgs : EventArgs
    {
        public NavigationBarItemEventArgs(NavigationBarItem item) { Item = item; }

        public NavigationBarItem Item { get; }
    }

    public delegate void NavigationBarItemClickEventHandler(object sender, NavigationBarItemEventArgs e);

    public class NavigationBarAppearanceItems
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class OfficeNavigationBarTabViewOptions
    {
        public Color LineColor { get; set; } = SystemColors.Highlight;
    }

    /// <summary>A row of item captions; clicking one selects it (the selected one is underlined).</summary>
    public class OfficeNavigationBar : Control, ISupportInitialize
    {
        private NavigationBarItem m_SelectedItem;
        private readonly List<Rectangle> m_ItemBounds = new List<Rectangle>();

        public OfficeNavigationBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Items.Changed += (s, e) => Invalidate();
        }

        public NavigationBarItemCollection Items { get; } = new NavigationBarItemCollection();

        public NavigationBarAppearanceItems AppearanceItem { get; } = new NavigationBarAppearanceItems();

        public OfficeNavigationBarTabViewOptions OptionsTabView { get; } = new OfficeNavigationBarTabViewOptions();

        public OfficeNavigationBarViewMode ViewMode { get; set; }

        public event NavigationBarItemClickEventHandler SelectedItemChanged;

        public NavigationBarItem SelectedItem
        {
            get => m_SelectedItem;
            set
            {
                if (m_SelectedItem == value) return;
                m_SelectedItem = value;
                Invalidate();
                if (value != null) SelectedItemChanged?.Invoke(this, new NavigationBarItemEventArgs(value));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            m_ItemBounds.Clear();
            var font = AppearanceItem.Normal.Font ?? Font;
            var fore = AppearanceItem.Normal.ForeColor.IsEmpty ? ForeColor : AppearanceItem.Normal.ForeColor;
            int x = 4;
            foreach (var item in Items)
            {
                var size = TextRenderer.MeasureText(item.Text ?? "", font);
                var bounds = new Rectangle(x, 0, size.Width + 16, Height);
                m_ItemBounds.Add(bounds);
                TextRenderer.DrawText(e.Graphics, item.Text ?? "", font, bounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                if (item == m_SelectedItem)
                {
                    using (var pen = new Pen(OptionsTabView.LineColor, 3))
                        e.Graphics.DrawLine(pen, bounds.Left + 4, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 2);
                }
                x = bounds.Right + 4;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var index = m_ItemBounds.FindIndex(b => b.Contains(e.Location));
            if (index >= 0 && index < Items.Count) SelectedItem = Items[index];
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    #endregion

    #region Navigation frame

    /// <summary>A page of a <see cref="NavigationFrame"/>.</summary>
    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
    }

    public class NavigationPage : NavigationPageBase
    {
    }

    public class NavigationPageCollection : System.Collections.ObjectModel.Collection<NavigationPageBase>
    {
        internal event EventHandler Changed;

        public void AddRange(NavigationPageBase[] pages)
        {
            foreach (var page in pages) Add(page);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The first page matching the condition, or null.</summary>
        public NavigationPageBase FindFirst(Predicate<NavigationPageBase> match) => this.FirstOrDefault(p => match(p));
    }

    public class TransitionAnimationProperties
    {
        /// <summary>
        /// FrameCount is only stored here. This stub's frame switches pages at once, unlike
        /// DevExpress's NavigationFrame, which animates the change between pages.
        /// </summary>
        public int FrameCount { get; set; }
    }

    /// <summary>Shows one of its pages at a time.</summary>
    public class NavigationFrame : Panel, ISupportInitialize
    {
        private NavigationPageBase m_SelectedPage;

        public NavigationFrame()
        {
            Pages.Changed += (s, e) => ShowSelectedPage();
        }

        public NavigationPageCollection Pages { get; } = new NavigationPageCollection();

        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();

        public NavigationPageBase SelectedPage
        {
            get => m_SelectedPage;
            set
            {
                m_SelectedPage = value;
                ShowSelectedPage();
            }
        }

        private void ShowSelectedPage()
        {
            foreach (var page in Pages)
            {
                if (page.Parent != this) Controls.Add(page);
                page.Dock = DockStyle.Fill;
                page.Visible = (page == m_SelectedPage);
            }
            m_SelectedPage?.BringToFront();
        }

        public void BeginInit() { }
        public void EndInit() => ShowSelectedPage();
    }

    #endregion

    #region Accordion

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type) { Type = type; }

        public HeaderElementType Type { get; }
    }

    public class HeaderElementInfoCollection : System.Collections.ObjectModel.Collection<HeaderElementInfo>
    {
        public void AddRange(HeaderElementInfo[] items)
        {
            foreach (var item in items) Add(item);
        }
    }

    public class AccordionElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class AccordionControlAppearances
    {
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();
        public AccordionElementAppearances Item { get; } = new AccordionElementAppearances();
        public AccordionElementAppearances ItemWithContainer { get; } = new AccordionElementAppearances();
    }

    /// <summary>The panel that holds an accordion element's controls.</summary>
    public class AccordionContentContainer : Panel
    {
        public AccordionContentContainer()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A section of an accordion: a header and the container shown when expanded.</summary>
    public class AccordionControlElement
    {
        private bool m_Expanded;

        internal AccordionControl Owner { get; set; }

        public AccordionElementAppearances Appearance { get; } = new AccordionElementAppearances();
        public AccordionContentContainer ContentContainer { get; set; }
        /// <summary>
        /// HeaderTemplate is only stored. This stub always draws a header as an arrow followed by
        /// the text, unlike DevExpress, where the template picks which header parts are shown and
        /// in what order.
        /// </summary>
        public HeaderElementInfoCollection HeaderTemplate { get; } = new HeaderElementInfoCollection();
        public string Name { get; set; }
        public ElementStyle Style { get; set; }
        public string Text { get; set; }

        public bool Expanded
        {
            get => m_Expanded;
            set
            {
                m_Expanded = value;
                Owner?.PerformLayout();
            }
        }
    }

    public class AccordionControlElementCollection : System.Collections.ObjectModel.Collection<AccordionControlElement>
    {
        private readonly AccordionControl m_Owner;

        internal AccordionControlElementCollection(AccordionControl owner) { m_Owner = owner; }

        public void AddRange(AccordionControlElement[] elements)
        {
            foreach (var element in elements)
            {
                element.Owner = m_Owner;
                Add(element);
            }
            m_Owner.ElementsChanged();
        }
    }

    /// <summary>Sections stacked top to bottom; clicking a header expands or collapses its section.</summary>
    public class AccordionControl : Panel, ISupportInitialize
    {
        private readonly Dictionary<AccordionControlElement, Button> m_Headers = new Dictionary<AccordionControlElement, Button>();

        public AccordionControl()
        {
            Elements = new AccordionControlElementCollection(this);
            AutoScroll = true;
            Appearance.AccordionControl.Changed += (s, e) => Appearance.AccordionControl.ApplyTo(this);
        }

        public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();

        public AccordionControlElementCollection Elements { get; }

        public ExpandElementMode ExpandElementMode { get; set; }

        /// <summary>Creates the section headers and takes in the section containers.</summary>
        internal void ElementsChanged()
        {
            SuspendLayout();
            foreach (var element in Elements)
            {
                if (!m_Headers.ContainsKey(element)) m_Headers[element] = CreateHeader(element);
                if (element.ContentContainer != null && element.ContentContainer.Parent != this) Controls.Add(element.ContentContainer);
            }
            ResumeLayout(true);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int y = DisplayRectangle.Top;
            int width = ClientSize.Width;
            foreach (var element in Elements)
            {
                if (!m_Headers.TryGetValue(element, out var header)) continue;
                header.Text = (element.Expanded ? "\u25BE " : "\u25B8 ") + element.Text;
                header.Bounds = new Rectangle(0, y, width, 28);
                y += header.Height;
                var container = element.ContentContainer;
                if (container == null) continue;
                container.Visible = element.Expanded;
                if (element.Expanded)
                {
                    container.Bounds = new Rectangle(0, y, width, container.Height);
                    y += container.Height;
                }
            }
            AutoScrollMinSize = new Size(0, y - DisplayRectangle.Top);
        }

        private Button CreateHeader(AccordionControlElement element)
        {
            var appearance = (element.ContentContainer != null) ? Appearance.ItemWithContainer.Normal : Appearance.Item.Normal;
            var header = new Button
            {
                TextAlign = ContentAlignment.MiddleLeft,
                FlatStyle = FlatStyle.Flat,
                Font = appearance.Font ?? Font
            };
            header.FlatAppearance.BorderSize = 0;
            if (!appearance.ForeColor.IsEmpty) header.ForeColor = appearance.ForeColor;
            if (!element.Appearance.Normal.BackColor.IsEmpty) header.BackColor = element.Appearance.Normal.BackColor;
            header.Click += (s, e) =>
            {
                var expand = !element.Expanded;
                if (expand && ExpandElementMode == ExpandElementMode.Single)
                    foreach (var other in Elements.Where(o => o != element)) other.Expanded = false;
                element.Expanded = expand;
            };
            Controls.Add(header);
            return header;
        }

        public void BeginInit() { }
        public void EndInit() => PerformLayout();
    }

    #endregion
}
