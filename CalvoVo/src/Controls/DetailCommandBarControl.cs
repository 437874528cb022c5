/*
 * Shows a Select All check box and a Restore button side by side and turns each user action into
 * the OnSelectAllClick or OnRestoreClick event; the control keeps no state, so the subscriber
 * decides what selecting or restoring does.
 */
using System;
using TOAAddInGlobals;

namespace CalvoVo.Controls
{
    /// <summary>
    /// Command bar of the citations grid below the tabs (DetailBaseControl's TabCommandDetail):
    /// Select All and Restore. Like TabPageCommandBarControl it only raises events.
    /// </summary>
    public class DetailCommandBarControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event TOAGlobal.EnabledEventHandler OnSelectAllClick = null;
        public event TOAGlobal.EnabledEventHandler OnRestoreClick = null;

        public DetailCommandBarControl()
        {
            InitializeComponent();
        }

        private void CheckSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            // As on the tab command bar, the second argument is 1 for checked and 0 for unchecked.
            OnSelectAllClick?.Invoke(0, CheckSelectAll.Checked ? 1 : 0);
        }

        private void ButtonRestore_Click(object sender, EventArgs e)
        {
            OnRestoreClick?.Invoke(0, 0);
        }

        /// <summary>
        /// Both controls dock left, and WinForms docks the last-added control first, so
        /// CheckSelectAll, added last, sits at the far left with Restore to its right.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.ButtonRestore = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CheckSelectAll.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CheckSelectAll
            // 
            this.CheckSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckSelectAll.Location = new System.Drawing.Point(0, 0);
            this.CheckSelectAll.Name = "CheckSelectAll";
            this.CheckSelectAll.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            this.CheckSelectAll.Properties.Appearance.Options.UseFont = true;
            this.CheckSelectAll.Properties.Caption = "Select All";
            this.CheckSelectAll.Size = new System.Drawing.Size(105, 35);
            this.CheckSelectAll.TabIndex = 0;
            this.CheckSelectAll.CheckStateChanged += new System.EventHandler(this.CheckSelectAll_CheckStateChanged);
            // 
            // ButtonRestore
            // 
            this.ButtonRestore.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonRestore.Font = new System.Drawing.Font("Calibri", 12F);
            this.ButtonRestore.Location = new System.Drawing.Point(105, 0);
            this.ButtonRestore.Name = "ButtonRestore";
            this.ButtonRestore.Size = new System.Drawing.Size(90, 35);
            this.ButtonRestore.TabIndex = 1;
            this.ButtonRestore.Text = "Restore";
            this.ButtonRestore.Click += new System.EventHandler(this.ButtonRestore_Click);
            // 
            // DetailCommandBarControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonRestore);
            this.Controls.Add(this.CheckSelectAll);
            this.Name = "DetailCommandBarControl";
            this.Size = new System.Drawing.Size(766, 35);
            ((System.ComponentModel.ISupportInitialize)(this.CheckSelectAll.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckEdit CheckSelectAll;
        private System.Windows.Forms.Button ButtonRestore;
    }
}
