namespace CalvoVo.Controls
{
    partial class TitleNotFoundExceptionControl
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
            MemoCitationMessage = new DevExpress.XtraEditors.MemoEdit();
            LabelCitedInBrief = new DevExpress.XtraEditors.LabelControl();
            MemoCitedInBrief = new DevExpress.XtraEditors.MemoEdit();
            LabelTitle = new DevExpress.XtraEditors.LabelControl();
            TextTitle = new DevExpress.XtraEditors.TextEdit();
            ButtonApply = new System.Windows.Forms.Button();
            ButtonIgnore = new System.Windows.Forms.Button();
            PanelSpacer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)MemoCitationMessage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MemoCitedInBrief.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TextTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer).BeginInit();
            SuspendLayout();
            // 
            // MemoCitationMessage
            // 
            MemoCitationMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            MemoCitationMessage.EditValue = "";
            MemoCitationMessage.Location = new System.Drawing.Point(10, 5);
            MemoCitationMessage.Name = "MemoCitationMessage";
            MemoCitationMessage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            MemoCitationMessage.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            MemoCitationMessage.Properties.Appearance.Options.UseBackColor = true;
            MemoCitationMessage.Properties.Appearance.Options.UseFont = true;
            MemoCitationMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            MemoCitationMessage.Properties.ReadOnly = true;
            MemoCitationMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            MemoCitationMessage.Properties.UseReadOnlyAppearance = false;
            MemoCitationMessage.Size = new System.Drawing.Size(693, 45);
            MemoCitationMessage.TabIndex = 0;
            MemoCitationMessage.TabStop = false;
            // 
            // LabelCitedInBrief
            // 
            LabelCitedInBrief.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            LabelCitedInBrief.Appearance.ForeColor = System.Drawing.Color.Black;
            LabelCitedInBrief.Appearance.Options.UseFont = true;
            LabelCitedInBrief.Appearance.Options.UseForeColor = true;
            LabelCitedInBrief.Location = new System.Drawing.Point(10, 54);
            LabelCitedInBrief.Name = "LabelCitedInBrief";
            LabelCitedInBrief.Size = new System.Drawing.Size(89, 19);
            LabelCitedInBrief.TabIndex = 1;
            LabelCitedInBrief.Text = "Cited in Brief:";
            // 
            // MemoCitedInBrief
            // 
            MemoCitedInBrief.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            MemoCitedInBrief.EditValue = "";
            MemoCitedInBrief.Location = new System.Drawing.Point(30, 76);
            MemoCitedInBrief.Name = "MemoCitedInBrief";
            MemoCitedInBrief.Properties.Appearance.BackColor = System.Drawing.Color.White;
            MemoCitedInBrief.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            MemoCitedInBrief.Properties.Appearance.Options.UseBackColor = true;
            MemoCitedInBrief.Properties.Appearance.Options.UseFont = true;
            MemoCitedInBrief.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            MemoCitedInBrief.Properties.ReadOnly = true;
            MemoCitedInBrief.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            MemoCitedInBrief.Properties.UseReadOnlyAppearance = false;
            MemoCitedInBrief.Size = new System.Drawing.Size(673, 48);
            MemoCitedInBrief.TabIndex = 2;
            MemoCitedInBrief.TabStop = false;
            // 
            // LabelTitle
            // 
            LabelTitle.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            LabelTitle.Appearance.ForeColor = System.Drawing.Color.Black;
            LabelTitle.Appearance.Options.UseFont = true;
            LabelTitle.Appearance.Options.UseForeColor = true;
            LabelTitle.Location = new System.Drawing.Point(10, 130);
            LabelTitle.Name = "LabelTitle";
            LabelTitle.Size = new System.Drawing.Size(100, 19);
            LabelTitle.TabIndex = 3;
            LabelTitle.Text = "Title to add:";
            // 
            // TextTitle
            // 
            TextTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TextTitle.Location = new System.Drawing.Point(30, 154);
            TextTitle.Name = "TextTitle";
            TextTitle.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            TextTitle.Properties.Appearance.Options.UseFont = true;
            TextTitle.Size = new System.Drawing.Size(673, 26);
            TextTitle.TabIndex = 4;
            // 
            // ButtonApply
            // 
            ButtonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ButtonApply.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            ButtonApply.Font = new System.Drawing.Font("Calibri", 12F);
            ButtonApply.ForeColor = System.Drawing.Color.White;
            ButtonApply.Location = new System.Drawing.Point(26, 196);
            ButtonApply.Margin = new System.Windows.Forms.Padding(2);
            ButtonApply.Name = "ButtonApply";
            ButtonApply.Size = new System.Drawing.Size(130, 35);
            ButtonApply.TabIndex = 5;
            ButtonApply.Text = "Apply";
            ButtonApply.UseVisualStyleBackColor = false;
            ButtonApply.Click += ButtonApply_Click;
            // 
            // ButtonIgnore
            // 
            ButtonIgnore.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ButtonIgnore.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            ButtonIgnore.Font = new System.Drawing.Font("Calibri", 12F);
            ButtonIgnore.ForeColor = System.Drawing.Color.White;
            ButtonIgnore.Location = new System.Drawing.Point(164, 196);
            ButtonIgnore.Margin = new System.Windows.Forms.Padding(2);
            ButtonIgnore.Name = "ButtonIgnore";
            ButtonIgnore.Size = new System.Drawing.Size(130, 35);
            ButtonIgnore.TabIndex = 6;
            ButtonIgnore.Text = "Ignore";
            ButtonIgnore.UseVisualStyleBackColor = false;
            ButtonIgnore.Click += ButtonIgnore_Click;
            // 
            // PanelSpacer
            // 
            PanelSpacer.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
            PanelSpacer.Appearance.Options.UseBackColor = true;
            PanelSpacer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            PanelSpacer.Location = new System.Drawing.Point(0, 242);
            PanelSpacer.Name = "PanelSpacer";
            PanelSpacer.Size = new System.Drawing.Size(714, 2);
            PanelSpacer.TabIndex = 7;
            // 
            // TitleNotFoundExceptionControl
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(PanelSpacer);
            Controls.Add(ButtonIgnore);
            Controls.Add(ButtonApply);
            Controls.Add(TextTitle);
            Controls.Add(LabelTitle);
            Controls.Add(MemoCitedInBrief);
            Controls.Add(LabelCitedInBrief);
            Controls.Add(MemoCitationMessage);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "TitleNotFoundExceptionControl";
            Size = new System.Drawing.Size(714, 244);
            ((System.ComponentModel.ISupportInitialize)MemoCitationMessage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MemoCitedInBrief.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)TextTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit MemoCitationMessage;
        private DevExpress.XtraEditors.LabelControl LabelCitedInBrief;
        private DevExpress.XtraEditors.MemoEdit MemoCitedInBrief;
        private DevExpress.XtraEditors.LabelControl LabelTitle;
        private DevExpress.XtraEditors.TextEdit TextTitle;
        private System.Windows.Forms.Button ButtonApply;
        private System.Windows.Forms.Button ButtonIgnore;
        private DevExpress.XtraEditors.PanelControl PanelSpacer;
    }
}
