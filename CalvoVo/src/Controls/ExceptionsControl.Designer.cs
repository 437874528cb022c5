namespace CalvoVo.Controls
{
    partial class ExceptionsControl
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
            this.ColumnExceptionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryExceptionId = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ColumnLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryLevel = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ColumnMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryMessage = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryExceptionId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.MainView = this.View;
            this.Grid.Name = "Grid";
            this.Grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryExceptionId,
            this.RepositoryLevel,
            this.RepositoryMessage});
            this.Grid.Size = new System.Drawing.Size(843, 567);
            this.Grid.TabIndex = 0;
            this.Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View});
            // 
            // View
            // 
            this.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColumnExceptionId,
            this.ColumnLevel,
            this.ColumnMessage});
            this.View.GridControl = this.Grid;
            this.View.Name = "View";
            // 
            // ColumnExceptionId
            // 
            this.ColumnExceptionId.ColumnEdit = this.RepositoryExceptionId;
            this.ColumnExceptionId.FieldName = "ExceptionId";
            this.ColumnExceptionId.MaxWidth = 50;
            this.ColumnExceptionId.MinWidth = 50;
            this.ColumnExceptionId.Name = "ColumnExceptionId";
            this.ColumnExceptionId.OptionsColumn.AllowEdit = false;
            this.ColumnExceptionId.OptionsColumn.AllowFocus = false;
            this.ColumnExceptionId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnExceptionId.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnExceptionId.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnExceptionId.OptionsColumn.AllowMove = false;
            this.ColumnExceptionId.OptionsColumn.AllowShowHide = false;
            this.ColumnExceptionId.OptionsColumn.AllowSize = false;
            this.ColumnExceptionId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnExceptionId.OptionsColumn.FixedWidth = true;
            this.ColumnExceptionId.OptionsColumn.ReadOnly = true;
            this.ColumnExceptionId.OptionsColumn.ShowCaption = false;
            this.ColumnExceptionId.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnExceptionId.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnExceptionId.OptionsColumn.TabStop = false;
            this.ColumnExceptionId.Width = 50;
            // 
            // RepositoryExceptionId
            // 
            this.RepositoryExceptionId.AutoHeight = false;
            this.RepositoryExceptionId.Name = "RepositoryExceptionId";
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.ColumnEdit = this.RepositoryLevel;
            this.ColumnLevel.FieldName = "Level";
            this.ColumnLevel.MaxWidth = 50;
            this.ColumnLevel.MinWidth = 50;
            this.ColumnLevel.Name = "ColumnLevel";
            this.ColumnLevel.OptionsColumn.AllowEdit = false;
            this.ColumnLevel.OptionsColumn.AllowFocus = false;
            this.ColumnLevel.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnLevel.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnLevel.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnLevel.OptionsColumn.AllowMove = false;
            this.ColumnLevel.OptionsColumn.AllowShowHide = false;
            this.ColumnLevel.OptionsColumn.AllowSize = false;
            this.ColumnLevel.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnLevel.OptionsColumn.FixedWidth = true;
            this.ColumnLevel.OptionsColumn.ReadOnly = true;
            this.ColumnLevel.OptionsColumn.ShowCaption = false;
            this.ColumnLevel.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnLevel.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnLevel.OptionsColumn.TabStop = false;
            this.ColumnLevel.Width = 50;
            // 
            // RepositoryLevel
            // 
            this.RepositoryLevel.AutoHeight = false;
            this.RepositoryLevel.Name = "RepositoryLevel";
            // 
            // ColumnMessage
            // 
            this.ColumnMessage.ColumnEdit = this.RepositoryMessage;
            this.ColumnMessage.FieldName = "Message";
            this.ColumnMessage.Name = "ColumnMessage";
            this.ColumnMessage.OptionsColumn.AllowEdit = false;
            this.ColumnMessage.OptionsColumn.AllowFocus = false;
            this.ColumnMessage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnMessage.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnMessage.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnMessage.OptionsColumn.AllowMove = false;
            this.ColumnMessage.OptionsColumn.AllowShowHide = false;
            this.ColumnMessage.OptionsColumn.AllowSize = false;
            this.ColumnMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnMessage.OptionsColumn.ReadOnly = true;
            this.ColumnMessage.OptionsColumn.ShowCaption = false;
            this.ColumnMessage.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnMessage.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnMessage.OptionsColumn.TabStop = false;
            this.ColumnMessage.Visible = true;
            this.ColumnMessage.VisibleIndex = 0;
            // 
            // RepositoryMessage
            // 
            this.RepositoryMessage.Name = "RepositoryMessage";
            // 
            // ExceptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Name = "ExceptionsControl";
            this.Size = new System.Drawing.Size(843, 567);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryExceptionId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMessage)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl Grid;
        private DevExpress.XtraGrid.Views.Grid.GridView View;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnExceptionId;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnLevel;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryExceptionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryLevel;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnMessage;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryMessage;
    }
}
