namespace CalvoVo.Controls
{
    partial class DetailBaseControl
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
            this.Grid = new DevExpress.XtraGrid.GridControl();
            this.View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColumnActiveDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.RepositorySelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.TabCommandDetail = new DetailCommandBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.MainView = this.View;
            this.Grid.Name = "Grid";
            this.Grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositorySelected,
            this.RepositoryDescription});
            this.Grid.Size = new System.Drawing.Size(766, 484);
            this.Grid.TabIndex = 1;
            this.Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View});
            // 
            // View
            // 
            this.View.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColumnActiveDescription});
            this.View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.View.GridControl = this.Grid;
            this.View.Name = "View";
            // 
            // ColumnActiveDescription
            // 
            this.ColumnActiveDescription.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnActiveDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ColumnActiveDescription.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnActiveDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnActiveDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnActiveDescription.ColumnEdit = this.RepositoryDescription;
            this.ColumnActiveDescription.FieldName = "FullTitle";
            this.ColumnActiveDescription.Name = "ColumnActiveDescription";
            this.ColumnActiveDescription.OptionsColumn.AllowEdit = false;
            this.ColumnActiveDescription.OptionsColumn.AllowFocus = false;
            this.ColumnActiveDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnActiveDescription.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnActiveDescription.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnActiveDescription.OptionsColumn.AllowMove = false;
            this.ColumnActiveDescription.OptionsColumn.AllowShowHide = false;
            this.ColumnActiveDescription.OptionsColumn.AllowSize = false;
            this.ColumnActiveDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnActiveDescription.OptionsColumn.ReadOnly = true;
            this.ColumnActiveDescription.OptionsColumn.ShowCaption = false;
            this.ColumnActiveDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnActiveDescription.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnActiveDescription.Visible = true;
            this.ColumnActiveDescription.VisibleIndex = 0;
            // 
            // RepositoryDescription
            // 
            this.RepositoryDescription.Name = "RepositoryDescription";
            // 
            // RepositorySelected
            // 
            this.RepositorySelected.AutoHeight = false;
            this.RepositorySelected.Caption = "";
            this.RepositorySelected.Name = "RepositorySelected";
            this.RepositorySelected.CheckedChanged += new System.EventHandler(this.RepositorySelected_CheckedChanged);
            // 
            // TabCommandDetail
            // 
            this.TabCommandDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabCommandDetail.Location = new System.Drawing.Point(0, 0);
            this.TabCommandDetail.Name = "TabCommandDetail";
            this.TabCommandDetail.Size = new System.Drawing.Size(766, 35);
            this.TabCommandDetail.TabIndex = 1;
            // 
            // DetailBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.TabCommandDetail);
            this.Name = "DetailBaseControl";
            this.Size = new System.Drawing.Size(766, 484);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl Grid;
        private DevExpress.XtraGrid.Views.Grid.GridView View;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnActiveDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositorySelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryDescription;
        private DevExpress.XtraTreeList.TreeList TreeList;
        private DetailCommandBarControl TabCommandDetail;
    }
}
