namespace CalvoVo.Controls
{
    partial class SelectCitationsControl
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
            this.Grid = new DevExpress.XtraGrid.GridControl();
            this.View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColumnSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositorySelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ColumnTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColumnPageNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.MainView = this.View;
            this.Grid.Name = "Grid";
            this.Grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.RepositorySelected });
            this.Grid.Size = new System.Drawing.Size(754, 195);
            this.Grid.TabIndex = 0;
            this.Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.View });
            // 
            // View
            // 
            this.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.ColumnSelect, this.ColumnTitle, this.ColumnPageNumber });
            this.View.GridControl = this.Grid;
            this.View.Name = "View";
            this.View.OptionsBehavior.AutoPopulateColumns = false;
            this.View.OptionsBehavior.Editable = true;
            this.View.OptionsView.ShowGroupPanel = false;
            this.View.OptionsView.ShowIndicator = false;
            // 
            // ColumnSelect
            // 
            this.ColumnSelect.Caption = "Select";
            this.ColumnSelect.ColumnEdit = this.RepositorySelected;
            this.ColumnSelect.FieldName = "Selected";
            this.ColumnSelect.Name = "ColumnSelect";
            this.ColumnSelect.OptionsColumn.FixedWidth = true;
            this.ColumnSelect.Visible = true;
            this.ColumnSelect.VisibleIndex = 0;
            this.ColumnSelect.Width = 60;
            // 
            // RepositorySelected
            // 
            this.RepositorySelected.AutoHeight = false;
            this.RepositorySelected.Name = "RepositorySelected";
            // 
            // ColumnTitle
            // 
            this.ColumnTitle.Caption = "Citation";
            this.ColumnTitle.FieldName = "Title";
            this.ColumnTitle.Name = "ColumnTitle";
            this.ColumnTitle.OptionsColumn.AllowEdit = false;
            this.ColumnTitle.Visible = true;
            this.ColumnTitle.VisibleIndex = 1;
            this.ColumnTitle.Width = 600;
            // 
            // ColumnPageNumber
            // 
            this.ColumnPageNumber.Caption = "Page";
            this.ColumnPageNumber.FieldName = "PageNumber";
            this.ColumnPageNumber.Name = "ColumnPageNumber";
            this.ColumnPageNumber.OptionsColumn.AllowEdit = false;
            this.ColumnPageNumber.OptionsColumn.FixedWidth = true;
            this.ColumnPageNumber.Visible = true;
            this.ColumnPageNumber.VisibleIndex = 2;
            this.ColumnPageNumber.Width = 70;
            // 
            // SelectCitationsControl
            // 
            this.Controls.Add(this.Grid);
            this.Name = "SelectCitationsControl";
            this.Size = new System.Drawing.Size(754, 195);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl Grid;
        private DevExpress.XtraGrid.Views.Grid.GridView View;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositorySelected;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnTitle;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnPageNumber;
    }
}
