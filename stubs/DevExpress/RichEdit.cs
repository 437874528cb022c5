// Stand-in for DevExpress WinForms (XtraRichEdit: the read-only document viewer): the types and
// members CalvoVo uses, written from those callers over a RichTextBox that shows an HTML
// document's text; not the vendor's code.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple }

    public enum DocumentLayoutUnit { Pixel }

    public enum DocumentCapability { Default, Enabled }

    public enum RichEditRulerVisibility { Auto, Hidden }

    public enum DocumentFormat { Html }

    public class BehaviorOptions
    {
        public DocumentCapability OfficeScrolling { get; set; }
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class RichEditControlOptions
    {
        public BehaviorOptions Behavior { get; } = new BehaviorOptions();
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
    }

    public class SimpleView
    {
        private readonly RichTextBox m_Owner;

        internal SimpleView(RichTextBox owner) { m_Owner = owner; }

        public bool WordWrap { get => m_Owner.WordWrap; set => m_Owner.WordWrap = value; }
    }

    public class RichEditViews
    {
        internal RichEditViews(RichTextBox owner) { SimpleView = new SimpleView(owner); }

        public SimpleView SimpleView { get; }
    }

    /// <summary>Document viewer: an HTML document set through <see cref="Document"/> is shown as text.</summary>
    public class RichEditControl : RichTextBox
    {
        private BorderStyles m_BorderStyle;

        public RichEditControl()
        {
            Views = new RichEditViews(this);
            Document = new Document(this);
            BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// ActiveViewType, LayoutUnit and ShowCaretInReadOnly are only stored in this stub and
        /// change nothing about how the text is shown, unlike the DevExpress control, which acts on
        /// them.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; }

        public DocumentLayoutUnit LayoutUnit { get; set; }

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        public RichEditViews Views { get; }

        public Document Document { get; }

        public bool ShowCaretInReadOnly { get; set; } = true;

        public new BorderStyles BorderStyle
        {
            get => m_BorderStyle;
            set
            {
                m_BorderStyle = value;
                base.BorderStyle = (value == BorderStyles.NoBorder) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public new bool ReadOnly
        {
            get => base.ReadOnly;
            set
            {
                base.ReadOnly = value;
                // A read-only viewer keeps the normal window colour.
                BackColor = System.Drawing.SystemColors.Window;
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The document of a <see cref="RichEditControl"/>.</summary>
    public class Document
    {
        private readonly RichEditControl m_Owner;
        private string m_HtmlText = "";
        private int m_UpdateCount;

        internal Document(RichEditControl owner) { m_Owner = owner; }

        /// <summary>The document as HTML; setting it shows its text.</summary>
        public string HtmlText
        {
            get => m_HtmlText;
            set
            {
                m_HtmlText = value ?? "";
                if (m_UpdateCount == 0) Show();
            }
        }

        /// <summary>
        /// The format argument is ignored and the file's text is always taken as HTML, unlike
        /// DevExpress, which loads the file in the format it is given.
        /// </summary>
        public void LoadDocument(string fileName, DocumentFormat format) => HtmlText = File.ReadAllText(fileName);

        public void BeginUpdate() => m_UpdateCount++;

        public void EndUpdate()
        {
            if (m_UpdateCount > 0 && --m_UpdateCount == 0) Show();
        }

        /// <summary>
        /// Only plain text reaches the box. Fonts, colours, tables and images in the HTML are
        /// dropped, unlike DevExpress, which lays the HTML out with its formatting.
        /// </summary>
        private void Show() => m_Owner.Text = HtmlToText(m_HtmlText);

        /// <summary>The text of an HTML document: blocks on their own lines, list items bulleted.</summary>
        internal static string HtmlToText(string html)
        {
            var text = Regex.Replace(html, @"<(script|style|head)\b[^>]*>.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<!--.*?-->", "", RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<li\b[^>]*>", "\n\u2022 ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</?(p|div|h[1-6]|ul|ol|table|tr|blockquote|pre|section|article|header|footer|center|title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]+>", "");
            text = WebUtility.HtmlDecode(text);
            text = Regex.Replace(text, @"[ \t]*\n[ \t]*", "\n");
            text = Regex.Replace(text, @"\n{3,}", "\n\n");
            return text.Trim().Replace("\n", Environment.NewLine);
        }
    }
}

// Namespace the callers import without using anything from it.
namespace DevExpress.XtraRichEdit.Commands { internal static class CommandsNamespaceStandIn { } }
