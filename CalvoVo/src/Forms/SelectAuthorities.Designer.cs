using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace CalvoVo.Forms
{
    partial class SelectAuthorities : DevExpress.XtraEditors.XtraForm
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
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.GroupAuthorities = new GroupControl();
            this.GridAuthorities = new GridControl();
            this.GridViewAuthorities = new GridView();
            this.ColumnSelect = new GridColumn();
            this.RepositorySelected = new RepositoryItemCheckEdit();
            this.ColumnAuthorityDescription = new GridColumn();
            this.RepositoryAuthorityDescription = new RepositoryItemTextEdit();
            this.RepositoryDescription = new RepositoryItemButtonEdit();
            this.ButtonSelect = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GroupAuthorities)).BeginInit();
            this.GroupAuthorities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAuthorities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAuthorities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryAuthorityDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupAuthorities
            // 
            this.GroupAuthorities.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupAuthorities.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GroupAuthorities.Controls.Add(this.GridAuthorities);
            this.GroupAuthorities.Location = new System.Drawing.Point(9, 10);
            this.GroupAuthorities.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.GroupAuthorities.Name = "GroupAuthorities";
            this.GroupAuthorities.Size = new System.Drawing.Size(515, 238);
            this.GroupAuthorities.TabIndex = 0;
            this.GroupAuthorities.Text = "Authorities";
            // 
            // GridAuthorities
            // 
            this.GridAuthorities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAuthorities.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.GridAuthorities.Location = new System.Drawing.Point(0, 0);
            this.GridAuthorities.MainView = this.GridViewAuthorities;
            this.GridAuthorities.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.GridAuthorities.Name = "GridAuthorities";
            this.GridAuthorities.RepositoryItems.AddRange(new RepositoryItem[] { this.RepositoryDescription, this.RepositorySelected, this.RepositoryAuthorityDescription });
            this.GridAuthorities.Size = new System.Drawing.Size(515, 238);
            this.GridAuthorities.TabIndex = 0;
            this.GridAuthorities.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.GridViewAuthorities });
            this.GridAuthorities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridAuthorities_KeyDown);
            // 
            // GridViewAuthorities
            // 
            this.GridViewAuthorities.ColumnPanelRowHeight = 0;
            this.GridViewAuthorities.Columns.AddRange(new GridColumn[] { this.ColumnSelect, this.ColumnAuthorityDescription });
            this.GridViewAuthorities.DetailHeight = 82;
            this.GridViewAuthorities.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.GridViewAuthorities.FooterPanelHeight = 0;
            this.GridViewAuthorities.GridControl = this.GridAuthorities;
            this.GridViewAuthorities.GroupRowHeight = 0;
            this.GridViewAuthorities.LevelIndent = 0;
            this.GridViewAuthorities.Name = "GridViewAuthorities";
            this.GridViewAuthorities.OptionsBehavior.Editable = false;
            this.GridViewAuthorities.OptionsNavigation.UseTabKey = false;
            this.GridViewAuthorities.OptionsView.ShowGroupPanel = false;
            this.GridViewAuthorities.PreviewIndent = 0;
            this.GridViewAuthorities.RowHeight = 0;
            this.GridViewAuthorities.ViewCaptionHeight = 0;
            this.GridViewAuthorities.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridViewAuthorities_ShowingEditor);
            this.GridViewAuthorities.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewAuthorities_FocusedRowChanged);
            this.GridViewAuthorities.DoubleClick += new System.EventHandler(this.GridViewAuthorities_DoubleClick);
            this.GridViewAuthorities.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.GridViewAuthorities_ValidatingEditor);
            // 
            // ColumnSelect
            // 
            this.ColumnSelect.AppearanceCell.Options.UseFont = true;
            this.ColumnSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnSelect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnSelect.Caption = "Select";
            this.ColumnSelect.ColumnEdit = this.RepositorySelected;
            this.ColumnSelect.FieldName = "Selected";
            this.ColumnSelect.MinWidth = 10;
            this.ColumnSelect.Name = "ColumnSelect";
            this.ColumnSelect.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnSelect.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ColumnSelect.OptionsColumn.AllowMove = false;
            this.ColumnSelect.OptionsColumn.AllowShowHide = false;
            this.ColumnSelect.OptionsColumn.AllowSize = false;
            this.ColumnSelect.OptionsColumn.FixedWidth = true;
            this.ColumnSelect.Visible = true;
            this.ColumnSelect.VisibleIndex = 0;
            this.ColumnSelect.Width = 60;
            // 
            // RepositorySelected
            // 
            this.RepositorySelected.AutoHeight = false;
            this.RepositorySelected.Name = "RepositorySelected";
            this.RepositorySelected.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.RepositorySelected_EditValueChanging);
            // 
            // ColumnAuthorityDescription
            // 
            this.ColumnAuthorityDescription.AppearanceCell.Options.UseFont = true;
            this.ColumnAuthorityDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnAuthorityDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnAuthorityDescription.Caption = "Authority Description";
            this.ColumnAuthorityDescription.ColumnEdit = this.RepositoryAuthorityDescription;
            this.ColumnAuthorityDescription.FieldName = "AuthorityDescription";
            this.ColumnAuthorityDescription.MinWidth = 10;
            this.ColumnAuthorityDescription.Name = "ColumnAuthorityDescription";
            this.ColumnAuthorityDescription.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.ColumnAuthorityDescription.OptionsColumn.AllowMove = false;
            this.ColumnAuthorityDescription.OptionsColumn.AllowShowHide = false;
            this.ColumnAuthorityDescription.OptionsColumn.AllowSort = DefaultBoolean.True;
            this.ColumnAuthorityDescription.Visible = true;
            this.ColumnAuthorityDescription.VisibleIndex = 1;
            this.ColumnAuthorityDescription.Width = 719;
            // 
            // RepositoryAuthorityDescription
            // 
            this.RepositoryAuthorityDescription.AutoHeight = false;
            this.RepositoryAuthorityDescription.MaxLength = 50;
            this.RepositoryAuthorityDescription.Name = "RepositoryAuthorityDescription";
            // 
            // RepositoryDescription
            // 
            this.RepositoryDescription.AutoHeight = false;
            this.RepositoryDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.RepositoryDescription.Name = "RepositoryDescription";
            this.RepositoryDescription.NullValuePrompt = "Custom Authority Description";
            // 
            // ButtonSelect
            // 
            this.ButtonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ButtonSelect.Font = new System.Drawing.Font("Calibri", 10F);
            this.ButtonSelect.ForeColor = System.Drawing.Color.White;
            this.ButtonSelect.Location = new System.Drawing.Point(359, 263);
            this.ButtonSelect.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ButtonSelect.Name = "ButtonSelect";
            this.ButtonSelect.Size = new System.Drawing.Size(80, 35);
            this.ButtonSelect.TabIndex = 1;
            this.ButtonSelect.Text = "Select";
            this.ButtonSelect.UseVisualStyleBackColor = false;
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Font = new System.Drawing.Font("Calibri", 10F);
            this.ButtonCancel.ForeColor = System.Drawing.Color.White;
            this.ButtonCancel.Location = new System.Drawing.Point(444, 263);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 35);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // SelectAuthorities
            // 
            this.AcceptButton = this.ButtonSelect;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(533, 308);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSelect);
            this.Controls.Add(this.GroupAuthorities);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectAuthorities";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Authorities";
            ((System.ComponentModel.ISupportInitialize)(this.GroupAuthorities)).EndInit();
            this.GroupAuthorities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridAuthorities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAuthorities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryAuthorityDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription)).EndInit();
            this.ResumeLayout(false);
        }
        // -------------------------------------------------------
        // Class Private Variables
        //
        private GroupControl GroupAuthorities;
        private GridControl GridAuthorities;
        private GridView GridViewAuthorities;
        private RepositoryItemButtonEdit RepositoryDescription;
        private GridColumn ColumnSelect;
        private GridColumn ColumnAuthorityDescription;
        private RepositoryItemCheckEdit RepositorySelected;
        private RepositoryItemTextEdit RepositoryAuthorityDescription;
        private System.Windows.Forms.Button ButtonSelect;
        private System.Windows.Forms.Button ButtonCancel;
        #endregion
    }
}
