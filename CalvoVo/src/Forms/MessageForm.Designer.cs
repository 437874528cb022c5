namespace CalvoVo.Forms
{
    partial class MessageForm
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
            this.LabelHeading = new System.Windows.Forms.Label();
            this.LabelMessage = new System.Windows.Forms.Label();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelHeading
            // 
            this.LabelHeading.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold);
            this.LabelHeading.ForeColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.LabelHeading.Location = new System.Drawing.Point(24, 20);
            this.LabelHeading.Name = "LabelHeading";
            this.LabelHeading.Size = new System.Drawing.Size(472, 37);
            this.LabelHeading.TabIndex = 0;
            // 
            // LabelMessage
            // 
            this.LabelMessage.Font = new System.Drawing.Font("Calibri", 12F);
            this.LabelMessage.Location = new System.Drawing.Point(26, 70);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(470, 80);
            this.LabelMessage.TabIndex = 1;
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonClose.Font = new System.Drawing.Font("Calibri", 12F);
            this.ButtonClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ButtonClose.Location = new System.Drawing.Point(376, 166);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(120, 40);
            this.ButtonClose.TabIndex = 2;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // MessageForm
            // 
            this.AcceptButton = this.ButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(520, 224);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.LabelHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.MessageForm_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LabelHeading;
        private System.Windows.Forms.Label LabelMessage;
        private System.Windows.Forms.Button ButtonClose;
    }
}
