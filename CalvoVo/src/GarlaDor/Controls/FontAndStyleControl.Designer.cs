namespace GarlaDor.Controls
{
    partial class FontAndStyleControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelStyleName = new DevExpress.XtraEditors.LabelControl();
            this.CbeStyleName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.GroupFont = new DevExpress.XtraEditors.GroupControl();
            this.LabelFont = new DevExpress.XtraEditors.LabelControl();
            this.CbeFont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LabelFontSize = new DevExpress.XtraEditors.LabelControl();
            this.SeFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.CbBold = new DevExpress.XtraEditors.CheckEdit();
            this.CbItalic = new DevExpress.XtraEditors.CheckEdit();
            this.CbUnderline = new DevExpress.XtraEditors.CheckEdit();
            this.GroupParagraph = new DevExpress.XtraEditors.GroupControl();
            this.LabelAlignment = new DevExpress.XtraEditors.LabelControl();
            this.CbeAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LabelSpaceBefore = new DevExpress.XtraEditors.LabelControl();
            this.SeSpaceBefore = new DevExpress.XtraEditors.SpinEdit();
            this.LabelSpaceAfter = new DevExpress.XtraEditors.LabelControl();
            this.SeSpaceAfter = new DevExpress.XtraEditors.SpinEdit();
            this.LabelLeftIndent = new DevExpress.XtraEditors.LabelControl();
            this.SeParagraphLeftIndent = new DevExpress.XtraEditors.SpinEdit();
            this.LabelRightIndent = new DevExpress.XtraEditors.LabelControl();
            this.SeParagraphRightIndent = new DevExpress.XtraEditors.SpinEdit();
            this.LabelHangingIndent = new DevExpress.XtraEditors.LabelControl();
            this.seParagraphHangingIndent = new DevExpress.XtraEditors.SpinEdit();
            this.LabelLineSpacing = new DevExpress.XtraEditors.LabelControl();
            this.CbeLineSpacing = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupFont)).BeginInit();
            this.GroupFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupParagraph)).BeginInit();
            this.GroupParagraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbeStyleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbeFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbItalic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbUnderline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbeAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeSpaceBefore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeSpaceAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeParagraphLeftIndent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeParagraphRightIndent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seParagraphHangingIndent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbeLineSpacing.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelStyleName
            // 
            this.LabelStyleName.Location = new System.Drawing.Point(10, 12);
            this.LabelStyleName.Name = "LabelStyleName";
            this.LabelStyleName.TabIndex = 0;
            this.LabelStyleName.Text = "Style:";
            // 
            // CbeStyleName
            // 
            this.CbeStyleName.Location = new System.Drawing.Point(120, 8);
            this.CbeStyleName.Name = "CbeStyleName";
            this.CbeStyleName.Properties.Items.AddRange(new object[] {
            "Heading 1", "TOA Heading", "Table of Authorities", "Normal"});
            this.CbeStyleName.Size = new System.Drawing.Size(285, 26);
            this.CbeStyleName.TabIndex = 1;
            // 
            // GroupFont
            // 
            this.GroupFont.Controls.Add(this.LabelFont);
            this.GroupFont.Controls.Add(this.CbeFont);
            this.GroupFont.Controls.Add(this.LabelFontSize);
            this.GroupFont.Controls.Add(this.SeFontSize);
            this.GroupFont.Controls.Add(this.CbBold);
            this.GroupFont.Controls.Add(this.CbItalic);
            this.GroupFont.Controls.Add(this.CbUnderline);
            this.GroupFont.Location = new System.Drawing.Point(6, 42);
            this.GroupFont.Name = "GroupFont";
            this.GroupFont.Size = new System.Drawing.Size(405, 122);
            this.GroupFont.TabIndex = 2;
            this.GroupFont.Text = "Font";
            // 
            // LabelFont
            // 
            this.LabelFont.Location = new System.Drawing.Point(10, 28);
            this.LabelFont.Name = "LabelFont";
            this.LabelFont.TabIndex = 0;
            this.LabelFont.Text = "Font:";
            // 
            // CbeFont
            // 
            this.CbeFont.Location = new System.Drawing.Point(114, 24);
            this.CbeFont.Name = "CbeFont";
            this.CbeFont.Size = new System.Drawing.Size(281, 26);
            this.CbeFont.TabIndex = 1;
            // 
            // LabelFontSize
            // 
            this.LabelFontSize.Location = new System.Drawing.Point(10, 60);
            this.LabelFontSize.Name = "LabelFontSize";
            this.LabelFontSize.TabIndex = 2;
            this.LabelFontSize.Text = "Size:";
            // 
            // SeFontSize
            // 
            this.SeFontSize.Location = new System.Drawing.Point(114, 56);
            this.SeFontSize.Name = "SeFontSize";
            this.SeFontSize.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.SeFontSize.Properties.MaxValue = new decimal(new int[] { 1638, 0, 0, 0 });
            this.SeFontSize.Size = new System.Drawing.Size(80, 26);
            this.SeFontSize.TabIndex = 3;
            // 
            // CbBold
            // 
            this.CbBold.Location = new System.Drawing.Point(10, 90);
            this.CbBold.Name = "CbBold";
            this.CbBold.Properties.Caption = "Bold";
            this.CbBold.Size = new System.Drawing.Size(100, 23);
            this.CbBold.TabIndex = 4;
            // 
            // CbItalic
            // 
            this.CbItalic.Location = new System.Drawing.Point(120, 90);
            this.CbItalic.Name = "CbItalic";
            this.CbItalic.Properties.Caption = "Italic";
            this.CbItalic.Size = new System.Drawing.Size(100, 23);
            this.CbItalic.TabIndex = 5;
            // 
            // CbUnderline
            // 
            this.CbUnderline.Location = new System.Drawing.Point(230, 90);
            this.CbUnderline.Name = "CbUnderline";
            this.CbUnderline.Properties.Caption = "Underline";
            this.CbUnderline.Size = new System.Drawing.Size(100, 23);
            this.CbUnderline.TabIndex = 6;
            // 
            // GroupParagraph
            // 
            this.GroupParagraph.Controls.Add(this.LabelAlignment);
            this.GroupParagraph.Controls.Add(this.CbeAlignment);
            this.GroupParagraph.Controls.Add(this.LabelSpaceBefore);
            this.GroupParagraph.Controls.Add(this.SeSpaceBefore);
            this.GroupParagraph.Controls.Add(this.LabelSpaceAfter);
            this.GroupParagraph.Controls.Add(this.SeSpaceAfter);
            this.GroupParagraph.Controls.Add(this.LabelLeftIndent);
            this.GroupParagraph.Controls.Add(this.SeParagraphLeftIndent);
            this.GroupParagraph.Controls.Add(this.LabelRightIndent);
            this.GroupParagraph.Controls.Add(this.SeParagraphRightIndent);
            this.GroupParagraph.Controls.Add(this.LabelHangingIndent);
            this.GroupParagraph.Controls.Add(this.seParagraphHangingIndent);
            this.GroupParagraph.Controls.Add(this.LabelLineSpacing);
            this.GroupParagraph.Controls.Add(this.CbeLineSpacing);
            this.GroupParagraph.Location = new System.Drawing.Point(6, 170);
            this.GroupParagraph.Name = "GroupParagraph";
            this.GroupParagraph.Size = new System.Drawing.Size(405, 198);
            this.GroupParagraph.TabIndex = 3;
            this.GroupParagraph.Text = "Paragraph";
            // 
            // LabelAlignment
            // 
            this.LabelAlignment.Location = new System.Drawing.Point(10, 28);
            this.LabelAlignment.Name = "LabelAlignment";
            this.LabelAlignment.TabIndex = 0;
            this.LabelAlignment.Text = "Alignment:";
            // 
            // CbeAlignment
            // 
            this.CbeAlignment.Location = new System.Drawing.Point(114, 24);
            this.CbeAlignment.Name = "CbeAlignment";
            this.CbeAlignment.Properties.Items.AddRange(new object[] {
            "Left", "Center", "Right", "Justify"});
            this.CbeAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CbeAlignment.Size = new System.Drawing.Size(130, 26);
            this.CbeAlignment.TabIndex = 1;
            // 
            // LabelSpaceBefore
            // 
            this.LabelSpaceBefore.Location = new System.Drawing.Point(10, 60);
            this.LabelSpaceBefore.Name = "LabelSpaceBefore";
            this.LabelSpaceBefore.TabIndex = 2;
            this.LabelSpaceBefore.Text = "Space before (pt):";
            // 
            // SeSpaceBefore
            // 
            this.SeSpaceBefore.Location = new System.Drawing.Point(140, 56);
            this.SeSpaceBefore.Name = "SeSpaceBefore";
            this.SeSpaceBefore.Properties.MaxValue = new decimal(new int[] { 1584, 0, 0, 0 });
            this.SeSpaceBefore.Size = new System.Drawing.Size(60, 26);
            this.SeSpaceBefore.TabIndex = 3;
            // 
            // LabelSpaceAfter
            // 
            this.LabelSpaceAfter.Location = new System.Drawing.Point(215, 60);
            this.LabelSpaceAfter.Name = "LabelSpaceAfter";
            this.LabelSpaceAfter.TabIndex = 4;
            this.LabelSpaceAfter.Text = "after (pt):";
            // 
            // SeSpaceAfter
            // 
            this.SeSpaceAfter.Location = new System.Drawing.Point(320, 56);
            this.SeSpaceAfter.Name = "SeSpaceAfter";
            this.SeSpaceAfter.Properties.MaxValue = new decimal(new int[] { 1584, 0, 0, 0 });
            this.SeSpaceAfter.Size = new System.Drawing.Size(60, 26);
            this.SeSpaceAfter.TabIndex = 5;
            // 
            // LabelLeftIndent
            // 
            this.LabelLeftIndent.Location = new System.Drawing.Point(10, 92);
            this.LabelLeftIndent.Name = "LabelLeftIndent";
            this.LabelLeftIndent.TabIndex = 6;
            this.LabelLeftIndent.Text = "Left indent (in):";
            // 
            // SeParagraphLeftIndent
            // 
            this.SeParagraphLeftIndent.Location = new System.Drawing.Point(140, 88);
            this.SeParagraphLeftIndent.Name = "SeParagraphLeftIndent";
            this.SeParagraphLeftIndent.Properties.MaxValue = new decimal(new int[] { 22, 0, 0, 0 });
            this.SeParagraphLeftIndent.Size = new System.Drawing.Size(60, 26);
            this.SeParagraphLeftIndent.TabIndex = 7;
            // 
            // LabelRightIndent
            // 
            this.LabelRightIndent.Location = new System.Drawing.Point(215, 92);
            this.LabelRightIndent.Name = "LabelRightIndent";
            this.LabelRightIndent.TabIndex = 8;
            this.LabelRightIndent.Text = "Right indent (in):";
            // 
            // SeParagraphRightIndent
            // 
            this.SeParagraphRightIndent.Location = new System.Drawing.Point(320, 88);
            this.SeParagraphRightIndent.Name = "SeParagraphRightIndent";
            this.SeParagraphRightIndent.Properties.MaxValue = new decimal(new int[] { 22, 0, 0, 0 });
            this.SeParagraphRightIndent.Size = new System.Drawing.Size(60, 26);
            this.SeParagraphRightIndent.TabIndex = 9;
            // 
            // LabelHangingIndent
            // 
            this.LabelHangingIndent.Location = new System.Drawing.Point(10, 124);
            this.LabelHangingIndent.Name = "LabelHangingIndent";
            this.LabelHangingIndent.TabIndex = 10;
            this.LabelHangingIndent.Text = "Hanging indent (in):";
            // 
            // seParagraphHangingIndent
            // 
            this.seParagraphHangingIndent.Location = new System.Drawing.Point(140, 120);
            this.seParagraphHangingIndent.Name = "seParagraphHangingIndent";
            this.seParagraphHangingIndent.Properties.MaxValue = new decimal(new int[] { 22, 0, 0, 0 });
            this.seParagraphHangingIndent.Size = new System.Drawing.Size(60, 26);
            this.seParagraphHangingIndent.TabIndex = 11;
            // 
            // LabelLineSpacing
            // 
            this.LabelLineSpacing.Location = new System.Drawing.Point(10, 156);
            this.LabelLineSpacing.Name = "LabelLineSpacing";
            this.LabelLineSpacing.TabIndex = 12;
            this.LabelLineSpacing.Text = "Line spacing:";
            // 
            // CbeLineSpacing
            // 
            this.CbeLineSpacing.Location = new System.Drawing.Point(140, 152);
            this.CbeLineSpacing.Name = "CbeLineSpacing";
            this.CbeLineSpacing.Properties.Items.AddRange(new object[] {
            "Single", "1.5 lines", "Double"});
            this.CbeLineSpacing.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CbeLineSpacing.Size = new System.Drawing.Size(130, 26);
            this.CbeLineSpacing.TabIndex = 13;
            // 
            // FontAndStyleControl
            // 
            this.Controls.Add(this.GroupParagraph);
            this.Controls.Add(this.GroupFont);
            this.Controls.Add(this.CbeStyleName);
            this.Controls.Add(this.LabelStyleName);
            this.Name = "FontAndStyleControl";
            this.Size = new System.Drawing.Size(417, 376);
            ((System.ComponentModel.ISupportInitialize)(this.GroupFont)).EndInit();
            this.GroupFont.ResumeLayout(false);
            this.GroupFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupParagraph)).EndInit();
            this.GroupParagraph.ResumeLayout(false);
            this.GroupParagraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbeStyleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbeFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbItalic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbUnderline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbeAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeSpaceBefore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeSpaceAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeParagraphLeftIndent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeParagraphRightIndent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seParagraphHangingIndent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbeLineSpacing.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl LabelStyleName;
        private DevExpress.XtraEditors.ComboBoxEdit CbeStyleName;
        private DevExpress.XtraEditors.GroupControl GroupFont;
        private DevExpress.XtraEditors.LabelControl LabelFont;
        private DevExpress.XtraEditors.ComboBoxEdit CbeFont;
        private DevExpress.XtraEditors.LabelControl LabelFontSize;
        private DevExpress.XtraEditors.SpinEdit SeFontSize;
        private DevExpress.XtraEditors.CheckEdit CbBold;
        private DevExpress.XtraEditors.CheckEdit CbItalic;
        private DevExpress.XtraEditors.CheckEdit CbUnderline;
        private DevExpress.XtraEditors.GroupControl GroupParagraph;
        private DevExpress.XtraEditors.LabelControl LabelAlignment;
        private DevExpress.XtraEditors.ComboBoxEdit CbeAlignment;
        private DevExpress.XtraEditors.LabelControl LabelSpaceBefore;
        private DevExpress.XtraEditors.SpinEdit SeSpaceBefore;
        private DevExpress.XtraEditors.LabelControl LabelSpaceAfter;
        private DevExpress.XtraEditors.SpinEdit SeSpaceAfter;
        private DevExpress.XtraEditors.LabelControl LabelLeftIndent;
        private DevExpress.XtraEditors.SpinEdit SeParagraphLeftIndent;
        private DevExpress.XtraEditors.LabelControl LabelRightIndent;
        private DevExpress.XtraEditors.SpinEdit SeParagraphRightIndent;
        private DevExpress.XtraEditors.LabelControl LabelHangingIndent;
        private DevExpress.XtraEditors.SpinEdit seParagraphHangingIndent;
        private DevExpress.XtraEditors.LabelControl LabelLineSpacing;
        private DevExpress.XtraEditors.ComboBoxEdit CbeLineSpacing;
    }
}
