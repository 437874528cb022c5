namespace CalvoVo.Controls
{
    partial class FoundAuthorityControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.SplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.PanelTabs = new DevExpress.XtraEditors.PanelControl();
            this.TabControlFind = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageStateCases = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityStateCases = new ActiveBaseControl();
            this.TabPageFederalCases = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityFederalCases = new ActiveBaseControl();
            this.TabPageFederalStatutes = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityFederalStatutes = new ActiveBaseControl();
            this.TabPageStateStatutes = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityStateStatutes = new ActiveBaseControl();
            this.TabPageOtherAuthorities = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityOtherAuthorities = new ActiveBaseControl();
            this.TabPageFederalRules = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityFederalRules = new ActiveBaseControl();
            this.TabPageStateRules = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityStateRules = new ActiveBaseControl();
            this.TabPageTreatises = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityTreatises = new ActiveBaseControl();
            this.TabPageRegulations = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityRegulations = new ActiveBaseControl();
            this.TabPageConstitutionalProvisions = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityConstitutionalProvisions = new ActiveBaseControl();
            this.TabPageCustom1 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom1 = new ActiveBaseControl();
            this.TabPageCustom2 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom2 = new ActiveBaseControl();
            this.TabPageCustom3 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom3 = new ActiveBaseControl();
            this.TabPageCustom4 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom4 = new ActiveBaseControl();
            this.TabPageCustom5 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom5 = new ActiveBaseControl();
            this.TabPageCustom6 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom6 = new ActiveBaseControl();
            this.TabPageCustom7 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom7 = new ActiveBaseControl();
            this.TabPageCustom8 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom8 = new ActiveBaseControl();
            this.TabPageCustom9 = new DevExpress.XtraTab.XtraTabPage();
            this.AuthorityCustom9 = new ActiveBaseControl();
            this.PanelDetails = new DevExpress.XtraEditors.PanelControl();
            this.ExceptionsControl = new ExceptionsControl();
            this.DetailBaseControl = new DetailBaseControl();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).BeginInit();
            this.SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelTabs)).BeginInit();
            this.PanelTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlFind)).BeginInit();
            this.TabControlFind.SuspendLayout();
            this.TabPageStateCases.SuspendLayout();
            this.TabPageFederalCases.SuspendLayout();
            this.TabPageFederalStatutes.SuspendLayout();
            this.TabPageStateStatutes.SuspendLayout();
            this.TabPageOtherAuthorities.SuspendLayout();
            this.TabPageFederalRules.SuspendLayout();
            this.TabPageStateRules.SuspendLayout();
            this.TabPageTreatises.SuspendLayout();
            this.TabPageRegulations.SuspendLayout();
            this.TabPageConstitutionalProvisions.SuspendLayout();
            this.TabPageCustom1.SuspendLayout();
            this.TabPageCustom2.SuspendLayout();
            this.TabPageCustom3.SuspendLayout();
            this.TabPageCustom4.SuspendLayout();
            this.TabPageCustom5.SuspendLayout();
            this.TabPageCustom6.SuspendLayout();
            this.TabPageCustom7.SuspendLayout();
            this.TabPageCustom8.SuspendLayout();
            this.TabPageCustom9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelDetails)).BeginInit();
            this.PanelDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer
            // 
            this.SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer.Horizontal = false;
            this.SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SplitContainer.Name = "SplitContainer";
            this.SplitContainer.Panel1.Controls.Add(this.PanelTabs);
            this.SplitContainer.Panel1.MinSize = 100;
            this.SplitContainer.Panel1.Text = "Panel1";
            this.SplitContainer.Panel2.Controls.Add(this.PanelDetails);
            this.SplitContainer.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.False;
            this.SplitContainer.Size = new System.Drawing.Size(1406, 1496);
            this.SplitContainer.SplitterPosition = 1487;
            this.SplitContainer.TabIndex = 0;
            // 
            // PanelTabs
            // 
            this.PanelTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelTabs.Controls.Add(this.TabControlFind);
            this.PanelTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTabs.Location = new System.Drawing.Point(0, 0);
            this.PanelTabs.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.PanelTabs.Name = "PanelTabs";
            this.PanelTabs.Size = new System.Drawing.Size(1406, 1496);
            this.PanelTabs.TabIndex = 5;
            // 
            // TabControlFind
            // 
            this.TabControlFind.AllowDrop = true;
            this.TabControlFind.Appearance.BackColor = System.Drawing.Color.White;
            this.TabControlFind.Appearance.ForeColor = System.Drawing.Color.White;
            this.TabControlFind.Appearance.Options.UseBackColor = true;
            this.TabControlFind.Appearance.Options.UseForeColor = true;
            this.TabControlFind.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", 75, true, true, editorButtonImageOptions1, serializableAppearanceObject1, "Add Authorities", null, null)});
            this.TabControlFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlFind.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next)));
            this.TabControlFind.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
            this.TabControlFind.Location = new System.Drawing.Point(0, 0);
            this.TabControlFind.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabControlFind.MultiLine = DevExpress.Utils.DefaultBoolean.False;
            this.TabControlFind.Name = "TabControlFind";
            this.TabControlFind.PaintStyleName = "PropertyView";
            this.TabControlFind.SelectedTabPage = this.TabPageStateCases;
            this.TabControlFind.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.TabControlFind.Size = new System.Drawing.Size(1406, 1496);
            this.TabControlFind.TabIndex = 3;
            this.TabControlFind.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageFederalCases,
            this.TabPageStateCases,
            this.TabPageFederalStatutes,
            this.TabPageStateStatutes,
            this.TabPageOtherAuthorities,
            this.TabPageFederalRules,
            this.TabPageStateRules,
            this.TabPageTreatises,
            this.TabPageRegulations,
            this.TabPageConstitutionalProvisions,
            this.TabPageCustom1,
            this.TabPageCustom2,
            this.TabPageCustom3,
            this.TabPageCustom4,
            this.TabPageCustom5,
            this.TabPageCustom6,
            this.TabPageCustom7,
            this.TabPageCustom8,
            this.TabPageCustom9});
            this.TabControlFind.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabControlFind_SelectedPageChanged);
            this.TabControlFind.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.TabControlFind_CustomHeaderButtonClick);
            this.TabControlFind.DragDrop += new System.Windows.Forms.DragEventHandler(this.TabControlFind_DragDrop);
            this.TabControlFind.DragOver += new System.Windows.Forms.DragEventHandler(this.TabControlFind_DragOver);
            this.TabControlFind.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabControlFind_MouseDown);
            this.TabControlFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TabControlFind_MouseMove);
            // 
            // TabPageStateCases
            // 
            this.TabPageStateCases.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageStateCases.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageStateCases.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageStateCases.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageStateCases.Controls.Add(this.AuthorityStateCases);
            this.TabPageStateCases.FireScrollEventOnMouseWheel = true;
            this.TabPageStateCases.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageStateCases.Name = "TabPageStateCases";
            this.TabPageStateCases.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageStateCases.Text = "State Cases";
            // 
            // AuthorityStateCases
            // 
            this.AuthorityStateCases.AllowSelection = false;
            this.AuthorityStateCases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityStateCases.Location = new System.Drawing.Point(0, 0);
            this.AuthorityStateCases.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityStateCases.Name = "AuthorityStateCases";
            this.AuthorityStateCases.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityStateCases.TabIndex = 0;
            // 
            // TabPageFederalCases
            // 
            this.TabPageFederalCases.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageFederalCases.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageFederalCases.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageFederalCases.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageFederalCases.Controls.Add(this.AuthorityFederalCases);
            this.TabPageFederalCases.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TabPageFederalCases.Name = "TabPageFederalCases";
            this.TabPageFederalCases.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageFederalCases.Text = "Federal Cases";
            // 
            // AuthorityFederalCases
            // 
            this.AuthorityFederalCases.AllowSelection = false;
            this.AuthorityFederalCases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityFederalCases.Location = new System.Drawing.Point(0, 0);
            this.AuthorityFederalCases.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.AuthorityFederalCases.Name = "AuthorityFederalCases";
            this.AuthorityFederalCases.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityFederalCases.TabIndex = 0;
            // 
            // TabPageFederalStatutes
            // 
            this.TabPageFederalStatutes.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageFederalStatutes.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageFederalStatutes.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageFederalStatutes.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageFederalStatutes.Controls.Add(this.AuthorityFederalStatutes);
            this.TabPageFederalStatutes.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageFederalStatutes.Name = "TabPageFederalStatutes";
            this.TabPageFederalStatutes.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageFederalStatutes.Text = "Federal Statutes";
            // 
            // AuthorityFederalStatutes
            // 
            this.AuthorityFederalStatutes.AllowSelection = false;
            this.AuthorityFederalStatutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityFederalStatutes.Location = new System.Drawing.Point(0, 0);
            this.AuthorityFederalStatutes.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityFederalStatutes.Name = "AuthorityFederalStatutes";
            this.AuthorityFederalStatutes.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityFederalStatutes.TabIndex = 0;
            // 
            // TabPageStateStatutes
            // 
            this.TabPageStateStatutes.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageStateStatutes.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageStateStatutes.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageStateStatutes.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageStateStatutes.Controls.Add(this.AuthorityStateStatutes);
            this.TabPageStateStatutes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TabPageStateStatutes.Name = "TabPageStateStatutes";
            this.TabPageStateStatutes.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageStateStatutes.Text = "State Statutes";
            // 
            // AuthorityStateStatutes
            // 
            this.AuthorityStateStatutes.AllowSelection = false;
            this.AuthorityStateStatutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityStateStatutes.Location = new System.Drawing.Point(0, 0);
            this.AuthorityStateStatutes.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.AuthorityStateStatutes.Name = "AuthorityStateStatutes";
            this.AuthorityStateStatutes.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityStateStatutes.TabIndex = 0;
            // 
            // TabPageOtherAuthorities
            // 
            this.TabPageOtherAuthorities.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageOtherAuthorities.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageOtherAuthorities.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageOtherAuthorities.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageOtherAuthorities.Controls.Add(this.AuthorityOtherAuthorities);
            this.TabPageOtherAuthorities.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageOtherAuthorities.Name = "TabPageOtherAuthorities";
            this.TabPageOtherAuthorities.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageOtherAuthorities.Text = "Other Authorities";
            // 
            // AuthorityOtherAuthorities
            // 
            this.AuthorityOtherAuthorities.AllowSelection = false;
            this.AuthorityOtherAuthorities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityOtherAuthorities.Location = new System.Drawing.Point(0, 0);
            this.AuthorityOtherAuthorities.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityOtherAuthorities.Name = "AuthorityOtherAuthorities";
            this.AuthorityOtherAuthorities.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityOtherAuthorities.TabIndex = 0;
            // 
            // TabPageFederalRules
            // 
            this.TabPageFederalRules.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageFederalRules.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageFederalRules.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageFederalRules.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageFederalRules.Controls.Add(this.AuthorityFederalRules);
            this.TabPageFederalRules.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageFederalRules.Name = "TabPageFederalRules";
            this.TabPageFederalRules.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageFederalRules.Text = "Federal Rules";
            // 
            // AuthorityFederalRules
            // 
            this.AuthorityFederalRules.AllowSelection = false;
            this.AuthorityFederalRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityFederalRules.Location = new System.Drawing.Point(0, 0);
            this.AuthorityFederalRules.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityFederalRules.Name = "AuthorityFederalRules";
            this.AuthorityFederalRules.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityFederalRules.TabIndex = 0;
            // 
            // TabPageStateRules
            // 
            this.TabPageStateRules.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageStateRules.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageStateRules.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageStateRules.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageStateRules.Controls.Add(this.AuthorityStateRules);
            this.TabPageStateRules.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TabPageStateRules.Name = "TabPageStateRules";
            this.TabPageStateRules.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageStateRules.Text = "State Rules";
            // 
            // AuthorityStateRules
            // 
            this.AuthorityStateRules.AllowSelection = false;
            this.AuthorityStateRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityStateRules.Location = new System.Drawing.Point(0, 0);
            this.AuthorityStateRules.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.AuthorityStateRules.Name = "AuthorityStateRules";
            this.AuthorityStateRules.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityStateRules.TabIndex = 0;
            // 
            // TabPageTreatises
            // 
            this.TabPageTreatises.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageTreatises.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageTreatises.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageTreatises.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageTreatises.Controls.Add(this.AuthorityTreatises);
            this.TabPageTreatises.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageTreatises.Name = "TabPageTreatises";
            this.TabPageTreatises.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageTreatises.Text = "Treatises";
            // 
            // AuthorityTreatises
            // 
            this.AuthorityTreatises.AllowSelection = false;
            this.AuthorityTreatises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityTreatises.Location = new System.Drawing.Point(0, 0);
            this.AuthorityTreatises.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityTreatises.Name = "AuthorityTreatises";
            this.AuthorityTreatises.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityTreatises.TabIndex = 0;
            // 
            // TabPageRegulations
            // 
            this.TabPageRegulations.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageRegulations.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageRegulations.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageRegulations.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageRegulations.Controls.Add(this.AuthorityRegulations);
            this.TabPageRegulations.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageRegulations.Name = "TabPageRegulations";
            this.TabPageRegulations.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageRegulations.Text = "Regulations";
            // 
            // AuthorityRegulations
            // 
            this.AuthorityRegulations.AllowSelection = false;
            this.AuthorityRegulations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityRegulations.Location = new System.Drawing.Point(0, 0);
            this.AuthorityRegulations.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityRegulations.Name = "AuthorityRegulations";
            this.AuthorityRegulations.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityRegulations.TabIndex = 0;
            // 
            // TabPageConstitutionalProvisions
            // 
            this.TabPageConstitutionalProvisions.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageConstitutionalProvisions.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageConstitutionalProvisions.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageConstitutionalProvisions.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageConstitutionalProvisions.Controls.Add(this.AuthorityConstitutionalProvisions);
            this.TabPageConstitutionalProvisions.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageConstitutionalProvisions.Name = "TabPageConstitutionalProvisions";
            this.TabPageConstitutionalProvisions.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageConstitutionalProvisions.Text = "Constitutional Provisions";
            // 
            // AuthorityConstitutionalProvisions
            // 
            this.AuthorityConstitutionalProvisions.AllowSelection = false;
            this.AuthorityConstitutionalProvisions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityConstitutionalProvisions.Location = new System.Drawing.Point(0, 0);
            this.AuthorityConstitutionalProvisions.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityConstitutionalProvisions.Name = "AuthorityConstitutionalProvisions";
            this.AuthorityConstitutionalProvisions.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityConstitutionalProvisions.TabIndex = 0;
            // 
            // TabPageCustom1
            // 
            this.TabPageCustom1.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom1.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom1.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom1.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom1.Controls.Add(this.AuthorityCustom1);
            this.TabPageCustom1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom1.Name = "TabPageCustom1";
            this.TabPageCustom1.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom1.Text = "Custom-1";
            // 
            // AuthorityCustom1
            // 
            this.AuthorityCustom1.AllowSelection = false;
            this.AuthorityCustom1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom1.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom1.Name = "AuthorityCustom1";
            this.AuthorityCustom1.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom1.TabIndex = 0;
            // 
            // TabPageCustom2
            // 
            this.TabPageCustom2.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom2.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom2.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom2.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom2.Controls.Add(this.AuthorityCustom2);
            this.TabPageCustom2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom2.Name = "TabPageCustom2";
            this.TabPageCustom2.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom2.Text = "Custom-2";
            // 
            // AuthorityCustom2
            // 
            this.AuthorityCustom2.AllowSelection = false;
            this.AuthorityCustom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom2.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom2.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom2.Name = "AuthorityCustom2";
            this.AuthorityCustom2.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom2.TabIndex = 0;
            // 
            // TabPageCustom3
            // 
            this.TabPageCustom3.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom3.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom3.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom3.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom3.Controls.Add(this.AuthorityCustom3);
            this.TabPageCustom3.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom3.Name = "TabPageCustom3";
            this.TabPageCustom3.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom3.Text = "Custom-3";
            // 
            // AuthorityCustom3
            // 
            this.AuthorityCustom3.AllowSelection = false;
            this.AuthorityCustom3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom3.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom3.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom3.Name = "AuthorityCustom3";
            this.AuthorityCustom3.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom3.TabIndex = 0;
            // 
            // TabPageCustom4
            // 
            this.TabPageCustom4.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom4.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom4.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom4.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom4.Controls.Add(this.AuthorityCustom4);
            this.TabPageCustom4.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom4.Name = "TabPageCustom4";
            this.TabPageCustom4.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom4.Text = "Custom-4";
            // 
            // AuthorityCustom4
            // 
            this.AuthorityCustom4.AllowSelection = false;
            this.AuthorityCustom4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom4.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom4.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom4.Name = "AuthorityCustom4";
            this.AuthorityCustom4.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom4.TabIndex = 0;
            // 
            // TabPageCustom5
            // 
            this.TabPageCustom5.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom5.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom5.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom5.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom5.Controls.Add(this.AuthorityCustom5);
            this.TabPageCustom5.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom5.Name = "TabPageCustom5";
            this.TabPageCustom5.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom5.Text = "Custom-5";
            // 
            // AuthorityCustom5
            // 
            this.AuthorityCustom5.AllowSelection = false;
            this.AuthorityCustom5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom5.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom5.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom5.Name = "AuthorityCustom5";
            this.AuthorityCustom5.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom5.TabIndex = 0;
            // 
            // TabPageCustom6
            // 
            this.TabPageCustom6.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom6.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom6.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom6.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom6.Controls.Add(this.AuthorityCustom6);
            this.TabPageCustom6.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom6.Name = "TabPageCustom6";
            this.TabPageCustom6.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom6.Text = "Custom-6";
            // 
            // AuthorityCustom6
            // 
            this.AuthorityCustom6.AllowSelection = false;
            this.AuthorityCustom6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom6.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom6.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom6.Name = "AuthorityCustom6";
            this.AuthorityCustom6.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom6.TabIndex = 0;
            // 
            // TabPageCustom7
            // 
            this.TabPageCustom7.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom7.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom7.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom7.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom7.Controls.Add(this.AuthorityCustom7);
            this.TabPageCustom7.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom7.Name = "TabPageCustom7";
            this.TabPageCustom7.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom7.Text = "Custom-7";
            // 
            // AuthorityCustom7
            // 
            this.AuthorityCustom7.AllowSelection = false;
            this.AuthorityCustom7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom7.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom7.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom7.Name = "AuthorityCustom7";
            this.AuthorityCustom7.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom7.TabIndex = 0;
            // 
            // TabPageCustom8
            // 
            this.TabPageCustom8.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom8.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom8.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom8.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom8.Controls.Add(this.AuthorityCustom8);
            this.TabPageCustom8.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom8.Name = "TabPageCustom8";
            this.TabPageCustom8.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom8.Text = "Custom-8";
            // 
            // AuthorityCustom8
            // 
            this.AuthorityCustom8.AllowSelection = false;
            this.AuthorityCustom8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom8.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom8.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom8.Name = "AuthorityCustom8";
            this.AuthorityCustom8.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom8.TabIndex = 0;
            // 
            // TabPageCustom9
            // 
            this.TabPageCustom9.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(13, 60, 96);
            this.TabPageCustom9.Appearance.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.TabPageCustom9.Appearance.HeaderActive.Options.UseBackColor = true;
            this.TabPageCustom9.Appearance.HeaderActive.Options.UseForeColor = true;
            this.TabPageCustom9.Controls.Add(this.AuthorityCustom9);
            this.TabPageCustom9.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TabPageCustom9.Name = "TabPageCustom9";
            this.TabPageCustom9.Size = new System.Drawing.Size(1404, 1464);
            this.TabPageCustom9.Text = "Custom-9";
            // 
            // AuthorityCustom9
            // 
            this.AuthorityCustom9.AllowSelection = false;
            this.AuthorityCustom9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthorityCustom9.Location = new System.Drawing.Point(0, 0);
            this.AuthorityCustom9.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.AuthorityCustom9.Name = "AuthorityCustom9";
            this.AuthorityCustom9.Size = new System.Drawing.Size(1404, 1464);
            this.AuthorityCustom9.TabIndex = 0;
            // 
            // PanelDetails
            // 
            this.PanelDetails.Controls.Add(this.DetailBaseControl);
            this.PanelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDetails.Location = new System.Drawing.Point(0, 0);
            this.PanelDetails.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.PanelDetails.Name = "PanelDetails";
            this.PanelDetails.Size = new System.Drawing.Size(0, 0);
            this.PanelDetails.TabIndex = 0;
            this.PanelDetails.SizeChanged += new System.EventHandler(this.PanelDetails_SizeChanged);
            // 
            // ExceptionsControl
            // 
            this.ExceptionsControl.AllowSelection = false;
            this.ExceptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExceptionsControl.Location = new System.Drawing.Point(2, 31);
            this.ExceptionsControl.Margin = new System.Windows.Forms.Padding(6);
            this.ExceptionsControl.Name = "ExceptionsControl";
            this.ExceptionsControl.Size = new System.Drawing.Size(1398, 262);
            this.ExceptionsControl.TabIndex = 0;
            // 
            // DetailBaseControl
            // 
            this.DetailBaseControl.AllowSelection = false;
            this.DetailBaseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailBaseControl.Location = new System.Drawing.Point(2, 31);
            this.DetailBaseControl.Margin = new System.Windows.Forms.Padding(6);
            this.DetailBaseControl.Name = "DetailBaseControl";
            this.DetailBaseControl.Size = new System.Drawing.Size(1398, 93);
            this.DetailBaseControl.TabIndex = 1;
            // 
            // FoundAuthorityControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainer);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FoundAuthorityControl";
            this.Size = new System.Drawing.Size(1406, 1496);
            this.SizeChanged += new System.EventHandler(this.FoundAuthorityControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).EndInit();
            this.SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelTabs)).EndInit();
            this.PanelTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControlFind)).EndInit();
            this.TabControlFind.ResumeLayout(false);
            this.TabPageStateCases.ResumeLayout(false);
            this.TabPageFederalCases.ResumeLayout(false);
            this.TabPageFederalStatutes.ResumeLayout(false);
            this.TabPageStateStatutes.ResumeLayout(false);
            this.TabPageOtherAuthorities.ResumeLayout(false);
            this.TabPageFederalRules.ResumeLayout(false);
            this.TabPageStateRules.ResumeLayout(false);
            this.TabPageTreatises.ResumeLayout(false);
            this.TabPageRegulations.ResumeLayout(false);
            this.TabPageConstitutionalProvisions.ResumeLayout(false);
            this.TabPageCustom1.ResumeLayout(false);
            this.TabPageCustom2.ResumeLayout(false);
            this.TabPageCustom3.ResumeLayout(false);
            this.TabPageCustom4.ResumeLayout(false);
            this.TabPageCustom5.ResumeLayout(false);
            this.TabPageCustom6.ResumeLayout(false);
            this.TabPageCustom7.ResumeLayout(false);
            this.TabPageCustom8.ResumeLayout(false);
            this.TabPageCustom9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelDetails)).EndInit();
            this.PanelDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl SplitContainer;
        private DevExpress.XtraEditors.PanelControl PanelTabs;
        private DevExpress.XtraTab.XtraTabControl TabControlFind;
        private DevExpress.XtraTab.XtraTabPage TabPageStateCases;
        private ActiveBaseControl AuthorityStateCases;
        private DevExpress.XtraTab.XtraTabPage TabPageFederalStatutes;
        private ActiveBaseControl AuthorityFederalStatutes;
        private DevExpress.XtraTab.XtraTabPage TabPageOtherAuthorities;
        private ActiveBaseControl AuthorityOtherAuthorities;
        private DevExpress.XtraTab.XtraTabPage TabPageFederalRules;
        private ActiveBaseControl AuthorityFederalRules;
        private DevExpress.XtraTab.XtraTabPage TabPageTreatises;
        private ActiveBaseControl AuthorityTreatises;
        private DevExpress.XtraTab.XtraTabPage TabPageRegulations;
        private ActiveBaseControl AuthorityRegulations;
        private DevExpress.XtraTab.XtraTabPage TabPageConstitutionalProvisions;
        private ActiveBaseControl AuthorityConstitutionalProvisions;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom1;
        private ActiveBaseControl AuthorityCustom1;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom2;
        private ActiveBaseControl AuthorityCustom2;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom3;
        private ActiveBaseControl AuthorityCustom3;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom4;
        private ActiveBaseControl AuthorityCustom4;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom5;
        private ActiveBaseControl AuthorityCustom5;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom6;
        private ActiveBaseControl AuthorityCustom6;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom7;
        private ActiveBaseControl AuthorityCustom7;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom8;
        private ActiveBaseControl AuthorityCustom8;
        private DevExpress.XtraTab.XtraTabPage TabPageCustom9;
        private ActiveBaseControl AuthorityCustom9;
        private DevExpress.XtraEditors.PanelControl PanelDetails;
        private DetailBaseControl DetailBaseControl;
        private ExceptionsControl ExceptionsControl;
        private DevExpress.XtraTab.XtraTabPage TabPageFederalCases;
        private DevExpress.XtraTab.XtraTabPage TabPageStateStatutes;
        private DevExpress.XtraTab.XtraTabPage TabPageStateRules;
        private ActiveBaseControl AuthorityFederalCases;
        private ActiveBaseControl AuthorityStateStatutes;
        private ActiveBaseControl AuthorityStateRules;
    }
}
