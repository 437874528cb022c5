namespace CalvoVo.Forms
{
    partial class SignInForm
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
            this.LabelUserName = new System.Windows.Forms.Label();
            this.TextUserName = new System.Windows.Forms.TextBox();
            this.LabelPassword = new System.Windows.Forms.Label();
            this.TextPassword = new System.Windows.Forms.TextBox();
            this.LabelMessage = new System.Windows.Forms.Label();
            this.ButtonSignIn = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelHeading
            // 
            this.LabelHeading.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold);
            this.LabelHeading.ForeColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.LabelHeading.Location = new System.Drawing.Point(24, 16);
            this.LabelHeading.Name = "LabelHeading";
            this.LabelHeading.Size = new System.Drawing.Size(392, 37);
            this.LabelHeading.TabIndex = 0;
            this.LabelHeading.Text = "Sign in to your account";
            // 
            // LabelUserName
            // 
            this.LabelUserName.Font = new System.Drawing.Font("Calibri", 12F);
            this.LabelUserName.Location = new System.Drawing.Point(26, 66);
            this.LabelUserName.Name = "LabelUserName";
            this.LabelUserName.Size = new System.Drawing.Size(390, 22);
            this.LabelUserName.TabIndex = 1;
            this.LabelUserName.Text = "User name (email)";
            // 
            // TextUserName
            // 
            this.TextUserName.Font = new System.Drawing.Font("Calibri", 12F);
            this.TextUserName.Location = new System.Drawing.Point(28, 92);
            this.TextUserName.Name = "TextUserName";
            this.TextUserName.Size = new System.Drawing.Size(388, 27);
            this.TextUserName.TabIndex = 2;
            this.TextUserName.TextChanged += new System.EventHandler(this.TextCredentials_TextChanged);
            // 
            // LabelPassword
            // 
            this.LabelPassword.Font = new System.Drawing.Font("Calibri", 12F);
            this.LabelPassword.Location = new System.Drawing.Point(26, 130);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(390, 22);
            this.LabelPassword.TabIndex = 3;
            this.LabelPassword.Text = "Password";
            // 
            // TextPassword
            // 
            this.TextPassword.Font = new System.Drawing.Font("Calibri", 12F);
            this.TextPassword.Location = new System.Drawing.Point(28, 156);
            this.TextPassword.Name = "TextPassword";
            this.TextPassword.Size = new System.Drawing.Size(388, 27);
            this.TextPassword.TabIndex = 4;
            this.TextPassword.UseSystemPasswordChar = true;
            this.TextPassword.TextChanged += new System.EventHandler(this.TextCredentials_TextChanged);
            // 
            // LabelMessage
            // 
            this.LabelMessage.Font = new System.Drawing.Font("Calibri", 11F);
            this.LabelMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.LabelMessage.Location = new System.Drawing.Point(26, 194);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(390, 44);
            this.LabelMessage.TabIndex = 5;
            // 
            // ButtonSignIn
            // 
            this.ButtonSignIn.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonSignIn.Enabled = false;
            this.ButtonSignIn.Font = new System.Drawing.Font("Calibri", 12F);
            this.ButtonSignIn.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ButtonSignIn.Location = new System.Drawing.Point(206, 248);
            this.ButtonSignIn.Name = "ButtonSignIn";
            this.ButtonSignIn.Size = new System.Drawing.Size(100, 40);
            this.ButtonSignIn.TabIndex = 6;
            this.ButtonSignIn.Text = "Sign In";
            this.ButtonSignIn.UseVisualStyleBackColor = false;
            this.ButtonSignIn.Click += new System.EventHandler(this.ButtonSignIn_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Font = new System.Drawing.Font("Calibri", 12F);
            this.ButtonCancel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ButtonCancel.Location = new System.Drawing.Point(316, 248);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 40);
            this.ButtonCancel.TabIndex = 7;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // SignInForm
            // 
            this.AcceptButton = this.ButtonSignIn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(444, 306);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSignIn);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.TextPassword);
            this.Controls.Add(this.LabelPassword);
            this.Controls.Add(this.TextUserName);
            this.Controls.Add(this.LabelUserName);
            this.Controls.Add(this.LabelHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignInForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sign In";
            this.Shown += new System.EventHandler(this.SignInForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LabelHeading;
        private System.Windows.Forms.Label LabelUserName;
        private System.Windows.Forms.TextBox TextUserName;
        private System.Windows.Forms.Label LabelPassword;
        private System.Windows.Forms.TextBox TextPassword;
        private System.Windows.Forms.Label LabelMessage;
        private System.Windows.Forms.Button ButtonSignIn;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
