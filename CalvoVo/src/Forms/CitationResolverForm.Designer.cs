namespace CalvoVo.Forms
{
  partial class CitationResolverForm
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.PanelHeader = new DevExpress.XtraEditors.PanelControl();
      this.MemoProposedChangesText = new DevExpress.XtraEditors.MemoEdit();
      this.MemoCitedInBriefText = new DevExpress.XtraEditors.MemoEdit();
      this.LabelProposedChanges = new DevExpress.XtraEditors.LabelControl();
      this.LabelCitedInBrief = new DevExpress.XtraEditors.LabelControl();
      this.PanelNavigation = new DevExpress.XtraEditors.PanelControl();
      this.ButtonNextCitation = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonPreviousCitation = new DevExpress.XtraEditors.SimpleButton();
      this.PanelButtonRow = new DevExpress.XtraEditors.PanelControl();
      this.ButtonCancel = new System.Windows.Forms.Button();
      this.ButtonApplyChanges = new System.Windows.Forms.Button();
      this.PanelSpacer1 = new DevExpress.XtraEditors.PanelControl();
      this.PanelSpacer2 = new DevExpress.XtraEditors.PanelControl();
      this.StackPanel = new DevExpress.Utils.Layout.StackPanel();
      ((System.ComponentModel.ISupportInitialize)(this.PanelHeader)).BeginInit();
      this.PanelHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.MemoProposedChangesText.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MemoCitedInBriefText.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelNavigation)).BeginInit();
      this.PanelNavigation.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelButtonRow)).BeginInit();
      this.PanelButtonRow.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelSpacer1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelSpacer2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.StackPanel)).BeginInit();
      this.SuspendLayout();
      // 
      // PanelHeader
      // 
      this.PanelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelHeader.Controls.Add(this.MemoProposedChangesText);
      this.PanelHeader.Controls.Add(this.MemoCitedInBriefText);
      this.PanelHeader.Controls.Add(this.LabelProposedChanges);
      this.PanelHeader.Controls.Add(this.LabelCitedInBrief);
      this.PanelHeader.Controls.Add(this.PanelNavigation);
      this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelHeader.Location = new System.Drawing.Point(0, 0);
      this.PanelHeader.Margin = new System.Windows.Forms.Padding(4);
      this.PanelHeader.Name = "PanelHeader";
      this.PanelHeader.Size = new System.Drawing.Size(710, 193);
      this.PanelHeader.TabIndex = 0;
      // 
      // MemoProposedChangesText
      // 
      this.MemoProposedChangesText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.MemoProposedChangesText.EditValue = "";
      this.MemoProposedChangesText.Location = new System.Drawing.Point(39, 126);
      this.MemoProposedChangesText.Margin = new System.Windows.Forms.Padding(4);
      this.MemoProposedChangesText.Name = "MemoProposedChangesText";
      this.MemoProposedChangesText.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.MemoProposedChangesText.Properties.Appearance.Options.UseBackColor = true;
      this.MemoProposedChangesText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.MemoProposedChangesText.Properties.ReadOnly = true;
      this.MemoProposedChangesText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.MemoProposedChangesText.Properties.UseReadOnlyAppearance = false;
      this.MemoProposedChangesText.Size = new System.Drawing.Size(551, 45);
      this.MemoProposedChangesText.TabIndex = 1;
      this.MemoProposedChangesText.TabStop = false;
      // 
      // MemoCitedInBriefText
      // 
      this.MemoCitedInBriefText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.MemoCitedInBriefText.EditValue = "";
      this.MemoCitedInBriefText.Location = new System.Drawing.Point(39, 42);
      this.MemoCitedInBriefText.Margin = new System.Windows.Forms.Padding(4);
      this.MemoCitedInBriefText.Name = "MemoCitedInBriefText";
      this.MemoCitedInBriefText.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.MemoCitedInBriefText.Properties.Appearance.Options.UseBackColor = true;
      this.MemoCitedInBriefText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.MemoCitedInBriefText.Properties.ReadOnly = true;
      this.MemoCitedInBriefText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.MemoCitedInBriefText.Properties.UseReadOnlyAppearance = false;
      this.MemoCitedInBriefText.Size = new System.Drawing.Size(551, 45);
      this.MemoCitedInBriefText.TabIndex = 0;
      this.MemoCitedInBriefText.TabStop = false;
      // 
      // LabelProposedChanges
      // 
      this.LabelProposedChanges.Appearance.Options.UseFont = true;
      this.LabelProposedChanges.Location = new System.Drawing.Point(16, 102);
      this.LabelProposedChanges.Margin = new System.Windows.Forms.Padding(4);
      this.LabelProposedChanges.Name = "LabelProposedChanges";
      this.LabelProposedChanges.Size = new System.Drawing.Size(122, 19);
      this.LabelProposedChanges.TabIndex = 0;
      this.LabelProposedChanges.Text = "Proposed changes:";
      // 
      // LabelCitedInBrief
      // 
      this.LabelCitedInBrief.Appearance.Options.UseFont = true;
      this.LabelCitedInBrief.Location = new System.Drawing.Point(16, 18);
      this.LabelCitedInBrief.Margin = new System.Windows.Forms.Padding(4);
      this.LabelCitedInBrief.Name = "LabelCitedInBrief";
      this.LabelCitedInBrief.Size = new System.Drawing.Size(89, 19);
      this.LabelCitedInBrief.TabIndex = 0;
      this.LabelCitedInBrief.Text = "Cited in Brief:";
      // 
      // PanelNavigation
      // 
      this.PanelNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelNavigation.Controls.Add(this.ButtonNextCitation);
      this.PanelNavigation.Controls.Add(this.ButtonPreviousCitation);
      this.PanelNavigation.Dock = System.Windows.Forms.DockStyle.Right;
      this.PanelNavigation.Location = new System.Drawing.Point(598, 0);
      this.PanelNavigation.Margin = new System.Windows.Forms.Padding(4);
      this.PanelNavigation.Name = "PanelNavigation";
      this.PanelNavigation.Size = new System.Drawing.Size(112, 193);
      this.PanelNavigation.TabIndex = 1;
      // 
      // ButtonNextCitation
      // 
      this.ButtonNextCitation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ButtonNextCitation.Appearance.Options.UseFont = true;
      this.ButtonNextCitation.ImageOptions.Image = global::CalvoVo.Properties.Resources.NextDocumentArrow;
      this.ButtonNextCitation.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.ButtonNextCitation.Location = new System.Drawing.Point(59, 18);
      this.ButtonNextCitation.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.ButtonNextCitation.Margin = new System.Windows.Forms.Padding(4);
      this.ButtonNextCitation.Name = "ButtonNextCitation";
      this.ButtonNextCitation.Size = new System.Drawing.Size(40, 35);
      this.ButtonNextCitation.TabIndex = 1;
      this.ButtonNextCitation.ToolTip = "Next Document";
      this.ButtonNextCitation.Click += new System.EventHandler(this.ButtonNextCitation_Click);
      // 
      // ButtonPreviousCitation
      // 
      this.ButtonPreviousCitation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ButtonPreviousCitation.Appearance.Options.UseFont = true;
      this.ButtonPreviousCitation.ImageOptions.Image = global::CalvoVo.Properties.Resources.PreviousDocumentArrow;
      this.ButtonPreviousCitation.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.ButtonPreviousCitation.Location = new System.Drawing.Point(11, 18);
      this.ButtonPreviousCitation.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.ButtonPreviousCitation.Margin = new System.Windows.Forms.Padding(4);
      this.ButtonPreviousCitation.Name = "ButtonPreviousCitation";
      this.ButtonPreviousCitation.Size = new System.Drawing.Size(40, 35);
      this.ButtonPreviousCitation.TabIndex = 0;
      this.ButtonPreviousCitation.ToolTip = "Previous Document";
      this.ButtonPreviousCitation.Click += new System.EventHandler(this.ButtonPreviousCitation_Click);
      // 
      // PanelButtonRow
      // 
      this.PanelButtonRow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelButtonRow.Controls.Add(this.ButtonCancel);
      this.PanelButtonRow.Controls.Add(this.ButtonApplyChanges);
      this.PanelButtonRow.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PanelButtonRow.Location = new System.Drawing.Point(0, 547);
      this.PanelButtonRow.Margin = new System.Windows.Forms.Padding(4);
      this.PanelButtonRow.Name = "PanelButtonRow";
      this.PanelButtonRow.Size = new System.Drawing.Size(710, 60);
      this.PanelButtonRow.TabIndex = 3;
      // 
      // ButtonCancel
      // 
      this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
      this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ButtonCancel.Font = new System.Drawing.Font("Calibri", 12F);
      this.ButtonCancel.ForeColor = System.Drawing.Color.White;
      this.ButtonCancel.Location = new System.Drawing.Point(618, 13);
      this.ButtonCancel.Name = "ButtonCancel";
      this.ButtonCancel.Size = new System.Drawing.Size(80, 35);
      this.ButtonCancel.TabIndex = 4;
      this.ButtonCancel.Text = "Cancel";
      this.ButtonCancel.UseVisualStyleBackColor = false;
      this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
      // 
      // ButtonApplyChanges
      // 
      this.ButtonApplyChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ButtonApplyChanges.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
      this.ButtonApplyChanges.Font = new System.Drawing.Font("Calibri", 12F);
      this.ButtonApplyChanges.ForeColor = System.Drawing.Color.White;
      this.ButtonApplyChanges.Location = new System.Drawing.Point(482, 13);
      this.ButtonApplyChanges.Name = "ButtonApplyChanges";
      this.ButtonApplyChanges.Size = new System.Drawing.Size(130, 35);
      this.ButtonApplyChanges.TabIndex = 3;
      this.ButtonApplyChanges.Text = "Apply Changes";
      this.ButtonApplyChanges.UseVisualStyleBackColor = false;
      this.ButtonApplyChanges.Click += new System.EventHandler(this.ButtonApplyChanges_Click);
      // 
      // PanelSpacer1
      // 
      this.PanelSpacer1.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.PanelSpacer1.Appearance.Options.UseBackColor = true;
      this.PanelSpacer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelSpacer1.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelSpacer1.Location = new System.Drawing.Point(0, 193);
      this.PanelSpacer1.Margin = new System.Windows.Forms.Padding(4);
      this.PanelSpacer1.Name = "PanelSpacer1";
      this.PanelSpacer1.Size = new System.Drawing.Size(710, 3);
      this.PanelSpacer1.TabIndex = 0;
      // 
      // PanelSpacer2
      // 
      this.PanelSpacer2.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.PanelSpacer2.Appearance.Options.UseBackColor = true;
      this.PanelSpacer2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelSpacer2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PanelSpacer2.Location = new System.Drawing.Point(0, 544);
      this.PanelSpacer2.Margin = new System.Windows.Forms.Padding(4);
      this.PanelSpacer2.Name = "PanelSpacer2";
      this.PanelSpacer2.Size = new System.Drawing.Size(710, 3);
      this.PanelSpacer2.TabIndex = 0;
      // 
      // StackPanel
      // 
      this.StackPanel.Appearance.BackColor = System.Drawing.Color.White;
      this.StackPanel.Appearance.Options.UseBackColor = true;
      this.StackPanel.AutoScroll = true;
      this.StackPanel.AutoSize = true;
      this.StackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.StackPanel.FireScrollEventOnMouseWheel = true;
      this.StackPanel.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
      this.StackPanel.Location = new System.Drawing.Point(0, 196);
      this.StackPanel.Margin = new System.Windows.Forms.Padding(4);
      this.StackPanel.Name = "StackPanel";
      this.StackPanel.Size = new System.Drawing.Size(710, 348);
      this.StackPanel.TabIndex = 2;
      // 
      // CitationResolverForm
      // 
      this.AcceptButton = this.ButtonApplyChanges;
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ButtonCancel;
      this.ClientSize = new System.Drawing.Size(710, 607);
      this.Controls.Add(this.StackPanel);
      this.Controls.Add(this.PanelSpacer2);
      this.Controls.Add(this.PanelSpacer1);
      this.Controls.Add(this.PanelButtonRow);
      this.Controls.Add(this.PanelHeader);
      this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CitationResolverForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Citation Resolver";
      this.Load += new System.EventHandler(this.CitationResolverForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.PanelHeader)).EndInit();
      this.PanelHeader.ResumeLayout(false);
      this.PanelHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.MemoProposedChangesText.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MemoCitedInBriefText.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelNavigation)).EndInit();
      this.PanelNavigation.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.PanelButtonRow)).EndInit();
      this.PanelButtonRow.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.PanelSpacer1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelSpacer2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.StackPanel)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.PanelControl PanelHeader;
    private DevExpress.XtraEditors.PanelControl PanelNavigation;
    private DevExpress.XtraEditors.SimpleButton ButtonNextCitation;
    private DevExpress.XtraEditors.SimpleButton ButtonPreviousCitation;
    private DevExpress.XtraEditors.LabelControl LabelProposedChanges;
    private DevExpress.XtraEditors.LabelControl LabelCitedInBrief;
    private DevExpress.XtraEditors.MemoEdit MemoCitedInBriefText;
    private DevExpress.XtraEditors.MemoEdit MemoProposedChangesText;
    private DevExpress.XtraEditors.PanelControl PanelButtonRow;
    private DevExpress.XtraEditors.PanelControl PanelSpacer1;
    private DevExpress.XtraEditors.PanelControl PanelSpacer2;
    private DevExpress.Utils.Layout.StackPanel StackPanel;
    private System.Windows.Forms.Button ButtonApplyChanges;
    private System.Windows.Forms.Button ButtonCancel;
  }
}
