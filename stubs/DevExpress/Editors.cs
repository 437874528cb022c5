// Stand-in for DevExpress WinForms (XtraEditors: forms, panels, buttons, editors, repository items,
// message box): the types and members CalvoVo and DXLibrary use, written from those callers
// over plain WinForms controls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// DevExpress's ImageLocation has more places, such as TopCenter or MiddleLeft; here
    /// MiddleCenter is the only value.
    /// </summary>
    public enum ImageLocation { MiddleCenter }

    /// <summary>
    /// DevExpress also has Panel2, which shows only the second panel; here only Both and Panel1
    /// exist.
    /// </summary>
    public enum SplitPanelVisibility { Both, Panel1 }

    public enum RadioGroupItemsLayout { Default, Column, TwoRows }

    /// <summary>User control whose Appearance colours and font apply to the control.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class FormIconOptions
    {
        private readonly Form m_Owner;

        internal FormIconOptions(Form owner) { m_Owner = owner; }

        public bool ShowIcon { get => m_Owner.ShowIcon; set => m_Owner.ShowIcon = value; }
    }

    /// <summary>Dialog form whose Appearance colours and font apply to the form.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public FormIconOptions IconOptions { get; }
    }

    /// <summary>Panel with a DevExpress-style border setting.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles m_BorderStyle = BorderStyles.Default;

        public PanelControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get => m_BorderStyle;
            set
            {
                m_BorderStyle = value;
                base.BorderStyle = (value == BorderStyles.NoBorder) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Captioned group box; Text is the caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// Stored only. In DevExpress this setting changes the drawn border, but here the box keeps
        /// the GroupBox frame whatever is set.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button m_Owner;

        internal SimpleButtonImageOptions(Button owner) { m_Owner = owner; }

        public Image Image { get => m_Owner.Image; set => m_Owner.Image = value; }

        /// <summary>
        /// The getter always gives MiddleCenter and the setter ignores the value and centres the
        /// image. DevExpress keeps the location that was set and draws the image there.
        /// </summary>
        public ImageLocation Location
        {
            get => ImageLocation.MiddleCenter;
            set => m_Owner.ImageAlign = ContentAlignment.MiddleCenter;
        }
    }

    /// <summary>Push button with appearance, image options, look and a tool tip.</summary>
    public class SimpleButton : Button
    {
        private ToolTip m_ToolTip;
        private string m_ToolTipText;

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                if (!Appearance.BackColor.IsEmpty) UseVisualStyleBackColor = false;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public SimpleButtonImageOptions ImageOptions { get; }

        public UserLookAndFeel LookAndFeel { get; }

        public string ToolTip
        {
            get => m_ToolTipText;
            set
            {
                m_ToolTipText = value;
                if (m_ToolTip == null) m_ToolTip = new ToolTip();
                m_ToolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Mono's button leaves its text out when it is less than the font's height plus nine
        /// pixels high (a designer's 23-pixel button scaled to the font); DevExpress still draws
        /// the text, so such a button draws it itself, centred.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ClientSize.Height < Font.Height + 9)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_ToolTip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Single-line text editor; EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        private RepositoryItemTextEdit m_Properties;

        public TextEdit()
        {
            m_Properties = CreateProperties();
            m_Properties.Changed += (s, e) => ApplyProperties();
        }

        internal virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties => m_Properties;

        /// <summary>
        /// Reading gives the text as a string, so a number set here comes back as text.
        /// DevExpress's EditValue gives back the object that was assigned.
        /// </summary>
        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString() ?? "";
        }

        internal virtual void ApplyProperties()
        {
            m_Properties.Appearance.ApplyTo(this);
            ReadOnly = m_Properties.ReadOnly;
            // A MaxLength of 0 leaves the box's previous limit in place instead of lifting the
            // limit, as 0 does in DevExpress.
            if (m_Properties.MaxLength > 0) MaxLength = m_Properties.MaxLength;
            base.BorderStyle = (m_Properties.BorderStyle == BorderStyles.NoBorder) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            // A read-only editor keeps its normal colours unless UseReadOnlyAppearance asks otherwise.
            if (ReadOnly && !m_Properties.UseReadOnlyAppearance && m_Properties.Appearance.BackColor.IsEmpty)
                BackColor = SystemColors.Window;
        }
    }

    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            WordWrap = true;
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        }

        internal override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.ScrollBarsSet.HasValue) ScrollBars = Properties.ScrollBarsSet.Value;
        }
    }

    /// <summary>Link label; EditValue is the link text.</summary>
    public class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit()
        {
            Properties.Changed += (s, e) => Properties.Appearance.ApplyTo(this);
        }

        public RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();

        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString() ?? "";
        }
    }

    /// <summary>Image box.</summary>
    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
            Properties.Changed += (s, e) => Properties.Appearance.ApplyTo(this);
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
    }

    /// <summary>Check box; Properties.Caption is its text and EditValue its checked state.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoSize = true;
            Properties.Changed += (s, e) =>
            {
                Text = Properties.Caption ?? "";
                Properties.Appearance.ApplyTo(this);
            };
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public object EditValue
        {
            get => Checked;
            set => Checked = value is bool b && b;
        }
    }

    /// <summary>Group of radio buttons built from Properties.Items.</summary>
    public class RadioGroup : Panel
    {
        private readonly List<RadioButton> m_Buttons = new List<RadioButton>();
        private int m_SelectedIndex = -1;
        private bool m_Building;

        public RadioGroup()
        {
            Properties.Changed += (s, e) => BuildButtons();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => m_SelectedIndex;
            set
            {
                // Before the items exist the index is kept and applied when the buttons are built.
                if (m_Buttons.Count == 0)
                {
                    m_SelectedIndex = value;
                    return;
                }
                if (value < -1 || value >= m_Buttons.Count || value == m_SelectedIndex)
                    return;
                m_SelectedIndex = value;
                m_Building = true;
                for (int i = 0; i < m_Buttons.Count; i++)
                    m_Buttons[i].Checked = (i == value);
                m_Building = false;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutButtons();
        }

        private void BuildButtons()
        {
            Properties.Appearance.ApplyTo(this);
            base.BorderStyle = (Properties.BorderStyle == BorderStyles.Simple) ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None;
            // The buttons are rebuilt only when the item count changes. If the items change but
            // their count stays the same, the new descriptions are not shown; DevExpress shows the
            // items as they now stand.
            if (m_Buttons.Count == Properties.Items.Count) return;

            m_Building = true;
            foreach (var button in m_Buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            m_Buttons.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, AutoSize = false, Tag = item };
                button.CheckedChanged += Button_CheckedChanged;
                m_Buttons.Add(button);
                Controls.Add(button);
            }
            // Nothing is chosen yet (the edit value is null), so the first item whose value is null
            // is the one shown as chosen.
            var pending = m_SelectedIndex;
            if (pending < 0)
                pending = Properties.Items.Cast<RadioGroupItem>().ToList().FindIndex(item => item.Value == null);
            m_SelectedIndex = pending;
            for (int i = 0; i < m_Buttons.Count; i++)
                m_Buttons[i].Checked = (i == pending);
            m_Building = false;
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            if (m_Buttons.Count == 0) return;
            // The columns asked for decide; without them, TwoRows puts the items in two rows.
            int columns = Math.Max(1, Properties.Columns);
            if (Properties.ItemsLayout == RadioGroupItemsLayout.TwoRows && Properties.Columns <= 0)
                columns = Math.Max(1, (m_Buttons.Count + 1) / 2);
            int rows = (m_Buttons.Count + columns - 1) / columns;
            var area = DisplayRectangle;
            // Each column's share of the width follows its longest text (and the button's circle).
            int[] texts = Enumerable.Range(0, columns).Select(column => m_Buttons.Where((button, i) => i % columns == column)
                .Select(button => TextRenderer.MeasureText(button.Text, button.Font).Width + 20).DefaultIfEmpty(1).Max()).ToArray();
            int left(int column) => area.Width * texts.Take(column).Sum() / texts.Sum();
            int height = Math.Max(1, area.Height / Math.Max(1, rows));
            for (int i = 0; i < m_Buttons.Count; i++)
                m_Buttons[i].Bounds = new Rectangle(area.Left + left(i % columns), area.Top + (i / columns) * height, Math.Max(1, left(i % columns + 1) - left(i % columns)), height);
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (m_Building || !button.Checked) return;
            var index = m_Buttons.IndexOf(button);
            if (index == m_SelectedIndex) return;
            m_SelectedIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Numeric editor. Without limits in Properties any value is accepted.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 0;
            Properties.Changed += (s, e) => ApplyLimits();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public object EditValue
        {
            get => Value;
            // Convert.ToDecimal turns null into 0, so a null value shows as 0. DevExpress's
            // SpinEdit can hold null and shows it as an empty box.
            set => Value = Convert.ToDecimal(value);
        }

        public new decimal Value
        {
            get => base.Value;
            set
            {
                ShowDecimals(value);
                base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
            }
        }

        private void ApplyLimits()
        {
            // Both limits zero means "no limits".
            if (Properties.MinValue == 0 && Properties.MaxValue == 0) return;
            Minimum = Properties.MinValue;
            Maximum = Math.Max(Properties.MinValue, Properties.MaxValue == 0 ? decimal.MaxValue : Properties.MaxValue);
            ShowDecimals(Properties.MinValue);
        }

        private void ShowDecimals(decimal value)
        {
            // A fractional value (or limit) needs decimal places to be shown and stepped.
            var scale = (decimal.GetBits(value)[3] >> 16) & 0xFF;
            if (value != Math.Truncate(value) && DecimalPlaces < scale)
            {
                DecimalPlaces = Math.Min(scale, 4);
                Increment = 1M / (decimal)Math.Pow(10, DecimalPlaces);
            }
        }
    }

    /// <summary>Drop-down list; Properties.Items are its items.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

        public object EditValue
        {
            get => SelectedItem ?? Text;
            set
            {
                // With DisableTextEditor (DropDownList), a value that is not among the items is
                // dropped and the selection stays as it was. DevExpress's ComboBoxEdit keeps such
                // an EditValue.
                var index = (value == null) ? -1 : Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
                else if (DropDownStyle != ComboBoxStyle.DropDownList) Text = value?.ToString() ?? "";
            }
        }

        private void ApplyProperties()
        {
            DropDownStyle = (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            var selected = SelectedItem;
            if (!Items.Cast<object>().SequenceEqual(Properties.Items.Cast<object>()))
            {
                Items.Clear();
                Items.AddRange(Properties.Items.Cast<object>().ToArray());
                if (selected != null && Items.Contains(selected)) SelectedItem = selected;
            }
        }
    }

    /// <summary>List box; any sequence can be its data source.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private BorderStyles m_BorderStyle = BorderStyles.Default;

        public new BorderStyles BorderStyle
        {
            get => m_BorderStyle;
            set
            {
                m_BorderStyle = value;
                base.BorderStyle = (value == BorderStyles.NoBorder) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        /// <summary>A plain sequence (e.g. a sorted query) is listed as a snapshot.</summary>
        public new object DataSource
        {
            get => base.DataSource;
            set => base.DataSource = (value == null || value is IList || value is IListSource) ? value : ((IEnumerable)value).Cast<object>().ToList();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>One panel of a <see cref="SplitContainerControl"/>.</summary>
    public class SplitGroupPanel
    {
        private readonly SplitContainer m_Owner;
        private readonly SplitterPanel m_Panel;

        internal SplitGroupPanel(SplitContainer owner, SplitterPanel panel)
        {
            m_Owner = owner;
            m_Panel = panel;
        }

        public Control.ControlCollection Controls => m_Panel.Controls;

        public int MinSize
        {
            get => m_Owner.Panel1MinSize;
            set { try { m_Owner.Panel1MinSize = value; } catch (InvalidOperationException) { } catch (ArgumentOutOfRangeException) { } }
        }

        public string Text { get => m_Panel.Text; set => m_Panel.Text = value; }
    }

    /// <summary>Split container; Horizontal = false stacks the panels vertically.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int m_SplitterPosition = -1;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(this, base.Panel1);
        }

        public new SplitGroupPanel Panel1 { get; }

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set => Panel2Collapsed = (value == SplitPanelVisibility.Panel1);
        }

        /// <summary>
        /// Stored only: no grip is drawn on the splitter whatever is set, unlike DevExpress.
        /// </summary>
        public DefaultBoolean ShowSplitGlyph { get; set; }

        /// <summary>Splitter distance; kept and applied again when the size allows it.</summary>
        public int SplitterPosition
        {
            get => (m_SplitterPosition >= 0) ? m_SplitterPosition : SplitterDistance;
            set
            {
                m_SplitterPosition = value;
                ApplySplitterPosition();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            if (m_SplitterPosition < 0) return;
            var extent = (Orientation == Orientation.Horizontal) ? Height : Width;
            var position = Math.Min(m_SplitterPosition, extent - Panel2MinSize - SplitterWidth);
            if (position < Panel1MinSize) return;
            try { SplitterDistance = position; }
            catch (InvalidOperationException) { }
            catch (ArgumentOutOfRangeException) { }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    #region Message box

    /// <summary>Settings of one message box.</summary>
    public class XtraMessageBoxArgs
    {
        public IWin32Window Owner { get; set; }
        public string Caption { get; set; } = "";
        public string Text { get; set; } = "";
        public Icon Icon { get; set; }
        public DialogResult[] Buttons { get; set; } = { DialogResult.OK };
        public HorzAlignment ButtonAlignment { get; set; }
        public int DefaultButtonIndex { get; set; }
        public bool DoNotShowAgainCheckBoxVisible { get; set; }

        public event EventHandler<XtraMessageShowingArgs> Showing;
        public event EventHandler<XtraMessageBoxLoadArgs> Load;
        public event EventHandler<XtraMessageBoxClosedArgs> Closed;

        internal void RaiseShowing(object sender, XtraMessageShowingArgs e) => Showing?.Invoke(sender, e);
        internal void RaiseLoad(object sender, XtraMessageBoxLoadArgs e) => Load?.Invoke(sender, e);
        internal void RaiseClosed(object sender, XtraMessageBoxClosedArgs e) => Closed?.Invoke(sender, e);
    }

    /// <summary>The buttons of a message box about to be shown, by their result.</summary>
    public class XtraMessageShowingArgs : EventArgs
    {
        private readonly Dictionary<DialogResult, SimpleButton> m_Buttons;

        internal XtraMessageShowingArgs(Dictionary<DialogResult, SimpleButton> buttons)
        {
            m_Buttons = buttons;
            Buttons = new ButtonLookup(this);
        }

        public ButtonLookup Buttons { get; }

        /// <summary>Button lookup; null for a result the box has no button for.</summary>
        public class ButtonLookup
        {
            private readonly XtraMessageShowingArgs m_Args;

            internal ButtonLookup(XtraMessageShowingArgs args) { m_Args = args; }

            public SimpleButton this[DialogResult result] => m_Args.m_Buttons.TryGetValue(result, out var button) ? button : null;
        }
    }

    /// <summary>
    /// Raised before a message box is shown. A handler can suppress the box (<see cref="ShowMessage"/>
    /// with false) and give the result the call returns instead (<see cref="DialogResult"/>).
    /// </summary>
    public class XtraMessageBoxLoadArgs : EventArgs
    {
        internal XtraMessageBoxLoadArgs(XtraMessageBoxArgs args)
        {
            MessageBoxArgs = args;
        }

        public XtraMessageBoxArgs MessageBoxArgs { get; }

        /// <summary>Whether the box will be shown.</summary>
        public bool Visible { get; private set; } = true;

        /// <summary>The result returned when the box is not shown.</summary>
        public DialogResult DialogResult { get; set; } = DialogResult.None;

        public void ShowMessage(bool visible) => Visible = visible;
    }

    /// <summary>Raised after a message box closed: the result and the "do not show again" choice.</summary>
    public class XtraMessageBoxClosedArgs : EventArgs
    {
        internal XtraMessageBoxClosedArgs(DialogResult result, bool doNotShowAgain)
        {
            DialogResult = result;
            DoNotShowAgain = doNotShowAgain;
        }

        public DialogResult DialogResult { get; }
        public bool DoNotShowAgain { get; }
    }

    /// <summary>Message box form: icon, text, one button per result and an optional "do not show again" box.</summary>
    public class XtraMessageBoxForm : Form
    {
        public XtraMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>Shows the box modally and returns the result of the button pressed.</summary>
        public DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs args)
        {
            var load = new XtraMessageBoxLoadArgs(args);
            args.RaiseLoad(this, load);
            if (!load.Visible)
                return load.DialogResult;

            Text = args.Caption ?? "";
            var buttons = BuildLayout(args);
            args.RaiseShowing(this, new XtraMessageShowingArgs(buttons));

            if (args.Owner == null) StartPosition = FormStartPosition.CenterScreen;
            var result = ShowDialog(args.Owner);
            // Closing with the title bar (no button) counts as Cancel, or as the only button's result.
            if (result == DialogResult.Cancel && !buttons.ContainsKey(DialogResult.Cancel) && args.Buttons.Length == 1)
                result = args.Buttons[0];

            args.RaiseClosed(this, new XtraMessageBoxClosedArgs(result, m_DoNotShowAgain?.Checked ?? false));
            return result;
        }

        private CheckBox m_DoNotShowAgain;

        private Dictionary<DialogResult, SimpleButton> BuildLayout(XtraMessageBoxArgs args)
        {
            const int margin = 12;
            var buttons = new Dictionary<DialogResult, SimpleButton>();
            SuspendLayout();
            Controls.Clear();

            int left = margin;
            if (args.Icon != null)
            {
                var icon = new PictureBox { Image = args.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(margin, margin) };
                Controls.Add(icon);
                left = icon.Right + margin;
            }

            var textSize = TextRenderer.MeasureText(args.Text ?? "", Font, new Size(460, 0), TextFormatFlags.WordBreak);
            var text = new Label { Text = args.Text ?? "", AutoSize = false, Size = new Size(textSize.Width + 4, textSize.Height + 4), Location = new Point(left, margin) };
            Controls.Add(text);
            int bottom = Math.Max(text.Bottom, (args.Icon != null) ? margin + 32 : 0) + margin;

            if (args.DoNotShowAgainCheckBoxVisible)
            {
                const string caption = "Do not show this message again";
                var size = TextRenderer.MeasureText(caption, Font);
                m_DoNotShowAgain = new CheckBox { Text = caption, AutoSize = false, Size = new Size(size.Width + 24, Math.Max(size.Height, 16) + 6), Location = new Point(left, bottom) };
                Controls.Add(m_DoNotShowAgain);
                bottom = m_DoNotShowAgain.Bottom + margin;
            }

            var results = args.Buttons ?? new[] { DialogResult.OK };
            const int buttonWidth = 85, buttonHeight = 28, gap = 6;
            int buttonsWidth = results.Length * buttonWidth + (results.Length - 1) * gap;
            int width = Math.Max(Math.Max(text.Right, m_DoNotShowAgain?.Right ?? 0) + margin, buttonsWidth + 2 * margin);
            width = Math.Max(width, 240);
            int x = (args.ButtonAlignment == HorzAlignment.Near) ? margin
                  : (args.ButtonAlignment == HorzAlignment.Center) ? (width - buttonsWidth) / 2
                  : width - margin - buttonsWidth;
            for (int i = 0; i < results.Length; i++)
            {
                // The button captions are the DialogResult names ("OK", "Cancel", "Yes"), not
                // DevExpress's localized button captions.
                var button = new SimpleButton
                {
                    Text = results[i].ToString(),
                    DialogResult = results[i],
                    Bounds = new Rectangle(x + i * (buttonWidth + gap), bottom, buttonWidth, buttonHeight),
                    TabIndex = i
                };
                Controls.Add(button);
                buttons[results[i]] = button;
            }
            ClientSize = new Size(width, bottom + buttonHeight + margin);

            var defaultIndex = Math.Max(0, Math.Min(results.Length - 1, args.DefaultButtonIndex));
            if (results.Length > 0)
            {
                AcceptButton = buttons[results[defaultIndex]];
                ActiveControl = buttons[results[defaultIndex]];
            }
            if (buttons.TryGetValue(DialogResult.Cancel, out var cancel)) CancelButton = cancel;
            else if (buttons.TryGetValue(DialogResult.No, out var no) && results.Length == 2) CancelButton = no;
            ResumeLayout(true);
            return buttons;
        }
    }

    #endregion
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }

    public enum ButtonPredefines { Combo, Plus }

    public enum CameraMenuItemVisibility { Auto, Disabled }

    public enum CheckBoxStyle { Default, SvgCheckBox1 }

    public enum TextEditStyles { Standard, DisableTextEditor }

    /// <summary>What happens when an edited value is refused.</summary>
    public enum ExceptionMode { DisplayError, NoAction }

    /// <summary>Describes an editor button.</summary>
    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons) Add(button);
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : System.Collections.ObjectModel.Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// Only AddRange raises Changed. Add, Insert, Remove or Clear on the collection raise
        /// nothing, so the radio group is not rebuilt after them, whereas DevExpress updates the
        /// editor on any change to its items.
        /// </summary>
        public void AddRange(RadioGroupItem[] items)
        {
            foreach (var item in items) Items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Value about to change; set Cancel to keep the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Value an editor is about to save; a handler may replace it.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }

        public object Value { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>List of items (combo box entries).</summary>
    public class ComboBoxItemCollection : System.Collections.ObjectModel.Collection<object>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// As with the radio items, only AddRange raises Changed. Items added or removed one at a
        /// time don't reach the combo box until the next Changed, whereas DevExpress lists them at
        /// once.
        /// </summary>
        public void AddRange(object[] items)
        {
            foreach (var item in items) Items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Editor settings: for a grid or tree column (ColumnEdit) or as a standalone editor's
    /// Properties. <see cref="Changed"/> tells the owning editor to apply them (at EndInit and
    /// when a setting that shows at once changes).
    /// </summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        private bool m_Initializing;

        protected RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// BorderStyle, ReadOnly, UseReadOnlyAppearance, MaxLength and the other plain
        /// auto-properties don't raise Changed. Set after EndInit, they reach the editor only when
        /// something else raises Changed; DevExpress applies them at once.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly { get; set; }
        public bool UseReadOnlyAppearance { get; set; } = true;
        public Padding Padding { get; set; }

        protected void OnChanged()
        {
            if (!m_Initializing) Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() => m_Initializing = true;

        public void EndInit()
        {
            m_Initializing = false;
            OnChanged();
        }
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }

    public class ContextImageOptions
    {
        public Image Image { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public int MaxLength { get; set; }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars? m_ScrollBars;

        public ScrollBars ScrollBars
        {
            get => m_ScrollBars ?? ScrollBars.Vertical;
            set { m_ScrollBars = value; OnChanged(); }
        }

        internal ScrollBars? ScrollBarsSet => m_ScrollBars;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
    }

    public class CheckEditImageOptions
    {
        public int ImageIndexChecked { get; set; } = -1;
        public int ImageIndexUnchecked { get; set; } = -1;
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    /// <summary>Check box settings; in a grid or tree column it raises EditValueChanging and CheckedChanged.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string m_Caption;

        public RepositoryItemCheckEdit() { AutoHeight = true; }

        public string Caption { get => m_Caption; set { m_Caption = value; OnChanged(); } }
        /// <summary>
        /// Stored only: the image indexes are never used to draw the box, unlike DevExpress, where
        /// they choose the checked and unchecked images.
        /// </summary>
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();

        public event EventHandler CheckedChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Asks the EditValueChanging handlers; true when the change may go ahead.</summary>
        internal bool RaiseEditValueChanging(object sender, object newValue)
        {
            var e = new ChangingEventArgs(newValue);
            EditValueChanging?.Invoke(sender, e);
            return !e.Cancel;
        }

        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool ShowMenu { get; set; } = true;
        /// <summary>
        /// Stored only: PictureEdit always centres the image (CenterImage) and shows no menu,
        /// whatever ShowMenu, PictureAlignment or ShowCameraMenuItem say.
        /// </summary>
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>
        /// Neither Buttons nor NullValuePrompt is drawn: the editor shows no buttons, and an empty
        /// box shows no prompt text, unlike DevExpress.
        /// </summary>
        public string NullValuePrompt { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int m_Columns;
        private RadioGroupItemsLayout m_ItemsLayout;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += (s, e) => OnChanged();
        }

        public int Columns { get => m_Columns; set { m_Columns = value; OnChanged(); } }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public RadioGroupItemsLayout ItemsLayout { get => m_ItemsLayout; set { m_ItemsLayout = value; OnChanged(); } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal m_MinValue;
        private decimal m_MaxValue;

        public decimal MinValue { get => m_MinValue; set { m_MinValue = value; OnChanged(); } }
        public decimal MaxValue { get => m_MaxValue; set { m_MaxValue = value; OnChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private TextEditStyles m_TextEditStyle;

        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public TextEditStyles TextEditStyle { get => m_TextEditStyle; set { m_TextEditStyle = value; OnChanged(); } }
    }
}

// Namespaces the callers import without using anything from them.
namespace DevExpress.XtraEditors.ButtonPanel { internal static class ButtonPanelNamespaceStandIn { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class DXErrorProviderNamespaceStandIn { } }
namespace DevExpress.XtraEditors.Filtering { internal static class FilteringNamespaceStandIn { } }
