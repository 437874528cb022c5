namespace CalvoVo.Forms
{
    partial class InsertTOAForm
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
            this.ButtonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelHeading
            // 
            this.LabelHeading.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold);
            this.LabelHeading.ForeColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.LabelHeading.Location = new System.Drawing.Point(20, 16);
            this.LabelHeading.Name = "LabelHeading";
            this.LabelHeading.Size = new System.Drawing.Size(480, 32);
            this.LabelHeading.TabIndex = 0;
            this.LabelHeading.Text = "Your Table of Authorities is in the document";
            // 
            // LabelMessage
            // 
            this.LabelMessage.Font = new System.Drawing.Font("Calibri", 11F);
            this.LabelMessage.Location = new System.Drawing.Point(22, 58);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(478, 150);
            this.LabelMessage.TabIndex = 1;
            this.LabelMessage.Text = "The table lists every authority marked in the document, under its category heading, " +
    "with the pages it is cited on. It is built from the TA fields placed after each citation." +
    "\r\n\r\nWhen you add, remove, move or rename authorities, or change page numbers by editing the brief, " +
    "use Update Table to rebuild it. Title, headings, entries and where the table goes are set in Format Table.";
            // 
            // ButtonOK
            // 
            this.ButtonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Font = new System.Drawing.Font("Calibri", 10F);
            this.ButtonOK.ForeColor = System.Drawing.Color.White;
            this.ButtonOK.Location = new System.Drawing.Point(420, 216);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(80, 35);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = false;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // InsertTOAForm
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.ButtonOK;
            this.ClientSize = new System.Drawing.Size(520, 266);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.LabelHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertTOAForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Table of Authorities";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LabelHeading;
        private System.Windows.Forms.Label LabelMessage;
        private System.Windows.Forms.Button ButtonOK;
    }
}
