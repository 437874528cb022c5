using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace CalvoVo.Controls
{
    partial class GridInactiveAuthorityControl
    {
        private TabPageCommandBarControl TabCommandInactiveAuthority;
        private GridControl Grid;
        private GridView View;
        private GridColumn ColumnMessage;
        private global::DevExpress.XtraTreeList.TreeList TreeList;
        private GridColumn ColumnExceptionId;
        private RepositoryItemTextEdit RepositoryExceptionId;
        private RepositoryItemMemoEdit RepositoryMessage;
        private GridColumn ColumnSelect;
        private RepositoryItemCheckEdit RepositorySelected;
        private GridView ViewDetail;
        private GridColumn Message;
        private GridColumn Level;
        private IContainer components;
        private global::DevExpress.Utils.ImageCollection ImageCollection;
        private GridColumn ColumnIcon;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryIcon;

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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridInactiveAuthorityControl));
            this.ViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Message = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryMessage = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.Level = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Grid = new DevExpress.XtraGrid.GridControl();
            this.View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColumnSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositorySelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ColumnExceptionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryExceptionId = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ColumnIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryIcon = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ColumnMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TabCommandInactiveAuthority = new CalvoVo.Controls.TabPageCommandBarControl();
            this.ImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryExceptionId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ViewDetail
            // 
            this.ViewDetail.Appearance.Row.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewDetail.Appearance.Row.Options.UseFont = true;
            this.ViewDetail.Appearance.Row.Options.UseTextOptions = true;
            this.ViewDetail.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ViewDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ViewDetail.ChildGridLevelName = "Detail";
            this.ViewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Message,
            this.Level});
            this.ViewDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.ViewDetail.GridControl = this.Grid;
            this.ViewDetail.Name = "ViewDetail";
            this.ViewDetail.OptionsDetail.ShowDetailTabs = false;
            this.ViewDetail.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
            this.ViewDetail.OptionsMenu.ShowAutoFilterRowItem = false;
            this.ViewDetail.OptionsNavigation.UseTabKey = false;
            this.ViewDetail.OptionsPrint.PrintSelectedGroupChildren = DevExpress.Utils.DefaultBoolean.False;
            this.ViewDetail.OptionsView.RowAutoHeight = true;
            this.ViewDetail.OptionsView.ShowColumnHeaders = false;
            this.ViewDetail.OptionsView.ShowGroupPanel = false;
            this.ViewDetail.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.ViewDetail.OptionsView.ShowIndicator = false;
            this.ViewDetail.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.ViewDetail.RowHeight = 0;
            this.ViewDetail.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ViewDetail_RowCellStyle);
            // 
            // Message
            // 
            this.Message.AppearanceCell.Font = new System.Drawing.Font("Calibri", 12F);
            this.Message.AppearanceCell.Options.UseFont = true;
            this.Message.AppearanceCell.Options.UseTextOptions = true;
            this.Message.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Message.Caption = "Message";
            this.Message.ColumnEdit = this.RepositoryMessage;
            this.Message.FieldName = "Message";
            this.Message.Name = "Message";
            this.Message.OptionsColumn.AllowEdit = false;
            this.Message.Visible = true;
            this.Message.VisibleIndex = 0;
            // 
            // RepositoryMessage
            // 
            this.RepositoryMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.RepositoryMessage.Appearance.Options.UseFont = true;
            this.RepositoryMessage.Appearance.Options.UseTextOptions = true;
            this.RepositoryMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.RepositoryMessage.Name = "RepositoryMessage";
            // 
            // Level
            // 
            this.Level.Caption = "Level";
            this.Level.FieldName = "Level";
            this.Level.Name = "Level";
            // 
            // Grid
            // 
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode3.LevelTemplate = this.ViewDetail;
            gridLevelNode3.RelationName = "Detail";
            this.Grid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
            this.Grid.Location = new System.Drawing.Point(0, 53);
            this.Grid.MainView = this.View;
            this.Grid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Grid.Name = "Grid";
            this.Grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryExceptionId,
            this.RepositoryMessage,
            this.RepositorySelected,
            this.RepositoryIcon});
            this.Grid.Size = new System.Drawing.Size(662, 461);
            this.Grid.TabIndex = 1;
            this.Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View,
            this.ViewDetail});
            // 
            // View
            // 
            this.View.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColumnSelect,
            this.ColumnExceptionId,
            this.ColumnIcon,
            this.ColumnMessage});
            this.View.DetailVerticalIndent = 10;
            this.View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.View.GridControl = this.Grid;
            this.View.LevelIndent = 80;
            this.View.Name = "View";
            this.View.OptionsDetail.ShowDetailTabs = false;
            this.View.OptionsMenu.ShowAutoFilterRowItem = false;
            this.View.OptionsNavigation.UseTabKey = false;
            this.View.OptionsPrint.PrintSelectedGroupChildren = DevExpress.Utils.DefaultBoolean.False;
            this.View.OptionsView.RowAutoHeight = true;
            this.View.OptionsView.ShowColumnHeaders = false;
            this.View.OptionsView.ShowGroupPanel = false;
            this.View.OptionsView.ShowIndicator = false;
            this.View.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.View.RowHeight = 50;
            this.View.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.View_CustomDrawCell);
            this.View.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.View_MasterRowGetChildList);
            this.View.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.View_MasterRowGetRelationName);
            this.View.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.View_MasterRowGetRelationCount);
            // 
            // ColumnSelect
            // 
            this.ColumnSelect.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnSelect.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnSelect.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnSelect.ColumnEdit = this.RepositorySelected;
            this.ColumnSelect.FieldName = "Selected";
            this.ColumnSelect.MaxWidth = 20;
            this.ColumnSelect.Name = "ColumnSelect";
            this.ColumnSelect.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnSelect.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnSelect.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnSelect.OptionsColumn.AllowMove = false;
            this.ColumnSelect.OptionsColumn.AllowShowHide = false;
            this.ColumnSelect.OptionsColumn.AllowSize = false;
            this.ColumnSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnSelect.OptionsColumn.FixedWidth = true;
            this.ColumnSelect.OptionsColumn.ShowCaption = false;
            this.ColumnSelect.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnSelect.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnSelect.Visible = true;
            this.ColumnSelect.VisibleIndex = 0;
            this.ColumnSelect.Width = 20;
            // 
            // RepositorySelected
            // 
            this.RepositorySelected.AutoHeight = false;
            this.RepositorySelected.ImageOptions.ImageIndexChecked = 0;
            this.RepositorySelected.ImageOptions.ImageIndexUnchecked = 2;
            this.RepositorySelected.Name = "RepositorySelected";
            // 
            // ColumnExceptionId
            // 
            this.ColumnExceptionId.ColumnEdit = this.RepositoryExceptionId;
            this.ColumnExceptionId.FieldName = "DisplayRowNumber";
            this.ColumnExceptionId.MaxWidth = 35;
            this.ColumnExceptionId.MinWidth = 35;
            this.ColumnExceptionId.Name = "ColumnExceptionId";
            this.ColumnExceptionId.OptionsColumn.FixedWidth = true;
            this.ColumnExceptionId.OptionsColumn.ReadOnly = true;
            this.ColumnExceptionId.OptionsColumn.TabStop = false;
            this.ColumnExceptionId.Visible = true;
            this.ColumnExceptionId.VisibleIndex = 1;
            this.ColumnExceptionId.Width = 20;
            // 
            // RepositoryExceptionId
            // 
            this.RepositoryExceptionId.AutoHeight = false;
            this.RepositoryExceptionId.Name = "RepositoryExceptionId";
            // 
            // ColumnIcon
            // 
            this.ColumnIcon.ColumnEdit = this.RepositoryIcon;
            this.ColumnIcon.MaxWidth = 32;
            this.ColumnIcon.MinWidth = 32;
            this.ColumnIcon.Name = "ColumnIcon";
            this.ColumnIcon.OptionsColumn.FixedWidth = true;
            this.ColumnIcon.OptionsColumn.ReadOnly = true;
            this.ColumnIcon.OptionsColumn.TabStop = false;
            this.ColumnIcon.Visible = true;
            this.ColumnIcon.VisibleIndex = 2;
            this.ColumnIcon.Width = 20;
            // 
            // RepositoryIcon
            // 
            this.RepositoryIcon.AutoHeight = false;
            this.RepositoryIcon.Name = "RepositoryIcon";
            // 
            // ColumnMessage
            // 
            this.ColumnMessage.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnMessage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnMessage.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnMessage.ColumnEdit = this.RepositoryMessage;
            this.ColumnMessage.FieldName = "FoundAuthorityTitle";
            this.ColumnMessage.Name = "ColumnMessage";
            this.ColumnMessage.OptionsColumn.AllowEdit = false;
            this.ColumnMessage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnMessage.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnMessage.OptionsColumn.AllowMove = false;
            this.ColumnMessage.OptionsColumn.AllowShowHide = false;
            this.ColumnMessage.OptionsColumn.AllowSize = false;
            this.ColumnMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnMessage.OptionsColumn.ReadOnly = true;
            this.ColumnMessage.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnMessage.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnMessage.Visible = true;
            this.ColumnMessage.VisibleIndex = 3;
            this.ColumnMessage.Width = 582;
            // 
            // TabCommandInactiveAuthority
            // 
            this.TabCommandInactiveAuthority.BtnAddAuthorityEnable = true;
            this.TabCommandInactiveAuthority.BtnMoveEnable = true;
            this.TabCommandInactiveAuthority.BtnPicBoxDeleteEnable = true;
            this.TabCommandInactiveAuthority.BtnReorderEnable = true;
            this.TabCommandInactiveAuthority.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabCommandInactiveAuthority.IgnoreCheckClick = false;
            this.TabCommandInactiveAuthority.Location = new System.Drawing.Point(0, 0);
            this.TabCommandInactiveAuthority.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.TabCommandInactiveAuthority.Name = "TabCommandInactiveAuthority";
            this.TabCommandInactiveAuthority.Size = new System.Drawing.Size(662, 53);
            this.TabCommandInactiveAuthority.TabIndex = 0;
            // 
            // ImageCollection
            // 
            this.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImageCollection.ImageStream")));
            this.ImageCollection.Images.SetKeyName(0, "DocumentOK.ico");
            this.ImageCollection.Images.SetKeyName(1, "DocumentWarning.ico");
            this.ImageCollection.Images.SetKeyName(2, "DocumentStrongWarning.ico");
            this.ImageCollection.Images.SetKeyName(3, "DocumentError.ico");
            // 
            // GridInactiveAuthorityControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.TabCommandInactiveAuthority);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "GridInactiveAuthorityControl";
            this.Size = new System.Drawing.Size(662, 514);
            ((System.ComponentModel.ISupportInitialize)(this.ViewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryExceptionId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
