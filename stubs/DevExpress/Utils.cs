// Stand-in for DevExpress WinForms (Utils, LookAndFeel, layout, drag-and-drop helpers): the types and
// members CalvoVo and DXLibrary use, written from those callers over plain WinForms and
// System.Drawing; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center }

    public enum VertAlignment { Default, Center }

    public enum WordWrap { Default, Wrap }

    /// <summary>Which appearance values are meant to be used (kept for the designer code).</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>
    /// Style bag. Owners apply the colours and font that are set (an empty colour or a null font
    /// means "not set"); <see cref="Changed"/> tells an owner that a value changed.
    /// </summary>
    public class AppearanceObject
    {
        private Color m_BackColor = Color.Empty;
        private Color m_ForeColor = Color.Empty;
        private Font m_Font;

        internal event EventHandler Changed;

        public Color BackColor { get => m_BackColor; set { m_BackColor = value; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get => m_ForeColor; set { m_ForeColor = value; OnChanged(); } }
        public Font Font { get => m_Font; set { m_Font = value; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Copies the set values onto a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (control == null) return;
            if (!m_BackColor.IsEmpty) control.BackColor = m_BackColor;
            if (!m_ForeColor.IsEmpty) control.ForeColor = m_ForeColor;
            if (m_Font != null) control.Font = m_Font;
        }

        /// <summary>Copies the set values onto a grid cell style.</summary>
        internal void ApplyTo(DataGridViewCellStyle style)
        {
            if (!m_BackColor.IsEmpty) style.BackColor = m_BackColor;
            if (!m_ForeColor.IsEmpty) style.ForeColor = m_ForeColor;
            if (m_Font != null) style.Font = m_Font;
            if (TextOptions.WordWrap == WordWrap.Wrap) style.WrapMode = DataGridViewTriState.True;
            if (TextOptions.HAlignment == HorzAlignment.Center)
                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>Images for an <see cref="ImageCollection"/>, as a designer resource.</summary>
    /// <remarks>
    /// A resource entry can give the image count as text (type converter), which yields that many
    /// 16x16 placeholder images, flat grey squares, since the original art is not part of the
    /// project.
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(params Image[] images)
        {
            Images = new List<Image>(images ?? new Image[0]);
        }

        internal List<Image> Images { get; }
    }

    internal class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                var count = int.Parse(text.Trim(), CultureInfo.InvariantCulture);
                var images = new Image[count];
                for (int i = 0; i < count; i++)
                {
                    images[i] = new Bitmap(16, 16);
                    using (var graphics = Graphics.FromImage(images[i])) graphics.Clear(Color.DarkGray);
                }
                return new ImageCollectionStreamer(images);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) =>
            destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is ImageCollectionStreamer streamer)
                return streamer.Images.Count.ToString(CultureInfo.InvariantCulture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>The image list of an <see cref="ImageCollection"/>.</summary>
    public class ImageCollectionImages
    {
        private readonly List<Image> m_Images = new List<Image>();
        private readonly Dictionary<int, string> m_Keys = new Dictionary<int, string>();

        public Image this[int index] => m_Images[index];

        public void SetKeyName(int index, string name) => m_Keys[index] = name;

        internal void Load(IEnumerable<Image> images)
        {
            m_Images.Clear();
            m_Images.AddRange(images);
        }
    }

    /// <summary>Image list component (holds the images of an image stream).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionStreamer ImageStream
        {
            set => Images.Load(value?.Images ?? new List<Image>());
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Tool tip content (only passed as null by the callers).</summary>
    public class SuperToolTip
    {
    }
}

namespace DevExpress.Utils.Layout
{
    using DevExpress.Utils;

    public enum StackPanelLayoutDirection { TopDown }

    /// <summary>Stacks its child controls from top to bottom.</summary>
    public class StackPanel : FlowLayoutPanel, ISupportInitialize
    {
        public StackPanel()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool FireScrollEventOnMouseWheel { get; set; }

        public StackPanelLayoutDirection LayoutDirection
        {
            get => StackPanelLayoutDirection.TopDown;
            set => FlowDirection = FlowDirection.TopDown;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.DragDrop
{
    public enum InsertType { None, Before, After }

    public class DragOverEventArgs : EventArgs
    {
        public DragOverEventArgs(object source, object target)
        {
            Source = source;
            Target = target;
        }

        public object Source { get; }
        public object Target { get; }
        public InsertType InsertType { get; set; }
        public Point InsertIndicatorLocation { get; set; }
        public DragDropEffects Action { get; set; }
    }

    public class DragDropEventArgs : EventArgs
    {
        public DragDropEventArgs(object source, object target)
        {
            Source = source;
            Target = target;
        }

        public object Source { get; }
        public object Target { get; }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class ControlCollectionExtensions
    {
        /// <summary>Adds a child control to a parent control.</summary>
        public static void AddControl(this Control parent, Control child) => parent.Controls.Add(child);
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat }

    /// <summary>Look of a button; flat styles make the owning button flat.</summary>
    public class UserLookAndFeel
    {
        private readonly ButtonBase m_Owner;
        private LookAndFeelStyle m_Style;

        internal UserLookAndFeel(ButtonBase owner)
        {
            m_Owner = owner;
        }

        public LookAndFeelStyle Style
        {
            get => m_Style;
            set
            {
                m_Style = value;
                if (m_Owner != null) m_Owner.FlatStyle = FlatStyle.Flat;
            }
        }

        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel) => Style = style;
    }
}

// Namespaces the callers import without using anything from them.
namespace DevExpress.Data { internal static class DataNamespaceStandIn { } }
namespace DevExpress.Utils.Design { internal static class DesignNamespaceStandIn { } }
namespace DevExpress.Utils.Win { internal static class WinNamespaceStandIn { } }
