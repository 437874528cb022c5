namespace GarlaDor.Controls
{
    partial class FormatTOAControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatTOAControl));
            this.onbFormatTOA = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.nbiFindOptions = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.nbiTableOptions = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.nfFormatTOA = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.npTable = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.acntlTable = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.rgTOAPosition = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.accordionContentContainer8 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.rgEntrySortOrder = new DevExpress.XtraEditors.RadioGroup();
            this.accordionContentContainer5 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.cbSubgroupStatutesAndRules = new DevExpress.XtraEditors.CheckEdit();
            this.cbUsePassim = new DevExpress.XtraEditors.CheckEdit();
            this.fscEntries = new GarlaDor.Controls.FontAndStyleControl();
            this.accordionContentContainer6 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.cbEntriesLineBreakAfterCitation = new DevExpress.XtraEditors.CheckEdit();
            this.cbEntriesLineBreakBeforeEachCase = new DevExpress.XtraEditors.CheckEdit();
            this.cbEntriesLineBreakBeforePetitionHistory = new DevExpress.XtraEditors.CheckEdit();
            this.cbEntriesLineBreakAfterTitle = new DevExpress.XtraEditors.CheckEdit();
            this.accordionContentContainer7 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.cbEntriesRemovePinCites = new DevExpress.XtraEditors.CheckEdit();
            this.accordionContentContainer3 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.cbContinueHeaders = new DevExpress.XtraEditors.CheckEdit();
            this.fscSectionsHeader = new GarlaDor.Controls.FontAndStyleControl();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.tbTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbTitle = new DevExpress.XtraEditors.CheckEdit();
            this.fscTitle = new GarlaDor.Controls.FontAndStyleControl();
            this.acPositioning = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acTitle = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acSectionHeader = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acEntriesFormatting = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acLineBreaks = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acPinCites = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acSortOrder = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.npFindOptions = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.acntlSections = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionContentContainer4 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.IdLookUpLabel = new System.Windows.Forms.Label();
            this.seIdLookUpRange = new DevExpress.XtraEditors.SpinEdit();
            this.cbEnableIdProcessing = new DevExpress.XtraEditors.CheckEdit();
            this.accordionContentContainer9 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.cbeSkipLastUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seSkipLastCount = new DevExpress.XtraEditors.SpinEdit();
            this.cbSkipLastEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbeSkipFirstUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seSkipFirstCount = new DevExpress.XtraEditors.SpinEdit();
            this.cbSkipFirstEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.onbFormatTOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nfFormatTOA)).BeginInit();
            this.nfFormatTOA.SuspendLayout();
            this.npTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acntlTable)).BeginInit();
            this.acntlTable.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgTOAPosition.Properties)).BeginInit();
            this.accordionContentContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgEntrySortOrder.Properties)).BeginInit();
            this.accordionContentContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubgroupStatutesAndRules.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsePassim.Properties)).BeginInit();
            this.accordionContentContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakAfterCitation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakBeforeEachCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakBeforePetitionHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakAfterTitle.Properties)).BeginInit();
            this.accordionContentContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesRemovePinCites.Properties)).BeginInit();
            this.accordionContentContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbContinueHeaders.Properties)).BeginInit();
            this.accordionContentContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.npFindOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acntlSections)).BeginInit();
            this.acntlSections.SuspendLayout();
            this.accordionContentContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seIdLookUpRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableIdProcessing.Properties)).BeginInit();
            this.accordionContentContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkipLastUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSkipLastCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkipLastEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkipFirstUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSkipFirstCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkipFirstEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // onbFormatTOA
            // 
            this.onbFormatTOA.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.onbFormatTOA.AppearanceItem.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.onbFormatTOA.AppearanceItem.Normal.Options.UseFont = true;
            this.onbFormatTOA.AppearanceItem.Normal.Options.UseForeColor = true;
            this.onbFormatTOA.Dock = System.Windows.Forms.DockStyle.Top;
            this.onbFormatTOA.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.onbFormatTOA.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.nbiFindOptions,
            this.nbiTableOptions});
            this.onbFormatTOA.Location = new System.Drawing.Point(0, 0);
            this.onbFormatTOA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.onbFormatTOA.Name = "onbFormatTOA";
            this.onbFormatTOA.OptionsTabView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(60)))), ((int)(((byte)(96)))));
            this.onbFormatTOA.SelectedItem = this.nbiTableOptions;
            this.onbFormatTOA.Size = new System.Drawing.Size(469, 32);
            this.onbFormatTOA.TabIndex = 0;
            this.onbFormatTOA.TabStop = false;
            this.onbFormatTOA.Text = "Navigation Bar";
            this.onbFormatTOA.ViewMode = DevExpress.XtraBars.Navigation.OfficeNavigationBarViewMode.ContentOnly;
            this.onbFormatTOA.SelectedItemChanged += new DevExpress.XtraBars.Navigation.NavigationBarItemClickEventHandler(this.onbFormatTOA_SelectedItemChanged);
            // 
            // nbiFindOptions
            // 
            this.nbiFindOptions.Name = "nbiFindOptions";
            this.nbiFindOptions.Text = "Document Options";
            // 
            // nbiTableOptions
            // 
            this.nbiTableOptions.Name = "nbiTableOptions";
            this.nbiTableOptions.Text = "Table of Authorities";
            // 
            // nfFormatTOA
            // 
            this.nfFormatTOA.Controls.Add(this.npTable);
            this.nfFormatTOA.Controls.Add(this.npFindOptions);
            this.nfFormatTOA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nfFormatTOA.Location = new System.Drawing.Point(0, 32);
            this.nfFormatTOA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.nfFormatTOA.Name = "nfFormatTOA";
            this.nfFormatTOA.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.npTable,
            this.npFindOptions});
            this.nfFormatTOA.SelectedPage = this.npFindOptions;
            this.nfFormatTOA.Size = new System.Drawing.Size(469, 973);
            this.nfFormatTOA.TabIndex = 1;
            this.nfFormatTOA.Text = "navigationFrame1";
            this.nfFormatTOA.TransitionAnimationProperties.FrameCount = 100;
            // 
            // npTable
            // 
            this.npTable.Caption = "npTable";
            this.npTable.Controls.Add(this.acntlTable);
            this.npTable.Controls.Add(this.checkEdit1);
            this.npTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.npTable.Name = "npTable";
            this.npTable.Size = new System.Drawing.Size(469, 973);
            this.npTable.Tag = "Table of Authorities";
            // 
            // acntlTable
            // 
            this.acntlTable.Appearance.AccordionControl.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acntlTable.Appearance.AccordionControl.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.acntlTable.Appearance.AccordionControl.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.acntlTable.Appearance.AccordionControl.Options.UseBackColor = true;
            this.acntlTable.Appearance.AccordionControl.Options.UseBorderColor = true;
            this.acntlTable.Appearance.Item.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.acntlTable.Appearance.Item.Normal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.acntlTable.Appearance.Item.Normal.Options.UseFont = true;
            this.acntlTable.Appearance.Item.Normal.Options.UseForeColor = true;
            this.acntlTable.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.acntlTable.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.acntlTable.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.acntlTable.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.acntlTable.Controls.Add(this.accordionContentContainer1);
            this.acntlTable.Controls.Add(this.accordionContentContainer8);
            this.acntlTable.Controls.Add(this.accordionContentContainer5);
            this.acntlTable.Controls.Add(this.accordionContentContainer6);
            this.acntlTable.Controls.Add(this.accordionContentContainer7);
            this.acntlTable.Controls.Add(this.accordionContentContainer3);
            this.acntlTable.Controls.Add(this.accordionContentContainer2);
            this.acntlTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.acntlTable.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acPositioning,
            this.acTitle,
            this.acSectionHeader,
            this.acEntriesFormatting,
            this.acLineBreaks,
            this.acPinCites,
            this.acSortOrder});
            this.acntlTable.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this.acntlTable.Location = new System.Drawing.Point(0, 0);
            this.acntlTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.acntlTable.Name = "acntlTable";
            this.acntlTable.Size = new System.Drawing.Size(469, 973);
            this.acntlTable.TabIndex = 1;
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.accordionContentContainer1.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer1.Controls.Add(this.rgTOAPosition);
            this.accordionContentContainer1.Controls.Add(this.labelControl1);
            this.accordionContentContainer1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            this.accordionContentContainer1.Size = new System.Drawing.Size(452, 120);
            this.accordionContentContainer1.TabIndex = 1;
            // 
            // rgTOAPosition
            // 
            this.rgTOAPosition.Location = new System.Drawing.Point(46, 38);
            this.rgTOAPosition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rgTOAPosition.Name = "rgTOAPosition";
            this.rgTOAPosition.Properties.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.rgTOAPosition.Properties.Appearance.Options.UseBackColor = true;
            this.rgTOAPosition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgTOAPosition.Properties.Columns = 1;
            this.rgTOAPosition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "at current cursor position"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "at the beginning of the document")});
            this.rgTOAPosition.Size = new System.Drawing.Size(367, 68);
            this.rgTOAPosition.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(184, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Position Table of Authorities";
            // 
            // accordionContentContainer8
            // 
            this.accordionContentContainer8.Controls.Add(this.rgEntrySortOrder);
            this.accordionContentContainer8.Name = "accordionContentContainer8";
            this.accordionContentContainer8.Size = new System.Drawing.Size(452, 72);
            this.accordionContentContainer8.TabIndex = 6;
            // 
            // rgEntrySortOrder
            // 
            this.rgEntrySortOrder.Location = new System.Drawing.Point(18, 10);
            this.rgEntrySortOrder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rgEntrySortOrder.Name = "rgEntrySortOrder";
            this.rgEntrySortOrder.Properties.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.rgEntrySortOrder.Properties.Appearance.Options.UseBackColor = true;
            this.rgEntrySortOrder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgEntrySortOrder.Properties.Columns = 2;
            this.rgEntrySortOrder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Alphabetic"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "As found in document")});
            this.rgEntrySortOrder.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.TwoRows;
            this.rgEntrySortOrder.Size = new System.Drawing.Size(318, 32);
            this.rgEntrySortOrder.TabIndex = 2;
            // 
            // accordionContentContainer5
            // 
            this.accordionContentContainer5.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.accordionContentContainer5.Appearance.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.accordionContentContainer5.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer5.Controls.Add(this.cbSubgroupStatutesAndRules);
            this.accordionContentContainer5.Controls.Add(this.cbUsePassim);
            this.accordionContentContainer5.Controls.Add(this.fscEntries);
            this.accordionContentContainer5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.accordionContentContainer5.Name = "accordionContentContainer5";
            this.accordionContentContainer5.Size = new System.Drawing.Size(452, 454);
            this.accordionContentContainer5.TabIndex = 1;
            // 
            // cbSubgroupStatutesAndRules
            // 
            this.cbSubgroupStatutesAndRules.Location = new System.Drawing.Point(15, 423);
            this.cbSubgroupStatutesAndRules.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbSubgroupStatutesAndRules.Name = "cbSubgroupStatutesAndRules";
            this.cbSubgroupStatutesAndRules.Properties.Caption = "Subgroup Statutes and Rules by Name";
            this.cbSubgroupStatutesAndRules.Size = new System.Drawing.Size(355, 23);
            this.cbSubgroupStatutesAndRules.TabIndex = 2;
            // 
            // cbUsePassim
            // 
            this.cbUsePassim.EditValue = true;
            this.cbUsePassim.Location = new System.Drawing.Point(15, 390);
            this.cbUsePassim.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbUsePassim.Name = "cbUsePassim";
            this.cbUsePassim.Properties.Caption = "Use Passim";
            this.cbUsePassim.Size = new System.Drawing.Size(355, 23);
            this.cbUsePassim.TabIndex = 1;
            // 
            // fscEntries
            // 
            this.fscEntries.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.fscEntries.Appearance.Options.UseBackColor = true;
            this.fscEntries.Location = new System.Drawing.Point(6, 5);
            this.fscEntries.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.fscEntries.Name = "fscEntries";
            this.fscEntries.Size = new System.Drawing.Size(423, 374);
            this.fscEntries.TabIndex = 0;
            // 
            // accordionContentContainer6
            // 
            this.accordionContentContainer6.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.accordionContentContainer6.Appearance.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.accordionContentContainer6.Appearance.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.accordionContentContainer6.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer6.Appearance.Options.UseBorderColor = true;
            this.accordionContentContainer6.Controls.Add(this.cbEntriesLineBreakAfterCitation);
            this.accordionContentContainer6.Controls.Add(this.cbEntriesLineBreakBeforeEachCase);
            this.accordionContentContainer6.Controls.Add(this.cbEntriesLineBreakBeforePetitionHistory);
            this.accordionContentContainer6.Controls.Add(this.cbEntriesLineBreakAfterTitle);
            this.accordionContentContainer6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.accordionContentContainer6.Name = "accordionContentContainer6";
            this.accordionContentContainer6.Size = new System.Drawing.Size(452, 172);
            this.accordionContentContainer6.TabIndex = 2;
            // 
            // cbEntriesLineBreakAfterCitation
            // 
            this.cbEntriesLineBreakAfterCitation.Location = new System.Drawing.Point(15, 112);
            this.cbEntriesLineBreakAfterCitation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbEntriesLineBreakAfterCitation.Name = "cbEntriesLineBreakAfterCitation";
            this.cbEntriesLineBreakAfterCitation.Properties.Caption = "After the citation identifiers";
            this.cbEntriesLineBreakAfterCitation.Size = new System.Drawing.Size(355, 23);
            this.cbEntriesLineBreakAfterCitation.TabIndex = 3;
            // 
            // cbEntriesLineBreakBeforeEachCase
            // 
            this.cbEntriesLineBreakBeforeEachCase.Location = new System.Drawing.Point(41, 78);
            this.cbEntriesLineBreakBeforeEachCase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbEntriesLineBreakBeforeEachCase.Name = "cbEntriesLineBreakBeforeEachCase";
            this.cbEntriesLineBreakBeforeEachCase.Properties.Caption = "Before each case in petition history";
            this.cbEntriesLineBreakBeforeEachCase.Size = new System.Drawing.Size(355, 23);
            this.cbEntriesLineBreakBeforeEachCase.TabIndex = 2;
            // 
            // cbEntriesLineBreakBeforePetitionHistory
            // 
            this.cbEntriesLineBreakBeforePetitionHistory.Location = new System.Drawing.Point(15, 43);
            this.cbEntriesLineBreakBeforePetitionHistory.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbEntriesLineBreakBeforePetitionHistory.Name = "cbEntriesLineBreakBeforePetitionHistory";
            this.cbEntriesLineBreakBeforePetitionHistory.Properties.Caption = "Before petition history";
            this.cbEntriesLineBreakBeforePetitionHistory.Size = new System.Drawing.Size(355, 23);
            this.cbEntriesLineBreakBeforePetitionHistory.TabIndex = 1;
            // 
            // cbEntriesLineBreakAfterTitle
            // 
            this.cbEntriesLineBreakAfterTitle.Location = new System.Drawing.Point(15, 10);
            this.cbEntriesLineBreakAfterTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbEntriesLineBreakAfterTitle.Name = "cbEntriesLineBreakAfterTitle";
            this.cbEntriesLineBreakAfterTitle.Properties.Caption = "After the title";
            this.cbEntriesLineBreakAfterTitle.Size = new System.Drawing.Size(355, 23);
            this.cbEntriesLineBreakAfterTitle.TabIndex = 0;
            // 
            // accordionContentContainer7
            // 
            this.accordionContentContainer7.Controls.Add(this.cbEntriesRemovePinCites);
            this.accordionContentContainer7.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.accordionContentContainer7.Name = "accordionContentContainer7";
            this.accordionContentContainer7.Size = new System.Drawing.Size(452, 76);
            this.accordionContentContainer7.TabIndex = 4;
            // 
            // cbEntriesRemovePinCites
            // 
            this.cbEntriesRemovePinCites.Location = new System.Drawing.Point(15, 14);
            this.cbEntriesRemovePinCites.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbEntriesRemovePinCites.Name = "cbEntriesRemovePinCites";
            this.cbEntriesRemovePinCites.Properties.Caption = "Remove Pin Cites From TOA";
            this.cbEntriesRemovePinCites.Size = new System.Drawing.Size(355, 23);
            this.cbEntriesRemovePinCites.TabIndex = 4;
            // 
            // accordionContentContainer3
            // 
            this.accordionContentContainer3.Controls.Add(this.cbContinueHeaders);
            this.accordionContentContainer3.Controls.Add(this.fscSectionsHeader);
            this.accordionContentContainer3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.accordionContentContainer3.Name = "accordionContentContainer3";
            this.accordionContentContainer3.Size = new System.Drawing.Size(452, 422);
            this.accordionContentContainer3.TabIndex = 1;
            // 
            // cbContinueHeaders
            // 
            this.cbContinueHeaders.Location = new System.Drawing.Point(15, 384);
            this.cbContinueHeaders.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbContinueHeaders.Name = "cbContinueHeaders";
            this.cbContinueHeaders.Properties.Caption = "Add Category Headers Continued on Subsequent Pages ";
            this.cbContinueHeaders.Size = new System.Drawing.Size(410, 23);
            this.cbContinueHeaders.TabIndex = 5;
            // 
            // fscSectionsHeader
            // 
            this.fscSectionsHeader.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.fscSectionsHeader.Appearance.Options.UseBackColor = true;
            this.fscSectionsHeader.Location = new System.Drawing.Point(8, 0);
            this.fscSectionsHeader.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.fscSectionsHeader.Name = "fscSectionsHeader";
            this.fscSectionsHeader.Size = new System.Drawing.Size(417, 384);
            this.fscSectionsHeader.TabIndex = 0;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Controls.Add(this.tbTitle);
            this.accordionContentContainer2.Controls.Add(this.labelControl5);
            this.accordionContentContainer2.Controls.Add(this.cbTitle);
            this.accordionContentContainer2.Controls.Add(this.fscTitle);
            this.accordionContentContainer2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(452, 481);
            this.accordionContentContainer2.TabIndex = 0;
            // 
            // tbTitle
            // 
            this.tbTitle.EditValue = "TABLE OF AUTHORITIES";
            this.tbTitle.Location = new System.Drawing.Point(122, 38);
            this.tbTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(289, 26);
            this.tbTitle.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 43);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 19);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Title:";
            // 
            // cbTitle
            // 
            this.cbTitle.Location = new System.Drawing.Point(18, 2);
            this.cbTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbTitle.Name = "cbTitle";
            this.cbTitle.Properties.Caption = "Include Title";
            this.cbTitle.Size = new System.Drawing.Size(394, 23);
            this.cbTitle.TabIndex = 0;
            // 
            // fscTitle
            // 
            this.fscTitle.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.fscTitle.Appearance.Options.UseBackColor = true;
            this.fscTitle.Location = new System.Drawing.Point(3, 71);
            this.fscTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.fscTitle.Name = "fscTitle";
            this.fscTitle.Size = new System.Drawing.Size(417, 376);
            this.fscTitle.TabIndex = 2;
            // 
            // acPositioning
            // 
            this.acPositioning.Appearance.Normal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acPositioning.Appearance.Normal.Options.UseBackColor = true;
            this.acPositioning.ContentContainer = this.accordionContentContainer1;
            this.acPositioning.Expanded = true;
            this.acPositioning.Name = "acPositioning";
            this.acPositioning.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.acPositioning.Text = "Positioning";
            // 
            // acTitle
            // 
            this.acTitle.Appearance.Normal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acTitle.Appearance.Normal.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.acTitle.Appearance.Normal.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.acTitle.Appearance.Normal.Options.UseBackColor = true;
            this.acTitle.Appearance.Normal.Options.UseBorderColor = true;
            this.acTitle.ContentContainer = this.accordionContentContainer2;
            this.acTitle.Name = "acTitle";
            this.acTitle.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.acTitle.Text = "Title";
            // 
            // acSectionHeader
            // 
            this.acSectionHeader.ContentContainer = this.accordionContentContainer3;
            this.acSectionHeader.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Glyph),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Options),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Expander)});
            this.acSectionHeader.Name = "acSectionHeader";
            this.acSectionHeader.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.acSectionHeader.Text = "Section Heading Format";
            // 
            // acEntriesFormatting
            // 
            this.acEntriesFormatting.Appearance.Normal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acEntriesFormatting.Appearance.Normal.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.acEntriesFormatting.Appearance.Normal.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.acEntriesFormatting.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.acEntriesFormatting.Appearance.Normal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.acEntriesFormatting.Appearance.Normal.Options.UseBackColor = true;
            this.acEntriesFormatting.Appearance.Normal.Options.UseBorderColor = true;
            this.acEntriesFormatting.Appearance.Normal.Options.UseFont = true;
            this.acEntriesFormatting.Appearance.Normal.Options.UseForeColor = true;
            this.acEntriesFormatting.ContentContainer = this.accordionContentContainer5;
            this.acEntriesFormatting.Name = "acEntriesFormatting";
            this.acEntriesFormatting.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.acEntriesFormatting.Text = "Table Entries Format";
            // 
            // acLineBreaks
            // 
            this.acLineBreaks.Appearance.Normal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acLineBreaks.Appearance.Normal.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.acLineBreaks.Appearance.Normal.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.acLineBreaks.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.acLineBreaks.Appearance.Normal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.acLineBreaks.Appearance.Normal.Options.UseBackColor = true;
            this.acLineBreaks.Appearance.Normal.Options.UseBorderColor = true;
            this.acLineBreaks.Appearance.Normal.Options.UseFont = true;
            this.acLineBreaks.Appearance.Normal.Options.UseForeColor = true;
            this.acLineBreaks.ContentContainer = this.accordionContentContainer6;
            this.acLineBreaks.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Glyph),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Options),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Expander)});
            this.acLineBreaks.Name = "acLineBreaks";
            this.acLineBreaks.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.acLineBreaks.Text = "Line Breaks";
            // 
            // acPinCites
            // 
            this.acPinCites.ContentContainer = this.accordionContentContainer7;
            this.acPinCites.Name = "acPinCites";
            this.acPinCites.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.acPinCites.Text = "Pin Cites";
            // 
            // acSortOrder
            // 
            this.acSortOrder.ContentContainer = this.accordionContentContainer8;
            this.acSortOrder.Name = "acSortOrder";
            this.acSortOrder.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.acSortOrder.Text = "Entry Sort Order";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(330, 209);
            this.checkEdit1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(83, 23);
            this.checkEdit1.TabIndex = 4;
            // 
            // npFindOptions
            // 
            this.npFindOptions.Caption = "npFindOptions";
            this.npFindOptions.Controls.Add(this.acntlSections);
            this.npFindOptions.Controls.Add(this.labelControl2);
            this.npFindOptions.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.npFindOptions.Name = "npFindOptions";
            this.npFindOptions.Size = new System.Drawing.Size(469, 973);
            this.npFindOptions.Tag = "Document Options";
            // 
            // acntlSections
            // 
            this.acntlSections.Appearance.AccordionControl.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acntlSections.Appearance.AccordionControl.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.acntlSections.Appearance.AccordionControl.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.acntlSections.Appearance.AccordionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.acntlSections.Appearance.AccordionControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.acntlSections.Appearance.AccordionControl.Options.UseBackColor = true;
            this.acntlSections.Appearance.AccordionControl.Options.UseBorderColor = true;
            this.acntlSections.Appearance.AccordionControl.Options.UseFont = true;
            this.acntlSections.Appearance.AccordionControl.Options.UseForeColor = true;
            this.acntlSections.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acntlSections.Appearance.ItemWithContainer.Normal.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.acntlSections.Appearance.ItemWithContainer.Normal.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.acntlSections.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.acntlSections.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.acntlSections.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this.acntlSections.Appearance.ItemWithContainer.Normal.Options.UseBorderColor = true;
            this.acntlSections.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.acntlSections.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.acntlSections.Controls.Add(this.accordionContentContainer4);
            this.acntlSections.Controls.Add(this.accordionContentContainer9);
            this.acntlSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.acntlSections.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlElement2});
            this.acntlSections.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this.acntlSections.Location = new System.Drawing.Point(0, 0);
            this.acntlSections.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.acntlSections.Name = "acntlSections";
            this.acntlSections.Size = new System.Drawing.Size(469, 973);
            this.acntlSections.TabIndex = 1;
            // 
            // accordionContentContainer4
            // 
            this.accordionContentContainer4.Controls.Add(this.IdLookUpLabel);
            this.accordionContentContainer4.Controls.Add(this.seIdLookUpRange);
            this.accordionContentContainer4.Controls.Add(this.cbEnableIdProcessing);
            this.accordionContentContainer4.Name = "accordionContentContainer4";
            this.accordionContentContainer4.Size = new System.Drawing.Size(452, 79);
            this.accordionContentContainer4.TabIndex = 1;
            // 
            // IdLookUpLabel
            // 
            this.IdLookUpLabel.AutoSize = true;
            this.IdLookUpLabel.Location = new System.Drawing.Point(28, 46);
            this.IdLookUpLabel.Name = "IdLookUpLabel";
            this.IdLookUpLabel.Size = new System.Drawing.Size(129, 19);
            this.IdLookUpLabel.TabIndex = 2;
            this.IdLookUpLabel.Text = "Id\'s LookUp Range";
            // 
            // seIdLookUpRange
            // 
            this.seIdLookUpRange.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.seIdLookUpRange.Location = new System.Drawing.Point(235, 39);
            this.seIdLookUpRange.Name = "seIdLookUpRange";
            this.seIdLookUpRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seIdLookUpRange.Size = new System.Drawing.Size(88, 26);
            this.seIdLookUpRange.TabIndex = 1;
            // 
            // cbEnableIdProcessing
            // 
            this.cbEnableIdProcessing.Location = new System.Drawing.Point(15, 10);
            this.cbEnableIdProcessing.Name = "cbEnableIdProcessing";
            this.cbEnableIdProcessing.Properties.Caption = "Enable Id Processing";
            this.cbEnableIdProcessing.Size = new System.Drawing.Size(368, 23);
            this.cbEnableIdProcessing.TabIndex = 0;
            // 
            // accordionContentContainer9
            // 
            this.accordionContentContainer9.Controls.Add(this.cbeSkipLastUnit);
            this.accordionContentContainer9.Controls.Add(this.seSkipLastCount);
            this.accordionContentContainer9.Controls.Add(this.cbSkipLastEnabled);
            this.accordionContentContainer9.Controls.Add(this.cbeSkipFirstUnit);
            this.accordionContentContainer9.Controls.Add(this.seSkipFirstCount);
            this.accordionContentContainer9.Controls.Add(this.cbSkipFirstEnabled);
            this.accordionContentContainer9.Name = "accordionContentContainer9";
            this.accordionContentContainer9.Size = new System.Drawing.Size(452, 76);
            this.accordionContentContainer9.TabIndex = 3;
            // 
            // cbeSkipLastUnit
            // 
            this.cbeSkipLastUnit.EditValue = "pages";
            this.cbeSkipLastUnit.Location = new System.Drawing.Point(235, 43);
            this.cbeSkipLastUnit.Name = "cbeSkipLastUnit";
            this.cbeSkipLastUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSkipLastUnit.Properties.Items.AddRange(new object[] {
            "pages",
            "sections"});
            this.cbeSkipLastUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeSkipLastUnit.Size = new System.Drawing.Size(90, 26);
            this.cbeSkipLastUnit.TabIndex = 7;
            // 
            // seSkipLastCount
            // 
            this.seSkipLastCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seSkipLastCount.Location = new System.Drawing.Point(184, 43);
            this.seSkipLastCount.Name = "seSkipLastCount";
            this.seSkipLastCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seSkipLastCount.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.seSkipLastCount.Size = new System.Drawing.Size(45, 26);
            this.seSkipLastCount.TabIndex = 6;
            // 
            // cbSkipLastEnabled
            // 
            this.cbSkipLastEnabled.Location = new System.Drawing.Point(15, 44);
            this.cbSkipLastEnabled.Name = "cbSkipLastEnabled";
            this.cbSkipLastEnabled.Properties.Caption = "Do not scan the last";
            this.cbSkipLastEnabled.Size = new System.Drawing.Size(163, 23);
            this.cbSkipLastEnabled.TabIndex = 5;
            // 
            // cbeSkipFirstUnit
            // 
            this.cbeSkipFirstUnit.EditValue = "pages";
            this.cbeSkipFirstUnit.Location = new System.Drawing.Point(235, 11);
            this.cbeSkipFirstUnit.Name = "cbeSkipFirstUnit";
            this.cbeSkipFirstUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSkipFirstUnit.Properties.Items.AddRange(new object[] {
            "pages",
            "sections"});
            this.cbeSkipFirstUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeSkipFirstUnit.Size = new System.Drawing.Size(90, 26);
            this.cbeSkipFirstUnit.TabIndex = 4;
            // 
            // seSkipFirstCount
            // 
            this.seSkipFirstCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seSkipFirstCount.Location = new System.Drawing.Point(184, 11);
            this.seSkipFirstCount.Name = "seSkipFirstCount";
            this.seSkipFirstCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seSkipFirstCount.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.seSkipFirstCount.Size = new System.Drawing.Size(45, 26);
            this.seSkipFirstCount.TabIndex = 3;
            // 
            // cbSkipFirstEnabled
            // 
            this.cbSkipFirstEnabled.Location = new System.Drawing.Point(15, 12);
            this.cbSkipFirstEnabled.Name = "cbSkipFirstEnabled";
            this.cbSkipFirstEnabled.Properties.Caption = "Do not scan the first ";
            this.cbSkipFirstEnabled.Size = new System.Drawing.Size(163, 23);
            this.cbSkipFirstEnabled.TabIndex = 1;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.ContentContainer = this.accordionContentContainer4;
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Glyph),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Options),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Expander)});
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.accordionControlElement1.Text = "Id Processing";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.ContentContainer = this.accordionContentContainer9;
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.accordionControlElement2.Text = "Exclude scanning ends of the document";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8651, 12662);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(87, 19);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "labelControl2";
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "character_bold.ico");
            this.imageCollection.Images.SetKeyName(1, "character_bold_small.ico");
            this.imageCollection.Images.SetKeyName(2, "character_change_case.ico");
            this.imageCollection.Images.SetKeyName(3, "character_change_case_small.ico");
            this.imageCollection.Images.SetKeyName(4, "character_italic.ico");
            this.imageCollection.Images.SetKeyName(5, "character_italic_small.ico");
            this.imageCollection.Images.SetKeyName(6, "character_underline.ico");
            this.imageCollection.Images.SetKeyName(7, "character_underline_small.ico");
            this.imageCollection.Images.SetKeyName(8, "font_grow.ico");
            this.imageCollection.Images.SetKeyName(9, "font_shrink.ico");
            this.imageCollection.Images.SetKeyName(10, "list_bullets.ico");
            this.imageCollection.Images.SetKeyName(11, "list_multilevel.ico");
            this.imageCollection.Images.SetKeyName(12, "list_numbers.ico");
            this.imageCollection.Images.SetKeyName(13, "paragraph_align_center.ico");
            this.imageCollection.Images.SetKeyName(14, "paragraph_align_justified.ico");
            this.imageCollection.Images.SetKeyName(15, "paragraph_align_left.ico");
            this.imageCollection.Images.SetKeyName(16, "paragraph_align_right.ico");
            this.imageCollection.Images.SetKeyName(17, "paragraph_marker.ico");
            this.imageCollection.Images.SetKeyName(18, "paragraph_marker_small.ico");
            this.imageCollection.Images.SetKeyName(19, "paragraph_spacing_after.ico");
            this.imageCollection.Images.SetKeyName(20, "paragraph_spacing_before.ico");
            // 
            // FormatTOAControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nfFormatTOA);
            this.Controls.Add(this.onbFormatTOA);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FormatTOAControl";
            this.Size = new System.Drawing.Size(469, 1005);
            ((System.ComponentModel.ISupportInitialize)(this.onbFormatTOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nfFormatTOA)).EndInit();
            this.nfFormatTOA.ResumeLayout(false);
            this.npTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.acntlTable)).EndInit();
            this.acntlTable.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            this.accordionContentContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgTOAPosition.Properties)).EndInit();
            this.accordionContentContainer8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgEntrySortOrder.Properties)).EndInit();
            this.accordionContentContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSubgroupStatutesAndRules.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsePassim.Properties)).EndInit();
            this.accordionContentContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakAfterCitation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakBeforeEachCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakBeforePetitionHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesLineBreakAfterTitle.Properties)).EndInit();
            this.accordionContentContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbEntriesRemovePinCites.Properties)).EndInit();
            this.accordionContentContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbContinueHeaders.Properties)).EndInit();
            this.accordionContentContainer2.ResumeLayout(false);
            this.accordionContentContainer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.npFindOptions.ResumeLayout(false);
            this.npFindOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acntlSections)).EndInit();
            this.acntlSections.ResumeLayout(false);
            this.accordionContentContainer4.ResumeLayout(false);
            this.accordionContentContainer4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seIdLookUpRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableIdProcessing.Properties)).EndInit();
            this.accordionContentContainer9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkipLastUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSkipLastCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkipLastEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkipFirstUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSkipFirstCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkipFirstEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.Navigation.OfficeNavigationBar onbFormatTOA;
        private DevExpress.XtraBars.Navigation.NavigationBarItem nbiTableOptions;
        private DevExpress.XtraBars.Navigation.NavigationBarItem nbiFindOptions;
        private DevExpress.XtraBars.Navigation.NavigationFrame nfFormatTOA;
        private DevExpress.XtraBars.Navigation.NavigationPage npTable;
        private DevExpress.XtraBars.Navigation.NavigationPage npFindOptions;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraBars.Navigation.AccordionControl acntlTable;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acPositioning;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.RadioGroup RgTOAPosition
        {
            get { return this.rgTOAPosition; }
        }
        private DevExpress.XtraEditors.RadioGroup rgTOAPosition;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acTitle;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer2;
        private DevExpress.XtraEditors.CheckEdit cbTitle;

        public DevExpress.XtraEditors.CheckEdit CbTitle
        {
            get { return this.cbTitle; }
        }

        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit tbTitle;

        public DevExpress.XtraEditors.TextEdit TbTitle
        {
            get { return this.tbTitle; }
        }

        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraBars.Navigation.AccordionControl acntlSections;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acSectionHeader;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer5;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer6;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acEntriesFormatting;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acLineBreaks;
        private FontAndStyleControl fscTitle;

        public FontAndStyleControl FscTitle
        {
            get { return this.fscTitle; }
        }

        private FontAndStyleControl fscSectionsHeader;

        public FontAndStyleControl FscSectionsHeader
        {
            get { return this.fscSectionsHeader; }
        }

        private FontAndStyleControl fscEntries;

        public FontAndStyleControl FscEntries
        {
            get { return this.fscEntries; }
        }

        private DevExpress.XtraEditors.CheckEdit cbEntriesLineBreakAfterCitation;
        private DevExpress.XtraEditors.CheckEdit cbEntriesLineBreakBeforeEachCase;
        private DevExpress.XtraEditors.CheckEdit cbEntriesLineBreakBeforePetitionHistory;
        private DevExpress.XtraEditors.CheckEdit cbEntriesLineBreakAfterTitle;
        private DevExpress.XtraEditors.CheckEdit cbEntriesRemovePinCites;

        public DevExpress.XtraEditors.CheckEdit CbEntriesLineBreakAfterTitle
        {
            get { return this.cbEntriesLineBreakAfterTitle; }
        }

        public DevExpress.XtraEditors.CheckEdit CbEntriesLineBreakBeforePetitionHistory
        {
            get { return this.cbEntriesLineBreakBeforePetitionHistory; }
        }

        public DevExpress.XtraEditors.CheckEdit CbEntriesLineBreakBeforeEachCase
        {
            get { return this.cbEntriesLineBreakBeforeEachCase; }
        }

        public DevExpress.XtraEditors.CheckEdit CbEntriesLineBreakAfterCitation
        {
            get { return this.cbEntriesLineBreakAfterCitation; }
        }

        public DevExpress.XtraEditors.CheckEdit CbRemovePinCitesInTOA
        {
            get { return this.cbEntriesRemovePinCites; }
        }

        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer7;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acPinCites;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit cbUsePassim;
        private DevExpress.XtraEditors.CheckEdit cbContinueHeaders;
        private DevExpress.XtraEditors.CheckEdit cbSubgroupStatutesAndRules;

        public DevExpress.XtraEditors.CheckEdit CbUsePassim
        {
            get { return this.cbUsePassim; }
        }

        public DevExpress.XtraEditors.CheckEdit CbContinueHeaders
        {
            get { return this.cbContinueHeaders; }
        }

        public DevExpress.XtraEditors.CheckEdit CbSubgroupStatutesAndRules
        {
            get { return this.cbSubgroupStatutesAndRules; }
        }

        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer4;
        private DevExpress.XtraEditors.CheckEdit cbEnableIdProcessing;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer8;
        private DevExpress.XtraEditors.RadioGroup rgEntrySortOrder;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acSortOrder;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer9;
        private DevExpress.XtraEditors.CheckEdit cbSkipFirstEnabled;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraEditors.SpinEdit seSkipFirstCount;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSkipFirstUnit;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSkipLastUnit;
        private DevExpress.XtraEditors.SpinEdit seSkipLastCount;
        private DevExpress.XtraEditors.CheckEdit cbSkipLastEnabled;

        public DevExpress.XtraEditors.RadioGroup RgEntrySortOrder
        {
            get { return this.rgEntrySortOrder; }
        }

        public DevExpress.XtraEditors.CheckEdit CbEnableIdProcessing
        {
            get { return this.cbEnableIdProcessing; }
        }

        public DevExpress.XtraEditors.CheckEdit CbSkipFirstEnabled
        {
            get { return this.cbSkipFirstEnabled; }
        }

        public DevExpress.XtraEditors.SpinEdit SeSkipFirstCount
        {
            get { return this.seSkipFirstCount; }
        }
        public DevExpress.XtraEditors.SpinEdit SeIdLookUpRange
        {
            get { return this.seIdLookUpRange; }
        }

        public DevExpress.XtraEditors.ComboBoxEdit CbeSkipFirstUnit
        {
            get { return this.cbeSkipFirstUnit; }
        }

        public DevExpress.XtraEditors.CheckEdit CbSkipLastEnabled
        {
            get { return this.cbSkipLastEnabled; }
        }

        public DevExpress.XtraEditors.SpinEdit SeSkipLastCount
        {
            get { return this.seSkipLastCount; }
        }

        public DevExpress.XtraEditors.ComboBoxEdit CbeSkipLastUnit
        {
            get { return this.cbeSkipLastUnit; }
        }
        private DevExpress.XtraEditors.SpinEdit seIdLookUpRange;
        private System.Windows.Forms.Label IdLookUpLabel;
    }
}
