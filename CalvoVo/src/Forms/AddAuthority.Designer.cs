namespace CalvoVo.Forms;

partial class AddAuthority
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.ButtonSelect = new DevExpress.XtraEditors.SimpleButton();
        this.ButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.PanelHeading = new DevExpress.XtraEditors.PanelControl();
        this.PanelTitle = new DevExpress.XtraEditors.PanelControl();
        this.LabelSelectedAuthority = new DevExpress.XtraEditors.LabelControl();
        this.PanelSelectedText = new DevExpress.XtraEditors.PanelControl();
        this.MemoSelectedText = new DevExpress.XtraEditors.MemoEdit();
        this.PanelSelectAuthority = new DevExpress.XtraEditors.PanelControl();
        this.Grid = new DevExpress.XtraGrid.GridControl();
        this.GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.ColumnRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.RepositoryRowNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.ColumnAuthority = new DevExpress.XtraGrid.Columns.GridColumn();
        this.RepositoryAuthorityTitle = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        this.RadioGroupAuthorityType = new DevExpress.XtraEditors.RadioGroup();
        ((System.ComponentModel.ISupportInitialize)(this.PanelHeading)).BeginInit();
        this.PanelHeading.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PanelTitle)).BeginInit();
        this.PanelTitle.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PanelSelectedText)).BeginInit();
        this.PanelSelectedText.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.MemoSelectedText.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PanelSelectAuthority)).BeginInit();
        this.PanelSelectAuthority.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RepositoryRowNumber)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RepositoryAuthorityTitle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadioGroupAuthorityType.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // ButtonSelect
        // 
        this.ButtonSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.ButtonSelect.Location = new System.Drawing.Point(566, 610);
        this.ButtonSelect.Name = "ButtonSelect";
        this.ButtonSelect.Size = new System.Drawing.Size(75, 23);
        this.ButtonSelect.TabIndex = 3;
        this.ButtonSelect.Text = "Select";
        this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
        // 
        // ButtonCancel
        // 
        this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.ButtonCancel.Location = new System.Drawing.Point(647, 610);
        this.ButtonCancel.Name = "ButtonCancel";
        this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
        this.ButtonCancel.TabIndex = 4;
        this.ButtonCancel.Text = "Cancel";
        this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
        // 
        // PanelHeading
        // 
        this.PanelHeading.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.PanelHeading.Appearance.BackColor = System.Drawing.Color.White;
        this.PanelHeading.Appearance.Options.UseBackColor = true;
        this.PanelHeading.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.PanelHeading.Controls.Add(this.PanelTitle);
        this.PanelHeading.Location = new System.Drawing.Point(12, 12);
        this.PanelHeading.Name = "PanelHeading";
        this.PanelHeading.Size = new System.Drawing.Size(710, 40);
        this.PanelHeading.TabIndex = 2;
        // 
        // PanelTitle
        // 
        this.PanelTitle.Appearance.BackColor = System.Drawing.Color.White;
        this.PanelTitle.Appearance.Options.UseBackColor = true;
        this.PanelTitle.Controls.Add(this.LabelSelectedAuthority);
        this.PanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PanelTitle.Location = new System.Drawing.Point(2, 2);
        this.PanelTitle.Name = "PanelTitle";
        this.PanelTitle.Size = new System.Drawing.Size(706, 36);
        this.PanelTitle.TabIndex = 0;
        // 
        // LabelSelectedAuthority
        // 
        this.LabelSelectedAuthority.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        this.LabelSelectedAuthority.Appearance.Options.UseFont = true;
        this.LabelSelectedAuthority.Location = new System.Drawing.Point(10, 6);
        this.LabelSelectedAuthority.Name = "LabelSelectedAuthority";
        this.LabelSelectedAuthority.Size = new System.Drawing.Size(123, 16);
        this.LabelSelectedAuthority.TabIndex = 0;
        this.LabelSelectedAuthority.Text = "Selected Authority";
        // 
        // PanelSelectedText
        // 
        this.PanelSelectedText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.PanelSelectedText.Controls.Add(this.MemoSelectedText);
        this.PanelSelectedText.Location = new System.Drawing.Point(12, 58);
        this.PanelSelectedText.Name = "PanelSelectedText";
        this.PanelSelectedText.Size = new System.Drawing.Size(710, 70);
        this.PanelSelectedText.TabIndex = 0;
        // 
        // MemoSelectedText
        // 
        this.MemoSelectedText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MemoSelectedText.EditValue = "";
        this.MemoSelectedText.Location = new System.Drawing.Point(2, 2);
        this.MemoSelectedText.Name = "MemoSelectedText";
        this.MemoSelectedText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.MemoSelectedText.Properties.ReadOnly = true;
        this.MemoSelectedText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.MemoSelectedText.Properties.UseReadOnlyAppearance = false;
        this.MemoSelectedText.Size = new System.Drawing.Size(706, 66);
        this.MemoSelectedText.TabIndex = 0;
        // 
        // PanelSelectAuthority
        // 
        this.PanelSelectAuthority.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.PanelSelectAuthority.Controls.Add(this.Grid);
        this.PanelSelectAuthority.Location = new System.Drawing.Point(12, 203);
        this.PanelSelectAuthority.Name = "PanelSelectAuthority";
        this.PanelSelectAuthority.Size = new System.Drawing.Size(710, 393);
        this.PanelSelectAuthority.TabIndex = 0;
        // 
        // Grid
        // 
        this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Grid.Location = new System.Drawing.Point(2, 2);
        this.Grid.MainView = this.GridView;
        this.Grid.Name = "Grid";
        this.Grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryAuthorityTitle,
            this.RepositoryRowNumber});
        this.Grid.Size = new System.Drawing.Size(706, 389);
        this.Grid.TabIndex = 2;
        this.Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView});
        // 
        // GridView
        // 
        this.GridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColumnRowNumber,
            this.ColumnAuthority});
        this.GridView.GridControl = this.Grid;
        this.GridView.Name = "GridView";
        this.GridView.OptionsBehavior.Editable = false;
        this.GridView.OptionsDetail.AllowZoomDetail = false;
        this.GridView.OptionsDetail.EnableMasterViewMode = false;
        this.GridView.OptionsDetail.ShowDetailTabs = false;
        this.GridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
        this.GridView.OptionsDetail.SmartDetailExpand = false;
        this.GridView.OptionsNavigation.UseTabKey = false;
        this.GridView.OptionsView.RowAutoHeight = true;
        this.GridView.OptionsView.ShowColumnHeaders = false;
        this.GridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusedRowChanged);
        // 
        // ColumnRowNumber
        // 
        this.ColumnRowNumber.AppearanceCell.Options.UseTextOptions = true;
        this.ColumnRowNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.ColumnRowNumber.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.ColumnRowNumber.ColumnEdit = this.RepositoryRowNumber;
        this.ColumnRowNumber.FieldName = "DisplayRowNumber";
        this.ColumnRowNumber.MaxWidth = 50;
        this.ColumnRowNumber.MinWidth = 50;
        this.ColumnRowNumber.Name = "ColumnRowNumber";
        this.ColumnRowNumber.OptionsColumn.FixedWidth = true;
        this.ColumnRowNumber.OptionsColumn.ReadOnly = true;
        this.ColumnRowNumber.OptionsColumn.ShowCaption = false;
        this.ColumnRowNumber.Visible = true;
        this.ColumnRowNumber.VisibleIndex = 0;
        this.ColumnRowNumber.Width = 50;
        // 
        // RepositoryRowNumber
        // 
        this.RepositoryRowNumber.AutoHeight = false;
        this.RepositoryRowNumber.Name = "RepositoryRowNumber";
        // 
        // ColumnAuthority
        // 
        this.ColumnAuthority.ColumnEdit = this.RepositoryAuthorityTitle;
        this.ColumnAuthority.FieldName = "FullTitle";
        this.ColumnAuthority.Name = "ColumnAuthority";
        this.ColumnAuthority.Visible = true;
        this.ColumnAuthority.VisibleIndex = 1;
        this.ColumnAuthority.Width = 538;
        // 
        // RepositoryAuthorityTitle
        // 
        this.RepositoryAuthorityTitle.Name = "RepositoryAuthorityTitle";
        // 
        // RadioGroupAuthorityType
        // 
        this.RadioGroupAuthorityType.Location = new System.Drawing.Point(12, 134);
        this.RadioGroupAuthorityType.Name = "RadioGroupAuthorityType";
        this.RadioGroupAuthorityType.Properties.Columns = 1;
        this.RadioGroupAuthorityType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Primary Authority"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Subsequent Authority")});
        this.RadioGroupAuthorityType.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Column;
        this.RadioGroupAuthorityType.Size = new System.Drawing.Size(710, 63);
        this.RadioGroupAuthorityType.TabIndex = 1;
        this.RadioGroupAuthorityType.SelectedIndexChanged += new System.EventHandler(this.RadioGroupAuthorityType_SelectedIndexChanged);
        // 
        // AddAuthority
        // 
        this.AcceptButton = this.ButtonSelect;
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.ButtonCancel;
        this.ClientSize = new System.Drawing.Size(734, 645);
        this.Controls.Add(this.RadioGroupAuthorityType);
        this.Controls.Add(this.PanelSelectAuthority);
        this.Controls.Add(this.PanelSelectedText);
        this.Controls.Add(this.PanelHeading);
        this.Controls.Add(this.ButtonCancel);
        this.Controls.Add(this.ButtonSelect);
        this.IconOptions.ShowIcon = false;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(750, 571);
        this.Name = "AddAuthority";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Add Authority";
        ((System.ComponentModel.ISupportInitialize)(this.PanelHeading)).EndInit();
        this.PanelHeading.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.PanelTitle)).EndInit();
        this.PanelTitle.ResumeLayout(false);
        this.PanelTitle.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PanelSelectedText)).EndInit();
        this.PanelSelectedText.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.MemoSelectedText.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PanelSelectAuthority)).EndInit();
        this.PanelSelectAuthority.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RepositoryRowNumber)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RepositoryAuthorityTitle)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadioGroupAuthorityType.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.SimpleButton ButtonSelect;
    private DevExpress.XtraEditors.SimpleButton ButtonCancel;
    private DevExpress.XtraEditors.PanelControl PanelHeading;
    private DevExpress.XtraEditors.PanelControl PanelTitle;
    private DevExpress.XtraEditors.PanelControl PanelSelectedText;
    private DevExpress.XtraEditors.MemoEdit MemoSelectedText;
    private DevExpress.XtraEditors.LabelControl LabelSelectedAuthority;
    private DevExpress.XtraEditors.PanelControl PanelSelectAuthority;
    private DevExpress.XtraGrid.GridControl Grid;
    private DevExpress.XtraGrid.Views.Grid.GridView GridView;
    private DevExpress.XtraGrid.Columns.GridColumn ColumnAuthority;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryAuthorityTitle;
    private DevExpress.XtraGrid.Columns.GridColumn ColumnRowNumber;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryRowNumber;
    private DevExpress.XtraEditors.RadioGroup RadioGroupAuthorityType;
}
