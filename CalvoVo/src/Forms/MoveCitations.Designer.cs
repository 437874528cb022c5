namespace CalvoVo.Forms
{
    partial class MoveCitations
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
            this.LabelCaption = new DevExpress.XtraEditors.LabelControl();
            this.ListBoxAuthorities = new DevExpress.XtraEditors.ListBoxControl();
            this.ButtonMove = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ListBoxAuthorities)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelCaption
            // 
            this.LabelCaption.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            this.LabelCaption.Appearance.Options.UseFont = true;
            this.LabelCaption.Location = new System.Drawing.Point(12, 12);
            this.LabelCaption.Name = "LabelCaption";
            this.LabelCaption.Size = new System.Drawing.Size(200, 19);
            this.LabelCaption.TabIndex = 0;
            this.LabelCaption.Text = "Move the checked citations to:";
            // 
            // ListBoxAuthorities
            // 
            this.ListBoxAuthorities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListBoxAuthorities.Font = new System.Drawing.Font("Calibri", 11F);
            this.ListBoxAuthorities.Location = new System.Drawing.Point(12, 40);
            this.ListBoxAuthorities.Name = "ListBoxAuthorities";
            this.ListBoxAuthorities.Size = new System.Drawing.Size(366, 220);
            this.ListBoxAuthorities.TabIndex = 1;
            this.ListBoxAuthorities.SelectedIndexChanged += new System.EventHandler(this.ListBoxAuthorities_SelectedIndexChanged);
            this.ListBoxAuthorities.DoubleClick += new System.EventHandler(this.ListBoxAuthorities_DoubleClick);
            // 
            // ButtonMove
            // 
            this.ButtonMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonMove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ButtonMove.Enabled = false;
            this.ButtonMove.Font = new System.Drawing.Font("Calibri", 10F);
            this.ButtonMove.ForeColor = System.Drawing.Color.White;
            this.ButtonMove.Location = new System.Drawing.Point(213, 272);
            this.ButtonMove.Name = "ButtonMove";
            this.ButtonMove.Size = new System.Drawing.Size(80, 35);
            this.ButtonMove.TabIndex = 2;
            this.ButtonMove.Text = "Move";
            this.ButtonMove.UseVisualStyleBackColor = false;
            this.ButtonMove.Click += new System.EventHandler(this.ButtonMove_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Font = new System.Drawing.Font("Calibri", 10F);
            this.ButtonCancel.ForeColor = System.Drawing.Color.White;
            this.ButtonCancel.Location = new System.Drawing.Point(298, 272);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 35);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // MoveCitations
            // 
            this.AcceptButton = this.ButtonMove;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(390, 319);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonMove);
            this.Controls.Add(this.ListBoxAuthorities);
            this.Controls.Add(this.LabelCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveCitations";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move Citations";
            ((System.ComponentModel.ISupportInitialize)(this.ListBoxAuthorities)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl LabelCaption;
        private DevExpress.XtraEditors.ListBoxControl ListBoxAuthorities;
        private System.Windows.Forms.Button ButtonMove;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
