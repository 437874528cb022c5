using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System.Windows.Forms;

namespace CalvoVo.Controls
{
    partial class ActiveBaseControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
            this.TabAuthorityBase = new DevExpress.XtraTab.XtraTabControl();
            this.TabGridPageActive = new DevExpress.XtraTab.XtraTabPage();
            this.ActiveAuthorities = new GridActiveAuthorityControl();
            this.TabGridPageHidden = new DevExpress.XtraTab.XtraTabPage();
            this.HiddenAuthorities = new GridInactiveAuthorityControl();
            ((System.ComponentModel.ISupportInitialize)(this.TabAuthorityBase)).BeginInit();
            this.TabAuthorityBase.SuspendLayout();
            this.TabGridPageActive.SuspendLayout();
            this.TabGridPageHidden.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabAuthorityBase
            // 
            this.TabAuthorityBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabAuthorityBase.Location = new System.Drawing.Point(0, 0);
            this.TabAuthorityBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TabAuthorityBase.MultiLine = DevExpress.Utils.DefaultBoolean.False;
            this.TabAuthorityBase.Name = "TabAuthorityBase";
            this.TabAuthorityBase.PaintStyleName = "PropertyView";
            this.TabAuthorityBase.SelectedTabPage = this.TabGridPageHidden;
            this.TabAuthorityBase.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.TabAuthorityBase.Size = new System.Drawing.Size(764, 510);
            this.TabAuthorityBase.TabIndex = 0;
            this.TabAuthorityBase.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabGridPageActive,
            this.TabGridPageHidden});
            this.TabAuthorityBase.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabAuthorityBase_SelectedPageChanged);
            // 
            // TabGridPageActive
            // 
            this.TabGridPageActive.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(96)))));
            this.TabGridPageActive.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabGridPageActive.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabGridPageActive.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabGridPageActive.Controls.Add(this.ActiveAuthorities);
            this.TabGridPageActive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TabGridPageActive.Name = "TabGridPageActive";
            this.TabGridPageActive.Size = new System.Drawing.Size(762, 486);
            this.TabGridPageActive.Text = "Show All";
            // 
            // ActiveAuthorities
            // 
            this.ActiveAuthorities.AllowSelection = false;
            this.ActiveAuthorities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActiveAuthorities.Location = new System.Drawing.Point(0, 0);
            this.ActiveAuthorities.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ActiveAuthorities.Name = "ActiveAuthorities";
            this.ActiveAuthorities.Size = new System.Drawing.Size(762, 486);
            this.ActiveAuthorities.TabIndex = 0;
            // 
            // TabGridPageHidden
            // 
            this.TabGridPageHidden.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(96)))));
            this.TabGridPageHidden.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabGridPageHidden.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabGridPageHidden.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabGridPageHidden.Controls.Add(this.HiddenAuthorities);
            this.TabGridPageHidden.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TabGridPageHidden.Name = "TabGridPageHidden";
            this.TabGridPageHidden.Size = new System.Drawing.Size(762, 486);
            this.TabGridPageHidden.Text = "Exceptions";
            // 
            // HiddenAuthorities
            // 
            this.HiddenAuthorities.AllowSelection = false;
            this.HiddenAuthorities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HiddenAuthorities.Location = new System.Drawing.Point(0, 0);
            this.HiddenAuthorities.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.HiddenAuthorities.Name = "HiddenAuthorities";
            this.HiddenAuthorities.Size = new System.Drawing.Size(762, 486);
            this.HiddenAuthorities.TabIndex = 0;
            // 
            // ActiveBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabAuthorityBase);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ActiveBaseControl";
            this.Size = new System.Drawing.Size(764, 510);
            ((System.ComponentModel.ISupportInitialize)(this.TabAuthorityBase)).EndInit();
            this.TabAuthorityBase.ResumeLayout(false);
            this.TabGridPageActive.ResumeLayout(false);
            this.TabGridPageHidden.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private XtraTabControl TabAuthorityBase;
        private XtraTabPage TabGridPageActive;
        private XtraTabPage TabGridPageHidden;
        private GridInactiveAuthorityControl HiddenAuthorities;
        private GridActiveAuthorityControl ActiveAuthorities;
    }
}
