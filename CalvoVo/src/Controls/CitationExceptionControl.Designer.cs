namespace CalvoVo.Controls
{
    partial class CitationExceptionControl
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CitationExceptionControl));
            MemoCitationMessage = new DevExpress.XtraEditors.MemoEdit();
            PanelCitedInBrief = new DevExpress.XtraEditors.PanelControl();
            MemoCitedInBrief = new DevExpress.XtraEditors.MemoEdit();
            PanelSpacer1 = new DevExpress.XtraEditors.PanelControl();
            LabelCitedInBrief = new DevExpress.XtraEditors.LabelControl();
            PanelFoundInDatabase = new DevExpress.XtraEditors.PanelControl();
            LinkViewCase = new DevExpress.XtraEditors.HyperLinkEdit();
            MemoFoundInDatabase = new DevExpress.XtraEditors.MemoEdit();
            PanelSpacer2 = new DevExpress.XtraEditors.PanelControl();
            LabelFoundInDatabase = new DevExpress.XtraEditors.LabelControl();
            PictureStatus = new DevExpress.XtraEditors.PictureEdit();
            ImageCollection = new DevExpress.Utils.ImageCollection(components);
            ButtonReplace = new System.Windows.Forms.Button();
            PanelSpacer3 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)MemoCitationMessage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCitedInBrief).BeginInit();
            PanelCitedInBrief.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)MemoCitedInBrief.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelFoundInDatabase).BeginInit();
            PanelFoundInDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LinkViewCase.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MemoFoundInDatabase.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ImageCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer3).BeginInit();
            SuspendLayout();
            // 
            // MemoCitationMessage
            // 
            MemoCitationMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            MemoCitationMessage.EditValue = "";
            MemoCitationMessage.Location = new System.Drawing.Point(31, 5);
            MemoCitationMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MemoCitationMessage.Name = "MemoCitationMessage";
            MemoCitationMessage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            MemoCitationMessage.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            MemoCitationMessage.Properties.Appearance.Options.UseBackColor = true;
            MemoCitationMessage.Properties.Appearance.Options.UseFont = true;
            MemoCitationMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            MemoCitationMessage.Properties.ReadOnly = true;
            MemoCitationMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            MemoCitationMessage.Properties.UseReadOnlyAppearance = false;
            MemoCitationMessage.Size = new System.Drawing.Size(672, 45);
            MemoCitationMessage.TabIndex = 0;
            MemoCitationMessage.TabStop = false;
            // 
            // PanelCitedInBrief
            // 
            PanelCitedInBrief.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PanelCitedInBrief.Appearance.BackColor = System.Drawing.Color.White;
            PanelCitedInBrief.Appearance.Options.UseBackColor = true;
            PanelCitedInBrief.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelCitedInBrief.Controls.Add(MemoCitedInBrief);
            PanelCitedInBrief.Controls.Add(PanelSpacer1);
            PanelCitedInBrief.Controls.Add(LabelCitedInBrief);
            PanelCitedInBrief.Location = new System.Drawing.Point(10, 54);
            PanelCitedInBrief.Name = "PanelCitedInBrief";
            PanelCitedInBrief.Size = new System.Drawing.Size(693, 71);
            PanelCitedInBrief.TabIndex = 1;
            // 
            // MemoCitedInBrief
            // 
            MemoCitedInBrief.Dock = System.Windows.Forms.DockStyle.Bottom;
            MemoCitedInBrief.EditValue = "";
            MemoCitedInBrief.Location = new System.Drawing.Point(20, 23);
            MemoCitedInBrief.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            MemoCitedInBrief.TabIndex = 0;
            MemoCitedInBrief.TabStop = false;
            // 
            // PanelSpacer1
            // 
            PanelSpacer1.Appearance.BackColor = System.Drawing.Color.White;
            PanelSpacer1.Appearance.Options.UseBackColor = true;
            PanelSpacer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelSpacer1.Dock = System.Windows.Forms.DockStyle.Left;
            PanelSpacer1.Location = new System.Drawing.Point(0, 19);
            PanelSpacer1.Name = "PanelSpacer1";
            PanelSpacer1.Size = new System.Drawing.Size(20, 52);
            PanelSpacer1.TabIndex = 0;
            // 
            // LabelCitedInBrief
            // 
            LabelCitedInBrief.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            LabelCitedInBrief.Appearance.ForeColor = System.Drawing.Color.Black;
            LabelCitedInBrief.Appearance.Options.UseFont = true;
            LabelCitedInBrief.Appearance.Options.UseForeColor = true;
            LabelCitedInBrief.Dock = System.Windows.Forms.DockStyle.Top;
            LabelCitedInBrief.Location = new System.Drawing.Point(0, 0);
            LabelCitedInBrief.Name = "LabelCitedInBrief";
            LabelCitedInBrief.Size = new System.Drawing.Size(89, 19);
            LabelCitedInBrief.TabIndex = 0;
            LabelCitedInBrief.Text = "Cited in Brief:";
            // 
            // PanelFoundInDatabase
            // 
            PanelFoundInDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PanelFoundInDatabase.Appearance.BackColor = System.Drawing.Color.White;
            PanelFoundInDatabase.Appearance.Options.UseBackColor = true;
            PanelFoundInDatabase.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelFoundInDatabase.Controls.Add(LinkViewCase);
            PanelFoundInDatabase.Controls.Add(MemoFoundInDatabase);
            PanelFoundInDatabase.Controls.Add(PanelSpacer2);
            PanelFoundInDatabase.Controls.Add(LabelFoundInDatabase);
            PanelFoundInDatabase.Location = new System.Drawing.Point(11, 127);
            PanelFoundInDatabase.Name = "PanelFoundInDatabase";
            PanelFoundInDatabase.Size = new System.Drawing.Size(692, 71);
            PanelFoundInDatabase.TabIndex = 2;
            // 
            // LinkViewCase
            // 
            LinkViewCase.EditValue = "View Case";
            LinkViewCase.Location = new System.Drawing.Point(160, 0);
            LinkViewCase.Name = "LinkViewCase";
            LinkViewCase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            LinkViewCase.Properties.Appearance.Options.UseFont = true;
            LinkViewCase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            LinkViewCase.Size = new System.Drawing.Size(80, 20);
            LinkViewCase.TabIndex = 0;
            LinkViewCase.Click += LinkViewCase_Click;
            // 
            // MemoFoundInDatabase
            // 
            MemoFoundInDatabase.Dock = System.Windows.Forms.DockStyle.Bottom;
            MemoFoundInDatabase.EditValue = "";
            MemoFoundInDatabase.Location = new System.Drawing.Point(20, 23);
            MemoFoundInDatabase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MemoFoundInDatabase.Name = "MemoFoundInDatabase";
            MemoFoundInDatabase.Properties.Appearance.BackColor = System.Drawing.Color.White;
            MemoFoundInDatabase.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            MemoFoundInDatabase.Properties.Appearance.Options.UseBackColor = true;
            MemoFoundInDatabase.Properties.Appearance.Options.UseFont = true;
            MemoFoundInDatabase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            MemoFoundInDatabase.Properties.ReadOnly = true;
            MemoFoundInDatabase.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            MemoFoundInDatabase.Properties.UseReadOnlyAppearance = false;
            MemoFoundInDatabase.Size = new System.Drawing.Size(672, 48);
            MemoFoundInDatabase.TabIndex = 1;
            MemoFoundInDatabase.TabStop = false;
            // 
            // PanelSpacer2
            // 
            PanelSpacer2.Appearance.BackColor = System.Drawing.Color.White;
            PanelSpacer2.Appearance.Options.UseBackColor = true;
            PanelSpacer2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelSpacer2.Dock = System.Windows.Forms.DockStyle.Left;
            PanelSpacer2.Location = new System.Drawing.Point(0, 19);
            PanelSpacer2.Name = "PanelSpacer2";
            PanelSpacer2.Size = new System.Drawing.Size(20, 52);
            PanelSpacer2.TabIndex = 0;
            // 
            // LabelFoundInDatabase
            // 
            LabelFoundInDatabase.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            LabelFoundInDatabase.Appearance.ForeColor = System.Drawing.Color.Black;
            LabelFoundInDatabase.Appearance.Options.UseFont = true;
            LabelFoundInDatabase.Appearance.Options.UseForeColor = true;
            LabelFoundInDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            LabelFoundInDatabase.Location = new System.Drawing.Point(0, 0);
            LabelFoundInDatabase.Name = "LabelFoundInDatabase";
            LabelFoundInDatabase.Size = new System.Drawing.Size(145, 19);
            LabelFoundInDatabase.TabIndex = 0;
            LabelFoundInDatabase.Text = "As Found in Database:";
            // 
            // PictureStatus
            // 
            PictureStatus.Location = new System.Drawing.Point(10, 6);
            PictureStatus.Name = "PictureStatus";
            PictureStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            PictureStatus.Properties.Appearance.Options.UseBackColor = true;
            PictureStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PictureStatus.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            PictureStatus.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Disabled;
            PictureStatus.Size = new System.Drawing.Size(20, 20);
            PictureStatus.TabIndex = 5;
            // 
            // ImageCollection
            // 
            ImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("ImageCollection.ImageStream");
            ImageCollection.Images.SetKeyName(0, "DocumentOK.ico");
            ImageCollection.Images.SetKeyName(1, "DocumentWarning.ico");
            ImageCollection.Images.SetKeyName(2, "DocumentStrongWarning.ico");
            ImageCollection.Images.SetKeyName(3, "DocumentError.ico");
            // 
            // ButtonReplace
            // 
            ButtonReplace.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ButtonReplace.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            ButtonReplace.Font = new System.Drawing.Font("Calibri", 12F);
            ButtonReplace.ForeColor = System.Drawing.Color.White;
            ButtonReplace.Location = new System.Drawing.Point(26, 200);
            ButtonReplace.Margin = new System.Windows.Forms.Padding(2);
            ButtonReplace.Name = "ButtonReplace";
            ButtonReplace.Size = new System.Drawing.Size(130, 35);
            ButtonReplace.TabIndex = 0;
            ButtonReplace.Text = "Replace";
            ButtonReplace.UseVisualStyleBackColor = false;
            ButtonReplace.Click += ButtonReplace_Click;
            // 
            // PanelSpacer3
            // 
            PanelSpacer3.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
            PanelSpacer3.Appearance.Options.UseBackColor = true;
            PanelSpacer3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelSpacer3.Dock = System.Windows.Forms.DockStyle.Bottom;
            PanelSpacer3.Location = new System.Drawing.Point(0, 244);
            PanelSpacer3.Name = "PanelSpacer3";
            PanelSpacer3.Size = new System.Drawing.Size(714, 2);
            PanelSpacer3.TabIndex = 6;
            // 
            // CitationExceptionControl
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            Appearance.ForeColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(PanelSpacer3);
            Controls.Add(ButtonReplace);
            Controls.Add(PictureStatus);
            Controls.Add(PanelFoundInDatabase);
            Controls.Add(PanelCitedInBrief);
            Controls.Add(MemoCitationMessage);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "CitationExceptionControl";
            Size = new System.Drawing.Size(714, 246);
            ((System.ComponentModel.ISupportInitialize)MemoCitationMessage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCitedInBrief).EndInit();
            PanelCitedInBrief.ResumeLayout(false);
            PanelCitedInBrief.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)MemoCitedInBrief.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer1).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelFoundInDatabase).EndInit();
            PanelFoundInDatabase.ResumeLayout(false);
            PanelFoundInDatabase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)LinkViewCase.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MemoFoundInDatabase.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer2).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ImageCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelSpacer3).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit MemoCitationMessage;
        private DevExpress.XtraEditors.PanelControl PanelCitedInBrief;
        private DevExpress.XtraEditors.MemoEdit MemoCitedInBrief;
        private DevExpress.XtraEditors.PanelControl PanelSpacer1;
        private DevExpress.XtraEditors.LabelControl LabelCitedInBrief;
        private DevExpress.XtraEditors.PanelControl PanelFoundInDatabase;
        private DevExpress.XtraEditors.MemoEdit MemoFoundInDatabase;
        private DevExpress.XtraEditors.PanelControl PanelSpacer2;
        private DevExpress.XtraEditors.LabelControl LabelFoundInDatabase;
        private DevExpress.XtraEditors.PictureEdit PictureStatus;
        private DevExpress.Utils.ImageCollection ImageCollection;
        private System.Windows.Forms.Button ButtonReplace;
        private DevExpress.XtraEditors.PanelControl PanelSpacer3;
        private DevExpress.XtraEditors.HyperLinkEdit LinkViewCase;
    }
}
