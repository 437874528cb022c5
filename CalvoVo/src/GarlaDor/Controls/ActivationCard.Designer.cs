namespace GarlaDor.Controls
{
    partial class ActivationCard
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
            this.LabelCheckMark = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelSecondLine = new System.Windows.Forms.Label();
            this.ButtonSignOut = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelCheckMark
            // 
            this.LabelCheckMark.Font = new System.Drawing.Font("Calibri", 20F, System.Drawing.FontStyle.Bold);
            this.LabelCheckMark.ForeColor = System.Drawing.Color.ForestGreen;
            this.LabelCheckMark.Location = new System.Drawing.Point(8, 8);
            this.LabelCheckMark.Name = "LabelCheckMark";
            this.LabelCheckMark.Size = new System.Drawing.Size(36, 36);
            this.LabelCheckMark.TabIndex = 0;
            this.LabelCheckMark.Text = "\u2713";
            // 
            // LabelName
            // 
            this.LabelName.AutoEllipsis = true;
            this.LabelName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.LabelName.ForeColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.LabelName.Location = new System.Drawing.Point(8, 50);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(194, 24);
            this.LabelName.TabIndex = 1;
            // 
            // LabelSecondLine
            // 
            this.LabelSecondLine.Font = new System.Drawing.Font("Calibri", 10F);
            this.LabelSecondLine.Location = new System.Drawing.Point(8, 76);
            this.LabelSecondLine.Name = "LabelSecondLine";
            this.LabelSecondLine.Size = new System.Drawing.Size(194, 20);
            this.LabelSecondLine.TabIndex = 2;
            this.LabelSecondLine.Text = "This computer";
            // 
            // ButtonSignOut
            // 
            this.ButtonSignOut.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonSignOut.Font = new System.Drawing.Font("Calibri", 11F);
            this.ButtonSignOut.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ButtonSignOut.Location = new System.Drawing.Point(8, 118);
            this.ButtonSignOut.Name = "ButtonSignOut";
            this.ButtonSignOut.Size = new System.Drawing.Size(110, 36);
            this.ButtonSignOut.TabIndex = 3;
            this.ButtonSignOut.Text = "Sign Out";
            this.ButtonSignOut.UseVisualStyleBackColor = false;
            this.ButtonSignOut.Click += new System.EventHandler(this.ButtonSignOut_Click);
            // 
            // ActivationCard
            // 
            this.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Appearance.Options.UseBackColor = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ButtonSignOut);
            this.Controls.Add(this.LabelSecondLine);
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.LabelCheckMark);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "ActivationCard";
            this.Size = new System.Drawing.Size(212, 166);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LabelCheckMark;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelSecondLine;
        private System.Windows.Forms.Button ButtonSignOut;
    }
}
