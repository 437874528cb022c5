namespace CalvoVo.Forms
{
    partial class AccountSettingsForm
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
            this.PanelButtons = new System.Windows.Forms.Panel();
            this.ButtonCloseSettings = new System.Windows.Forms.Button();
            this.PanelSpacer4 = new System.Windows.Forms.Panel();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.LabelVersionData = new System.Windows.Forms.Label();
            this.PanelSpacer1 = new System.Windows.Forms.Panel();
            this.PanelSpacer2 = new System.Windows.Forms.Panel();
            this.PanelSpacer3 = new System.Windows.Forms.Panel();
            this.PanelAccountChange = new System.Windows.Forms.Panel();
            this.LabelAccountData = new System.Windows.Forms.Label();
            this.LabelAccount = new System.Windows.Forms.Label();
            this.ButtonChangeAccount = new System.Windows.Forms.Button();
            this.PanelManageAccount = new System.Windows.Forms.Panel();
            this.LabelLicenseTypeData = new System.Windows.Forms.Label();
            this.LabelLicenseType = new System.Windows.Forms.Label();
            this.ButtonManageAccount = new System.Windows.Forms.Button();
            this.PanelExpires = new System.Windows.Forms.Panel();
            this.LabelExpiresData = new System.Windows.Forms.Label();
            this.LabelExpires = new System.Windows.Forms.Label();
            this.ButtonUpdateSoftware = new System.Windows.Forms.Button();
            this.PanelUpdateSoftware = new System.Windows.Forms.Panel();
            this.LabelSoftwareData = new System.Windows.Forms.Label();
            this.LabelSoftware = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.PanelSpacer5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.LabelMessageA1 = new System.Windows.Forms.Label();
            this.ButtonRemoveLicense = new System.Windows.Forms.Button();
            this.PanelSpacer6 = new System.Windows.Forms.Panel();
            this.PanelTechnicalSupport = new System.Windows.Forms.Panel();
            this.LabelMessageB1 = new System.Windows.Forms.Label();
            this.ButtonTechnicalSupport = new System.Windows.Forms.Button();
            this.PanelSpacer7 = new System.Windows.Forms.Panel();
            this.PanelSystemInformation = new System.Windows.Forms.Panel();
            this.LabelTraceLog = new System.Windows.Forms.Label();
            this.LabelTraceLogLabel = new System.Windows.Forms.Label();
            this.ButtonToggleTracelogs = new System.Windows.Forms.Button();
            this.PanelButtons.SuspendLayout();
            this.PanelAccountChange.SuspendLayout();
            this.PanelManageAccount.SuspendLayout();
            this.PanelExpires.SuspendLayout();
            this.PanelUpdateSoftware.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.PanelTechnicalSupport.SuspendLayout();
            this.PanelSystemInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelButtons
            // 
            this.PanelButtons.Controls.Add(this.ButtonCloseSettings);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelButtons.Location = new System.Drawing.Point(0, 474);
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Size = new System.Drawing.Size(658, 52);
            this.PanelButtons.TabIndex = 8;
            this.PanelButtons.TabStop = true;
            // 
            // ButtonCloseSettings
            // 
            this.ButtonCloseSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCloseSettings.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonCloseSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCloseSettings.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCloseSettings.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonCloseSettings.Location = new System.Drawing.Point(488, 11);
            this.ButtonCloseSettings.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonCloseSettings.Name = "ButtonCloseSettings";
            this.ButtonCloseSettings.Size = new System.Drawing.Size(150, 30);
            this.ButtonCloseSettings.TabIndex = 6;
            this.ButtonCloseSettings.Text = "Close Settings";
            this.ButtonCloseSettings.UseVisualStyleBackColor = false;
            // 
            // PanelSpacer4
            // 
            this.PanelSpacer4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PanelSpacer4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelSpacer4.Location = new System.Drawing.Point(0, 472);
            this.PanelSpacer4.Name = "PanelSpacer4";
            this.PanelSpacer4.Size = new System.Drawing.Size(658, 2);
            this.PanelSpacer4.TabIndex = 1;
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new System.Drawing.Point(6, 16);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(61, 19);
            this.LabelVersion.TabIndex = 0;
            this.LabelVersion.Text = "Version:";
            // 
            // LabelVersionData
            // 
            this.LabelVersionData.AutoSize = true;
            this.LabelVersionData.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelVersionData.Location = new System.Drawing.Point(105, 16);
            this.LabelVersionData.Name = "LabelVersionData";
            this.LabelVersionData.Size = new System.Drawing.Size(33, 19);
            this.LabelVersionData.TabIndex = 0;
            this.LabelVersionData.Text = "N/A";
            // 
            // PanelSpacer1
            // 
            this.PanelSpacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSpacer1.Location = new System.Drawing.Point(0, 0);
            this.PanelSpacer1.Name = "PanelSpacer1";
            this.PanelSpacer1.Size = new System.Drawing.Size(658, 15);
            this.PanelSpacer1.TabIndex = 0;
            // 
            // PanelSpacer2
            // 
            this.PanelSpacer2.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelSpacer2.Location = new System.Drawing.Point(0, 15);
            this.PanelSpacer2.Name = "PanelSpacer2";
            this.PanelSpacer2.Size = new System.Drawing.Size(15, 457);
            this.PanelSpacer2.TabIndex = 0;
            // 
            // PanelSpacer3
            // 
            this.PanelSpacer3.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelSpacer3.Location = new System.Drawing.Point(643, 15);
            this.PanelSpacer3.Name = "PanelSpacer3";
            this.PanelSpacer3.Size = new System.Drawing.Size(15, 457);
            this.PanelSpacer3.TabIndex = 0;
            // 
            // PanelAccountChange
            // 
            this.PanelAccountChange.Controls.Add(this.LabelAccountData);
            this.PanelAccountChange.Controls.Add(this.LabelAccount);
            this.PanelAccountChange.Controls.Add(this.ButtonChangeAccount);
            this.PanelAccountChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelAccountChange.Location = new System.Drawing.Point(15, 15);
            this.PanelAccountChange.Name = "PanelAccountChange";
            this.PanelAccountChange.Size = new System.Drawing.Size(628, 50);
            this.PanelAccountChange.TabIndex = 0;
            // 
            // LabelAccountData
            // 
            this.LabelAccountData.AutoSize = true;
            this.LabelAccountData.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAccountData.Location = new System.Drawing.Point(105, 16);
            this.LabelAccountData.Name = "LabelAccountData";
            this.LabelAccountData.Size = new System.Drawing.Size(33, 19);
            this.LabelAccountData.TabIndex = 0;
            this.LabelAccountData.Text = "N/A";
            // 
            // LabelAccount
            // 
            this.LabelAccount.AutoSize = true;
            this.LabelAccount.Location = new System.Drawing.Point(6, 16);
            this.LabelAccount.Name = "LabelAccount";
            this.LabelAccount.Size = new System.Drawing.Size(65, 19);
            this.LabelAccount.TabIndex = 0;
            this.LabelAccount.Text = "Account:";
            // 
            // ButtonChangeAccount
            // 
            this.ButtonChangeAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonChangeAccount.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonChangeAccount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonChangeAccount.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonChangeAccount.Location = new System.Drawing.Point(473, 10);
            this.ButtonChangeAccount.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonChangeAccount.Name = "ButtonChangeAccount";
            this.ButtonChangeAccount.Size = new System.Drawing.Size(150, 30);
            this.ButtonChangeAccount.TabIndex = 0;
            this.ButtonChangeAccount.Text = "Change Account";
            this.ButtonChangeAccount.UseVisualStyleBackColor = false;
            this.ButtonChangeAccount.Click += new System.EventHandler(this.ButtonChangeAccount_Click);
            // 
            // PanelManageAccount
            // 
            this.PanelManageAccount.Controls.Add(this.LabelLicenseTypeData);
            this.PanelManageAccount.Controls.Add(this.LabelLicenseType);
            this.PanelManageAccount.Controls.Add(this.ButtonManageAccount);
            this.PanelManageAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelManageAccount.Location = new System.Drawing.Point(15, 65);
            this.PanelManageAccount.Name = "PanelManageAccount";
            this.PanelManageAccount.Size = new System.Drawing.Size(628, 50);
            this.PanelManageAccount.TabIndex = 1;
            // 
            // LabelLicenseTypeData
            // 
            this.LabelLicenseTypeData.AutoSize = true;
            this.LabelLicenseTypeData.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelLicenseTypeData.Location = new System.Drawing.Point(105, 16);
            this.LabelLicenseTypeData.Name = "LabelLicenseTypeData";
            this.LabelLicenseTypeData.Size = new System.Drawing.Size(33, 19);
            this.LabelLicenseTypeData.TabIndex = 0;
            this.LabelLicenseTypeData.Text = "N/A";
            // 
            // LabelLicenseType
            // 
            this.LabelLicenseType.AutoSize = true;
            this.LabelLicenseType.Location = new System.Drawing.Point(6, 16);
            this.LabelLicenseType.Name = "LabelLicenseType";
            this.LabelLicenseType.Size = new System.Drawing.Size(96, 19);
            this.LabelLicenseType.TabIndex = 0;
            this.LabelLicenseType.Text = "License Type:";
            // 
            // ButtonManageAccount
            // 
            this.ButtonManageAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonManageAccount.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonManageAccount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonManageAccount.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonManageAccount.Location = new System.Drawing.Point(473, 10);
            this.ButtonManageAccount.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonManageAccount.Name = "ButtonManageAccount";
            this.ButtonManageAccount.Size = new System.Drawing.Size(150, 30);
            this.ButtonManageAccount.TabIndex = 1;
            this.ButtonManageAccount.Text = "Manage Account";
            this.ButtonManageAccount.UseVisualStyleBackColor = false;
            this.ButtonManageAccount.Visible = false;
            this.ButtonManageAccount.Click += new System.EventHandler(this.ButtonManageAccount_Click);
            // 
            // PanelExpires
            // 
            this.PanelExpires.Controls.Add(this.LabelExpiresData);
            this.PanelExpires.Controls.Add(this.LabelExpires);
            this.PanelExpires.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelExpires.Location = new System.Drawing.Point(15, 115);
            this.PanelExpires.Name = "PanelExpires";
            this.PanelExpires.Size = new System.Drawing.Size(628, 50);
            this.PanelExpires.TabIndex = 2;
            // 
            // LabelExpiresData
            // 
            this.LabelExpiresData.AutoSize = true;
            this.LabelExpiresData.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelExpiresData.Location = new System.Drawing.Point(105, 16);
            this.LabelExpiresData.Name = "LabelExpiresData";
            this.LabelExpiresData.Size = new System.Drawing.Size(33, 19);
            this.LabelExpiresData.TabIndex = 0;
            this.LabelExpiresData.Text = "N/A";
            // 
            // LabelExpires
            // 
            this.LabelExpires.AutoSize = true;
            this.LabelExpires.Location = new System.Drawing.Point(6, 16);
            this.LabelExpires.Name = "LabelExpires";
            this.LabelExpires.Size = new System.Drawing.Size(60, 19);
            this.LabelExpires.TabIndex = 0;
            this.LabelExpires.Text = "Expires:";
            // 
            // ButtonUpdateSoftware
            // 
            this.ButtonUpdateSoftware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonUpdateSoftware.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonUpdateSoftware.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonUpdateSoftware.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonUpdateSoftware.Location = new System.Drawing.Point(473, 10);
            this.ButtonUpdateSoftware.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonUpdateSoftware.Name = "ButtonUpdateSoftware";
            this.ButtonUpdateSoftware.Size = new System.Drawing.Size(150, 30);
            this.ButtonUpdateSoftware.TabIndex = 2;
            this.ButtonUpdateSoftware.Text = "Update Software";
            this.ButtonUpdateSoftware.UseVisualStyleBackColor = false;
            this.ButtonUpdateSoftware.Visible = false;
            this.ButtonUpdateSoftware.Click += new System.EventHandler(this.ButtonUpdateSoftware_Click);
            // 
            // PanelUpdateSoftware
            // 
            this.PanelUpdateSoftware.Controls.Add(this.ButtonUpdateSoftware);
            this.PanelUpdateSoftware.Controls.Add(this.LabelSoftwareData);
            this.PanelUpdateSoftware.Controls.Add(this.LabelSoftware);
            this.PanelUpdateSoftware.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelUpdateSoftware.Location = new System.Drawing.Point(15, 165);
            this.PanelUpdateSoftware.Name = "PanelUpdateSoftware";
            this.PanelUpdateSoftware.Size = new System.Drawing.Size(628, 50);
            this.PanelUpdateSoftware.TabIndex = 3;
            // 
            // LabelSoftwareData
            // 
            this.LabelSoftwareData.AutoSize = true;
            this.LabelSoftwareData.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSoftwareData.Location = new System.Drawing.Point(105, 16);
            this.LabelSoftwareData.Name = "LabelSoftwareData";
            this.LabelSoftwareData.Size = new System.Drawing.Size(151, 19);
            this.LabelSoftwareData.TabIndex = 0;
            this.LabelSoftwareData.Text = "quaviBex Word Add-in";
            // 
            // LabelSoftware
            // 
            this.LabelSoftware.AutoSize = true;
            this.LabelSoftware.Location = new System.Drawing.Point(6, 16);
            this.LabelSoftware.Name = "LabelSoftware";
            this.LabelSoftware.Size = new System.Drawing.Size(70, 19);
            this.LabelSoftware.TabIndex = 0;
            this.LabelSoftware.Text = "Software:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.LabelVersion);
            this.panel3.Controls.Add(this.LabelVersionData);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(15, 215);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(628, 50);
            this.panel3.TabIndex = 4;
            // 
            // PanelSpacer5
            // 
            this.PanelSpacer5.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSpacer5.Location = new System.Drawing.Point(15, 265);
            this.PanelSpacer5.Name = "PanelSpacer5";
            this.PanelSpacer5.Size = new System.Drawing.Size(628, 20);
            this.PanelSpacer5.TabIndex = 9;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.LabelMessageA1);
            this.panel4.Controls.Add(this.ButtonRemoveLicense);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(15, 285);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panel4.Size = new System.Drawing.Size(628, 50);
            this.panel4.TabIndex = 10;
            // 
            // LabelMessageA1
            // 
            this.LabelMessageA1.AutoSize = true;
            this.LabelMessageA1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LabelMessageA1.Location = new System.Drawing.Point(0, 10);
            this.LabelMessageA1.Name = "LabelMessageA1";
            this.LabelMessageA1.Size = new System.Drawing.Size(433, 38);
            this.LabelMessageA1.TabIndex = 4;
            this.LabelMessageA1.Text = "Clicking \"Reset to Defaults\" will remove all customizations made \r\nto settings since the product was installed.";
            // 
            // ButtonRemoveLicense
            // 
            this.ButtonRemoveLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRemoveLicense.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonRemoveLicense.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRemoveLicense.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonRemoveLicense.Location = new System.Drawing.Point(473, 10);
            this.ButtonRemoveLicense.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonRemoveLicense.Name = "ButtonRemoveLicense";
            this.ButtonRemoveLicense.Size = new System.Drawing.Size(150, 30);
            this.ButtonRemoveLicense.TabIndex = 3;
            this.ButtonRemoveLicense.Text = "Reset To Defaults";
            this.ButtonRemoveLicense.UseVisualStyleBackColor = false;
            this.ButtonRemoveLicense.Click += new System.EventHandler(this.ButtonResetSettings_Click);
            // 
            // PanelSpacer6
            // 
            this.PanelSpacer6.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSpacer6.Location = new System.Drawing.Point(15, 335);
            this.PanelSpacer6.Name = "PanelSpacer6";
            this.PanelSpacer6.Size = new System.Drawing.Size(628, 20);
            this.PanelSpacer6.TabIndex = 11;
            // 
            // PanelTechnicalSupport
            // 
            this.PanelTechnicalSupport.Controls.Add(this.LabelMessageB1);
            this.PanelTechnicalSupport.Controls.Add(this.ButtonTechnicalSupport);
            this.PanelTechnicalSupport.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTechnicalSupport.Location = new System.Drawing.Point(15, 355);
            this.PanelTechnicalSupport.Name = "PanelTechnicalSupport";
            this.PanelTechnicalSupport.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.PanelTechnicalSupport.Size = new System.Drawing.Size(628, 50);
            this.PanelTechnicalSupport.TabIndex = 13;
            // 
            // LabelMessageB1
            // 
            this.LabelMessageB1.AutoSize = true;
            this.LabelMessageB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LabelMessageB1.Location = new System.Drawing.Point(0, 10);
            this.LabelMessageB1.Name = "LabelMessageB1";
            this.LabelMessageB1.Size = new System.Drawing.Size(414, 38);
            this.LabelMessageB1.TabIndex = 5;
            this.LabelMessageB1.Text = "Click Technical Support to create a support request or view the\r\nstatus of prior support requests.";
            // 
            // ButtonTechnicalSupport
            // 
            this.ButtonTechnicalSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonTechnicalSupport.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonTechnicalSupport.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonTechnicalSupport.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonTechnicalSupport.Location = new System.Drawing.Point(473, 10);
            this.ButtonTechnicalSupport.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonTechnicalSupport.Name = "ButtonTechnicalSupport";
            this.ButtonTechnicalSupport.Size = new System.Drawing.Size(150, 30);
            this.ButtonTechnicalSupport.TabIndex = 4;
            this.ButtonTechnicalSupport.Text = "Technical Support";
            this.ButtonTechnicalSupport.UseVisualStyleBackColor = false;
            this.ButtonTechnicalSupport.Click += new System.EventHandler(this.ButtonTechnicalSupport_Click);
            // 
            // PanelSpacer7
            // 
            this.PanelSpacer7.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSpacer7.Location = new System.Drawing.Point(15, 405);
            this.PanelSpacer7.Name = "PanelSpacer7";
            this.PanelSpacer7.Size = new System.Drawing.Size(628, 15);
            this.PanelSpacer7.TabIndex = 14;
            // 
            // PanelSystemInformation
            // 
            this.PanelSystemInformation.Controls.Add(this.LabelTraceLog);
            this.PanelSystemInformation.Controls.Add(this.LabelTraceLogLabel);
            this.PanelSystemInformation.Controls.Add(this.ButtonToggleTracelogs);
            this.PanelSystemInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSystemInformation.Location = new System.Drawing.Point(15, 420);
            this.PanelSystemInformation.Name = "PanelSystemInformation";
            this.PanelSystemInformation.Size = new System.Drawing.Size(628, 50);
            this.PanelSystemInformation.TabIndex = 15;
            // 
            // LabelTraceLog
            // 
            this.LabelTraceLog.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelTraceLog.Location = new System.Drawing.Point(105, 3);
            this.LabelTraceLog.Name = "LabelTraceLog";
            this.LabelTraceLog.Size = new System.Drawing.Size(347, 46);
            this.LabelTraceLog.TabIndex = 7;
            this.LabelTraceLog.Text = "Disabled";
            this.LabelTraceLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelTraceLogLabel
            // 
            this.LabelTraceLogLabel.AutoSize = true;
            this.LabelTraceLogLabel.Location = new System.Drawing.Point(6, 16);
            this.LabelTraceLogLabel.Name = "LabelTraceLogLabel";
            this.LabelTraceLogLabel.Size = new System.Drawing.Size(71, 19);
            this.LabelTraceLogLabel.TabIndex = 6;
            this.LabelTraceLogLabel.Text = "TraceLog:";
            // 
            // ButtonToggleTracelogs
            // 
            this.ButtonToggleTracelogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonToggleTracelogs.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.ButtonToggleTracelogs.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonToggleTracelogs.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonToggleTracelogs.Location = new System.Drawing.Point(473, 10);
            this.ButtonToggleTracelogs.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonToggleTracelogs.Name = "ButtonToggleTracelogs";
            this.ButtonToggleTracelogs.Size = new System.Drawing.Size(150, 30);
            this.ButtonToggleTracelogs.TabIndex = 5;
            this.ButtonToggleTracelogs.Text = "Enable Tracing";
            this.ButtonToggleTracelogs.UseVisualStyleBackColor = false;
            this.ButtonToggleTracelogs.Click += new System.EventHandler(this.ButtonToggleTracelogs_Click);
            // 
            // AccountSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.ButtonCloseSettings;
            this.ClientSize = new System.Drawing.Size(658, 526);
            this.Controls.Add(this.PanelSystemInformation);
            this.Controls.Add(this.PanelSpacer7);
            this.Controls.Add(this.PanelTechnicalSupport);
            this.Controls.Add(this.PanelSpacer6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.PanelSpacer5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.PanelUpdateSoftware);
            this.Controls.Add(this.PanelExpires);
            this.Controls.Add(this.PanelManageAccount);
            this.Controls.Add(this.PanelAccountChange);
            this.Controls.Add(this.PanelSpacer3);
            this.Controls.Add(this.PanelSpacer2);
            this.Controls.Add(this.PanelSpacer1);
            this.Controls.Add(this.PanelSpacer4);
            this.Controls.Add(this.PanelButtons);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountSettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Account Settings";
            this.Shown += new System.EventHandler(this.AccountSettingsForm_Shown);
            this.PanelButtons.ResumeLayout(false);
            this.PanelAccountChange.ResumeLayout(false);
            this.PanelAccountChange.PerformLayout();
            this.PanelManageAccount.ResumeLayout(false);
            this.PanelManageAccount.PerformLayout();
            this.PanelExpires.ResumeLayout(false);
            this.PanelExpires.PerformLayout();
            this.PanelUpdateSoftware.ResumeLayout(false);
            this.PanelUpdateSoftware.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.PanelTechnicalSupport.ResumeLayout(false);
            this.PanelTechnicalSupport.PerformLayout();
            this.PanelSystemInformation.ResumeLayout(false);
            this.PanelSystemInformation.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PanelButtons;
        private System.Windows.Forms.Button ButtonCloseSettings;
        private System.Windows.Forms.Panel PanelSpacer4;
        private System.Windows.Forms.Label LabelVersionData;
        private System.Windows.Forms.Label LabelVersion;
        private System.Windows.Forms.Panel PanelSpacer1;
        private System.Windows.Forms.Panel PanelSpacer2;
        private System.Windows.Forms.Panel PanelSpacer3;
        private System.Windows.Forms.Panel PanelAccountChange;
        private System.Windows.Forms.Label LabelAccountData;
        private System.Windows.Forms.Label LabelAccount;
        private System.Windows.Forms.Button ButtonChangeAccount;
        private System.Windows.Forms.Panel PanelManageAccount;
        private System.Windows.Forms.Label LabelLicenseTypeData;
        private System.Windows.Forms.Label LabelLicenseType;
        private System.Windows.Forms.Button ButtonManageAccount;
        private System.Windows.Forms.Panel PanelExpires;
        private System.Windows.Forms.Label LabelExpiresData;
        private System.Windows.Forms.Label LabelExpires;
        private System.Windows.Forms.Button ButtonUpdateSoftware;
        private System.Windows.Forms.Panel PanelUpdateSoftware;
        private System.Windows.Forms.Label LabelSoftwareData;
        private System.Windows.Forms.Label LabelSoftware;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel PanelSpacer5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label LabelMessageA1;
        private System.Windows.Forms.Button ButtonRemoveLicense;
        private System.Windows.Forms.Panel PanelSpacer6;
        private System.Windows.Forms.Panel PanelTechnicalSupport;
        private System.Windows.Forms.Label LabelMessageB1;
        private System.Windows.Forms.Button ButtonTechnicalSupport;
        private System.Windows.Forms.Panel PanelSpacer7;
        private System.Windows.Forms.Panel PanelSystemInformation;
        private System.Windows.Forms.Button ButtonToggleTracelogs;
        private System.Windows.Forms.Label LabelTraceLog;
        private System.Windows.Forms.Label LabelTraceLogLabel;
    }
}
