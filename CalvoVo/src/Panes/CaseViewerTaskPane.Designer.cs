namespace CalvoVo.Panes
{
    partial class CaseViewerTaskPane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaseViewerTaskPane));
            this.PanelNavigation = new DevExpress.XtraEditors.PanelControl();
            this.MemoTitle = new DevExpress.XtraEditors.MemoEdit();
            this.ButtonNextDocument = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonPreviousDocument = new DevExpress.XtraEditors.SimpleButton();
            this.RichEditDocumentViewer = new DevExpress.XtraRichEdit.RichEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelNavigation)).BeginInit();
            this.PanelNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemoTitle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelNavigation
            // 
            this.PanelNavigation.Appearance.BackColor = System.Drawing.Color.White;
            this.PanelNavigation.Appearance.Options.UseBackColor = true;
            this.PanelNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelNavigation.Controls.Add(this.MemoTitle);
            this.PanelNavigation.Controls.Add(this.ButtonNextDocument);
            this.PanelNavigation.Controls.Add(this.ButtonPreviousDocument);
            this.PanelNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelNavigation.Location = new System.Drawing.Point(0, 0);
            this.PanelNavigation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PanelNavigation.Name = "PanelNavigation";
            this.PanelNavigation.Size = new System.Drawing.Size(777, 71);
            this.PanelNavigation.TabIndex = 0;
            // 
            // MemoTitle
            // 
            this.MemoTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoTitle.EditValue = "";
            this.MemoTitle.Location = new System.Drawing.Point(11, 8);
            this.MemoTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MemoTitle.Name = "MemoTitle";
            this.MemoTitle.Properties.Appearance.Font = new System.Drawing.Font("Times New Roman", 14F);
            this.MemoTitle.Properties.Appearance.Options.UseFont = true;
            this.MemoTitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MemoTitle.Properties.ReadOnly = true;
            this.MemoTitle.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.MemoTitle.Properties.UseReadOnlyAppearance = false;
            this.MemoTitle.Size = new System.Drawing.Size(635, 55);
            this.MemoTitle.TabIndex = 0;
            this.MemoTitle.TabStop = false;
            // 
            // ButtonNextDocument
            // 
            this.ButtonNextDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonNextDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ButtonNextDocument.ImageOptions.Image")));
            this.ButtonNextDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ButtonNextDocument.Location = new System.Drawing.Point(713, 8);
            this.ButtonNextDocument.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ButtonNextDocument.Name = "ButtonNextDocument";
            this.ButtonNextDocument.Size = new System.Drawing.Size(53, 55);
            this.ButtonNextDocument.TabIndex = 1;
            this.ButtonNextDocument.ToolTip = "Next Document";
            this.ButtonNextDocument.Click += new System.EventHandler(this.ButtonNextDocument_Click);
            // 
            // ButtonPreviousDocument
            // 
            this.ButtonPreviousDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonPreviousDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ButtonPreviousDocument.ImageOptions.Image")));
            this.ButtonPreviousDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ButtonPreviousDocument.Location = new System.Drawing.Point(654, 8);
            this.ButtonPreviousDocument.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ButtonPreviousDocument.Name = "ButtonPreviousDocument";
            this.ButtonPreviousDocument.Size = new System.Drawing.Size(53, 55);
            this.ButtonPreviousDocument.TabIndex = 0;
            this.ButtonPreviousDocument.ToolTip = "Previous Document";
            this.ButtonPreviousDocument.Click += new System.EventHandler(this.ButtonPreviousDocument_Click);
            // 
            // RichEditDocumentViewer
            // 
            this.RichEditDocumentViewer.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.RichEditDocumentViewer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RichEditDocumentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichEditDocumentViewer.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.RichEditDocumentViewer.Location = new System.Drawing.Point(0, 71);
            this.RichEditDocumentViewer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RichEditDocumentViewer.Name = "RichEditDocumentViewer";
            this.RichEditDocumentViewer.Options.Behavior.OfficeScrolling = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            this.RichEditDocumentViewer.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.RichEditDocumentViewer.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.RichEditDocumentViewer.ReadOnly = true;
            this.RichEditDocumentViewer.ShowCaretInReadOnly = false;
            this.RichEditDocumentViewer.Size = new System.Drawing.Size(777, 879);
            this.RichEditDocumentViewer.TabIndex = 1;
            // 
            // CaseViewerTaskPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RichEditDocumentViewer);
            this.Controls.Add(this.PanelNavigation);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CaseViewerTaskPane";
            this.Size = new System.Drawing.Size(777, 950);
            ((System.ComponentModel.ISupportInitialize)(this.PanelNavigation)).EndInit();
            this.PanelNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MemoTitle.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl PanelNavigation;
        private DevExpress.XtraRichEdit.RichEditControl RichEditDocumentViewer;
        private DevExpress.XtraEditors.SimpleButton ButtonNextDocument;
        private DevExpress.XtraEditors.SimpleButton ButtonPreviousDocument;
        private DevExpress.XtraEditors.MemoEdit MemoTitle;
    }
}
