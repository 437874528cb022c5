/*
 * Turns a two-page toolbar into events for its host, doing no work of its own on the citations.
 * One page has the view controls: Select All, Reorder, Move, a delete picture and Add Authority.
 * The other page has the exception controls: Select All, Ignore Selected and Resolve Exceptions.
 * The host switches pages with SetActiveView and SetExceptionView, shows or hides view controls
 * through the Enable properties, and sets the view Select All box through SetCheck, ClearCheck or
 * IsAllChecked. Those three hold IgnoreCheckClick while they run, so the change is not sent back.
 * Reorder is a toggle whose state is kept in IsEnable and shown only by the button's colours.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraEditors.ButtonPanel;
using System.Windows.Forms;
using TOAAddInGlobals;

namespace CalvoVo.Controls
{
    public class TabPageCommandBarControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised by both Select All boxes with 0 as the first argument and 1 or 0 as the second.
        /// Subscribers must handle it from either page.
        /// </summary>
        public event TOAGlobal.EnabledEventHandler OnSelectAllClick = null;
        public event TOAGlobal.EnabledEventHandler OnDeleteCitationClick = null;
        /// <summary>
        /// Raised with (0, 0). Delete and move send the same arguments, so the host can tell these
        /// clicks apart only by which event it subscribed to.
        /// </summary>
        public event TOAGlobal.EnabledEventHandler OnAddAuthorityClick = null;
        public event TOAGlobal.EnabledEventHandler OnMoveCitationClick = null;
        /// <summary>
        /// Receives true when reorder mode is switched on and false when it is switched off.
        /// </summary>
        public event TOAGlobal.ReorderCitationEventHandler OnReorderCitationClick = null;
        /// <summary>
        /// These two are raised with the null-conditional operator, so a click with no subscriber
        /// does nothing.
        /// </summary>
        public event EventHandler OnResolveCitations = null;
        public event EventHandler OnIgnoreCitations = null;
        /// <summary>
        /// Only the constructor and btnReorder_Click write this field. Hiding the button through
        /// BtnReorderEnable or switching pages does not reset it, so a pending reorder state
        /// survives both.
        /// </summary>
        private bool IsEnable = false;

        /// <summary>
        /// Hidden from the designer's property grid so the flag is never serialized into designer
        /// code. It is meant to be true only briefly, while a check box is set from code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IgnoreCheckClick { get; set; } = false;

        public TabPageCommandBarControl()
        {
            InitializeComponent();
            // IsEnable starts false, so this block always runs once here. It draws the Reorder
            // button dark-on-white over the designer's white-on-dark colours and arms
            // btnReorder_Click so the first click means "turn reorder on".
            if (IsEnable == false)
            {
                btnReorder.ForeColor = System.Drawing.Color.FromArgb(13, 60, 90);
                btnReorder.BackColor = System.Drawing.Color.White;
                IsEnable = true;
            }
        }

        /// <code>SetCheck</code> Method
        /// <param name="">No Parameters</param>
        /// <summary>
        /// Checks the Select All Box
        /// </summary>
        public void SetCheck()
        {
            // Setting Checked raises CheckStateChanged, and that handler reports to the host
            // unless IgnoreCheckClick is set. The flag is raised around the change so a
            // programmatic check is not reported back as a user click.
            IgnoreCheckClick = true;
            CheckViewSelectAll.Checked = true;
            IgnoreCheckClick = false;
        }

        /// <code>ClearCheck</code> Method
        /// <param name="">No Parameters</param>
        /// <summary>
        /// Un-Checks the select all box
        /// </summary>
        public void ClearCheck()
        {
            // Mirrors SetCheck with the opposite value. It only affects the view page's box; the
            // exceptions page's box is never set from code.
            IgnoreCheckClick = true;
            CheckViewSelectAll.Checked = false;
            IgnoreCheckClick = false;
        }

        /// <code>BtnReorderEnable</code> Property
        /// <summary>
        /// Returns if the Reorder button is visible
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool BtnReorderEnable
        {
            // The Enable properties control visibility, not Enabled. A hidden docked button's
            // panel keeps its space, so the neighbouring controls do not shift.
            get { return btnReorder.Visible; }
            set { btnReorder.Visible = value; }
        }

        /// <code>BtnMoveEnable</code> Property
        /// <summary>
        /// Returns if the Move button is visible
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool BtnMoveEnable
        {
            get { return btnMove.Visible; }
            set { btnMove.Visible = value; }
        }

        /// <code>BtnAddAuthorityEnable</code> Property
        /// <summary>
        /// Returns if the Add Authority button is visible
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool BtnAddAuthorityEnable
        {
            get { return btnAddAuthority.Visible; }
            set { btnAddAuthority.Visible = value; }
        }

        /// <code>BtnPicBoxDeleteEnable</code> Property
        /// <summary>
        /// Returns if the View Delete Picture Box is visible
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool BtnPicBoxDeleteEnable
        {
            // Covers only the view page's delete picture. The exceptions page has its own picture
            // box, which no property here shows or hides.
            get { return PictureDeleteView.Visible; }
            set { PictureDeleteView.Visible = value; }
        }

        public bool IsAllChecked
        {
            set
            {
                // Same guard as SetCheck and ClearCheck: the host can mirror its own selection
                // state here without getting OnSelectAllClick back. There is no getter, so the
                // current state is read nowhere through this property.
                IgnoreCheckClick = true;
                CheckViewSelectAll.Checked = value;
                IgnoreCheckClick = false;
            }
        }

        /// <code>SetActiveView</code> Method
        /// <param name="">No Parameters</param>
        /// <summary>
        /// Sets select view to tab page
        /// </summary>
        public void SetActiveView()
        {
            // The tab headers are hidden, so these two methods are the only way to switch between
            // the view page and the exceptions page. Refresh repaints the newly selected page at
            // once.
            TabCommandBarPages.SelectedTabPage = TabPageShow;
            TabCommandBarPages.Refresh();
        }

        /// <code>SetExceptionView</code> Method
        /// <param name="">No Parameters</param>
        /// <summary>
        /// Sets exceptions view to tab page
        /// </summary>
        public void SetExceptionView()
        {
            // Leaves the view page's controls and the reorder state as they are, so returning with
            // SetActiveView shows them unchanged.
            TabCommandBarPages.SelectedTabPage = TabPageExceptions;
            TabCommandBarPages.Refresh();
        }

        /// <code>DeleteCitation</code> Method
        /// <param name="">No Parameters</param>
        /// <summary>
        /// Removes Citation(s) from document
        /// </summary>
        private void DeleteCitation()
        {
            // The event is invoked without a null check, so a handler must be attached before the
            // delete picture can be clicked. The same holds for AddCitation, MoveCitation and
            // ReorderCitation.
            OnDeleteCitationClick(0, 0);
        }

        /// <code>AddCitation</code> Method
        /// <param name="">No Parameters</param>
        /// <summary>
        /// Calls add citations function
        /// </summary>
        private void AddCitation()
        {
            OnAddAuthorityClick(0, 0);
        }

        /// <code>MoveCitation</code> Method
        /// <param name="">No Parameters</param>
        /// <summary>
        /// Calls move citations function
        /// </summary>
        private void MoveCitation()
        {
            OnMoveCitationClick(0, 0);
        }

        /// <code>ReorderCitation</code> Method
        /// <param name="IsEnabled">Whether reorder mode is switched on</param>
        /// <summary>
        /// Calls reorder citations function
        /// </summary>
        private void ReorderCitation(bool IsEnabled)
        {
            // Passes the toggle's new state straight through. The caller has already swapped the
            // colours and IsEnable before the host runs.
            OnReorderCitationClick(IsEnabled);
        }

        private void btnAddAuthority_Click(object sender, EventArgs e)
        {
            AddCitation();
        }

        private void btnReorder_Click(object sender, EventArgs e)
        {
            // IsEnable is true while reorder mode is off, so this branch switches reorder on: the
            // button takes the inverted colours (white on dark) and the host gets true. The else
            // branch restores the constructor's look and sends false.
            if (IsEnable)
            {
                btnReorder.ForeColor = System.Drawing.Color.White;
                btnReorder.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
                IsEnable = false;
                ReorderCitation(true);
            }
            else
            {
                btnReorder.ForeColor = System.Drawing.Color.FromArgb(13, 60, 90);
                btnReorder.BackColor = System.Drawing.Color.White;
                IsEnable = true;
                ReorderCitation(false);
            }
        }

        private void CheckSelectViewAll_CheckStateChanged(object sender, EventArgs e)
        {
            // A user toggle sends 1 for checked and 0 for unchecked as the second argument. The
            // first argument is always 0.
            if (!IgnoreCheckClick)
                OnSelectAllClick?.Invoke(0, CheckViewSelectAll.Checked ? 1 : 0);
        }

        private void CheckSelectExceptionsAll_CheckStateChanged(object sender, EventArgs e)
        {
            // This box raises the same OnSelectAllClick event as the view page's box, with the
            // same 0/1 encoding. The host cannot tell from the arguments which page sent it.
            // IgnoreCheckClick is not consulted here.
            OnSelectAllClick?.Invoke(0, CheckSelectExceptionsAll.Checked ? 1 : 0);
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            MoveCitation();
        }

        private void picBoxDelete_Click(object sender, EventArgs e)
        {
            DeleteCitation();
        }

        private void ButtonIgnoreExceptions_Click(object sender, EventArgs e)
        {
            // Forwards the Ignore Selected button as sender, the same way the resolve handler
            // does.
            OnIgnoreCitations?.Invoke(sender, e);
        }

        private void ButtonResolveExceptions_Click(object sender, EventArgs e)
        {
            // The resolve button's sender and args are passed on unchanged, so the host's handler
            // sees the button as sender.
            OnResolveCitations?.Invoke(sender, e);
        }

        /// <summary>
        /// InitializeComponent never assigns a container here, so this stays null and Dispose skips
        /// its first block.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components only holds objects created through the designer container. Child controls
            // are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last one added to the first. The add order
        /// therefore fixes the left-to-right placement on the view page: Select All at 0 (width
        /// 105), Reorder at 105 (120), Move at 225 (120) and delete at 345 (39). Add Authority is
        /// docked right at 730 − 120 = 610. The exceptions page works the same way: Select All at
        /// 0, Ignore at 105, delete at 265, and Resolve docked right at 555. Each BeginInit or
        /// SuspendLayout is paired with an EndInit or ResumeLayout at the end, so layout runs once
        /// after all properties are set. The pages are 730×47, six pixels smaller each way than the
        /// 736×53 tab control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPageCommandBarControl));
            this.CheckSelectExceptionsAll = new DevExpress.XtraEditors.CheckEdit();
            this.PanelExceptionMenu = new DevExpress.XtraEditors.PanelControl();
            this.PanelResolveExceptions = new DevExpress.XtraEditors.PanelControl();
            this.ButtonResolveExceptions = new System.Windows.Forms.Button();
            this.PictureDeleteException = new System.Windows.Forms.PictureBox();
            this.PanelIgnoreSelected = new DevExpress.XtraEditors.PanelControl();
            this.ButtonIgnoreExceptions = new System.Windows.Forms.Button();
            this.PanelExceptionSelectAll = new DevExpress.XtraEditors.PanelControl();
            this.PanelViewMenu = new DevExpress.XtraEditors.PanelControl();
            this.PanelAddAuthority = new DevExpress.XtraEditors.PanelControl();
            this.btnAddAuthority = new System.Windows.Forms.Button();
            this.PictureDeleteView = new System.Windows.Forms.PictureBox();
            this.PanelViewMove = new DevExpress.XtraEditors.PanelControl();
            this.btnMove = new System.Windows.Forms.Button();
            this.PanelViewReorder = new DevExpress.XtraEditors.PanelControl();
            this.btnReorder = new System.Windows.Forms.Button();
            this.PanelViewSelectAll = new DevExpress.XtraEditors.PanelControl();
            this.CheckViewSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.TabCommandBarPages = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageShow = new DevExpress.XtraTab.XtraTabPage();
            this.TabPageExceptions = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.CheckSelectExceptionsAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExceptionMenu)).BeginInit();
            this.PanelExceptionMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelResolveExceptions)).BeginInit();
            this.PanelResolveExceptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureDeleteException)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelIgnoreSelected)).BeginInit();
            this.PanelIgnoreSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExceptionSelectAll)).BeginInit();
            this.PanelExceptionSelectAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewMenu)).BeginInit();
            this.PanelViewMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelAddAuthority)).BeginInit();
            this.PanelAddAuthority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureDeleteView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewMove)).BeginInit();
            this.PanelViewMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewReorder)).BeginInit();
            this.PanelViewReorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewSelectAll)).BeginInit();
            this.PanelViewSelectAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckViewSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabCommandBarPages)).BeginInit();
            this.TabCommandBarPages.SuspendLayout();
            this.TabPageShow.SuspendLayout();
            this.TabPageExceptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // CheckSelectExceptionsAll
            // 
            this.CheckSelectExceptionsAll.Location = new System.Drawing.Point(4, 12);
            this.CheckSelectExceptionsAll.Name = "CheckSelectExceptionsAll";
            this.CheckSelectExceptionsAll.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.CheckSelectExceptionsAll.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            this.CheckSelectExceptionsAll.Properties.Appearance.Options.UseBackColor = true;
            this.CheckSelectExceptionsAll.Properties.Appearance.Options.UseFont = true;
            this.CheckSelectExceptionsAll.Properties.Caption = "Select All";
            this.CheckSelectExceptionsAll.Size = new System.Drawing.Size(95, 23);
            this.CheckSelectExceptionsAll.TabIndex = 0;
            this.CheckSelectExceptionsAll.CheckStateChanged += new System.EventHandler(this.CheckSelectExceptionsAll_CheckStateChanged);
            // 
            // PanelExceptionMenu
            // 
            this.PanelExceptionMenu.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.PanelExceptionMenu.Appearance.Options.UseBackColor = true;
            this.PanelExceptionMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelExceptionMenu.Controls.Add(this.PanelResolveExceptions);
            this.PanelExceptionMenu.Controls.Add(this.PictureDeleteException);
            this.PanelExceptionMenu.Controls.Add(this.PanelIgnoreSelected);
            this.PanelExceptionMenu.Controls.Add(this.PanelExceptionSelectAll);
            this.PanelExceptionMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelExceptionMenu.Location = new System.Drawing.Point(0, 0);
            this.PanelExceptionMenu.Name = "PanelExceptionMenu";
            this.PanelExceptionMenu.Size = new System.Drawing.Size(730, 47);
            this.PanelExceptionMenu.TabIndex = 2;
            // 
            // PanelResolveExceptions
            // 
            this.PanelResolveExceptions.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.PanelResolveExceptions.Appearance.Options.UseBackColor = true;
            this.PanelResolveExceptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelResolveExceptions.Controls.Add(this.ButtonResolveExceptions);
            this.PanelResolveExceptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelResolveExceptions.Location = new System.Drawing.Point(555, 0);
            this.PanelResolveExceptions.Name = "PanelResolveExceptions";
            this.PanelResolveExceptions.Size = new System.Drawing.Size(175, 47);
            this.PanelResolveExceptions.TabIndex = 14;
            // 
            // ButtonResolveExceptions
            // 
            this.ButtonResolveExceptions.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            this.ButtonResolveExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonResolveExceptions.Font = new System.Drawing.Font("Calibri", 12F);
            this.ButtonResolveExceptions.ForeColor = System.Drawing.Color.White;
            this.ButtonResolveExceptions.Location = new System.Drawing.Point(0, 0);
            this.ButtonResolveExceptions.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonResolveExceptions.Name = "ButtonResolveExceptions";
            this.ButtonResolveExceptions.Size = new System.Drawing.Size(175, 47);
            this.ButtonResolveExceptions.TabIndex = 2;
            this.ButtonResolveExceptions.Text = "Resolve Exceptions";
            this.ButtonResolveExceptions.UseVisualStyleBackColor = false;
            this.ButtonResolveExceptions.Click += new System.EventHandler(this.ButtonResolveExceptions_Click);
            // 
            // PictureDeleteException
            // 
            this.PictureDeleteException.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureDeleteException.Image = ((System.Drawing.Image)(resources.GetObject("PictureDeleteException.Image")));
            this.PictureDeleteException.Location = new System.Drawing.Point(265, 0);
            this.PictureDeleteException.Margin = new System.Windows.Forms.Padding(2);
            this.PictureDeleteException.Name = "PictureDeleteException";
            this.PictureDeleteException.Size = new System.Drawing.Size(39, 47);
            this.PictureDeleteException.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureDeleteException.TabIndex = 13;
            this.PictureDeleteException.TabStop = false;
            // 
            // PanelIgnoreSelected
            // 
            this.PanelIgnoreSelected.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelIgnoreSelected.Controls.Add(this.ButtonIgnoreExceptions);
            this.PanelIgnoreSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelIgnoreSelected.Location = new System.Drawing.Point(105, 0);
            this.PanelIgnoreSelected.Name = "PanelIgnoreSelected";
            this.PanelIgnoreSelected.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.PanelIgnoreSelected.Size = new System.Drawing.Size(160, 47);
            this.PanelIgnoreSelected.TabIndex = 1;
            // 
            // ButtonIgnoreExceptions
            // 
            this.ButtonIgnoreExceptions.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            this.ButtonIgnoreExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonIgnoreExceptions.Font = new System.Drawing.Font("Calibri", 12F);
            this.ButtonIgnoreExceptions.ForeColor = System.Drawing.Color.White;
            this.ButtonIgnoreExceptions.Location = new System.Drawing.Point(5, 0);
            this.ButtonIgnoreExceptions.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonIgnoreExceptions.Name = "ButtonIgnoreExceptions";
            this.ButtonIgnoreExceptions.Size = new System.Drawing.Size(150, 47);
            this.ButtonIgnoreExceptions.TabIndex = 1;
            this.ButtonIgnoreExceptions.Text = "Ignore Selected";
            this.ButtonIgnoreExceptions.UseVisualStyleBackColor = false;
            this.ButtonIgnoreExceptions.Click += new System.EventHandler(this.ButtonIgnoreExceptions_Click);
            // 
            // PanelExceptionSelectAll
            // 
            this.PanelExceptionSelectAll.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelExceptionSelectAll.Controls.Add(this.CheckSelectExceptionsAll);
            this.PanelExceptionSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelExceptionSelectAll.Location = new System.Drawing.Point(0, 0);
            this.PanelExceptionSelectAll.Name = "PanelExceptionSelectAll";
            this.PanelExceptionSelectAll.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.PanelExceptionSelectAll.Size = new System.Drawing.Size(105, 47);
            this.PanelExceptionSelectAll.TabIndex = 0;
            // 
            // PanelViewMenu
            // 
            this.PanelViewMenu.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.PanelViewMenu.Appearance.Options.UseBackColor = true;
            this.PanelViewMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelViewMenu.Controls.Add(this.PanelAddAuthority);
            this.PanelViewMenu.Controls.Add(this.PictureDeleteView);
            this.PanelViewMenu.Controls.Add(this.PanelViewMove);
            this.PanelViewMenu.Controls.Add(this.PanelViewReorder);
            this.PanelViewMenu.Controls.Add(this.PanelViewSelectAll);
            this.PanelViewMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelViewMenu.Location = new System.Drawing.Point(0, 0);
            this.PanelViewMenu.Name = "PanelViewMenu";
            this.PanelViewMenu.Size = new System.Drawing.Size(730, 47);
            this.PanelViewMenu.TabIndex = 3;
            // 
            // PanelAddAuthority
            // 
            this.PanelAddAuthority.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelAddAuthority.Controls.Add(this.btnAddAuthority);
            this.PanelAddAuthority.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelAddAuthority.Location = new System.Drawing.Point(610, 0);
            this.PanelAddAuthority.Name = "PanelAddAuthority";
            this.PanelAddAuthority.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.PanelAddAuthority.Size = new System.Drawing.Size(120, 47);
            this.PanelAddAuthority.TabIndex = 15;
            // 
            // btnAddAuthority
            // 
            this.btnAddAuthority.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            this.btnAddAuthority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddAuthority.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnAddAuthority.ForeColor = System.Drawing.Color.White;
            this.btnAddAuthority.Location = new System.Drawing.Point(5, 0);
            this.btnAddAuthority.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddAuthority.Name = "btnAddAuthority";
            this.btnAddAuthority.Size = new System.Drawing.Size(115, 47);
            this.btnAddAuthority.TabIndex = 4;
            this.btnAddAuthority.Text = "+ Authority";
            this.btnAddAuthority.UseVisualStyleBackColor = false;
            this.btnAddAuthority.Click += new System.EventHandler(this.btnAddAuthority_Click);
            // 
            // PictureDeleteView
            // 
            this.PictureDeleteView.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureDeleteView.Image = ((System.Drawing.Image)(resources.GetObject("PictureDeleteView.Image")));
            this.PictureDeleteView.Location = new System.Drawing.Point(345, 0);
            this.PictureDeleteView.Margin = new System.Windows.Forms.Padding(2);
            this.PictureDeleteView.Name = "PictureDeleteView";
            this.PictureDeleteView.Size = new System.Drawing.Size(39, 47);
            this.PictureDeleteView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureDeleteView.TabIndex = 14;
            this.PictureDeleteView.TabStop = false;
            this.PictureDeleteView.Click += new System.EventHandler(this.picBoxDelete_Click);
            // 
            // PanelViewMove
            // 
            this.PanelViewMove.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelViewMove.Controls.Add(this.btnMove);
            this.PanelViewMove.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelViewMove.Location = new System.Drawing.Point(225, 0);
            this.PanelViewMove.Name = "PanelViewMove";
            this.PanelViewMove.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.PanelViewMove.Size = new System.Drawing.Size(120, 47);
            this.PanelViewMove.TabIndex = 3;
            // 
            // btnMove
            // 
            this.btnMove.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            this.btnMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMove.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnMove.ForeColor = System.Drawing.Color.White;
            this.btnMove.Location = new System.Drawing.Point(5, 0);
            this.btnMove.Margin = new System.Windows.Forms.Padding(2);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(110, 47);
            this.btnMove.TabIndex = 2;
            this.btnMove.Text = "Move";
            this.btnMove.UseVisualStyleBackColor = false;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // PanelViewReorder
            // 
            this.PanelViewReorder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelViewReorder.Controls.Add(this.btnReorder);
            this.PanelViewReorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelViewReorder.Location = new System.Drawing.Point(105, 0);
            this.PanelViewReorder.Name = "PanelViewReorder";
            this.PanelViewReorder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.PanelViewReorder.Size = new System.Drawing.Size(120, 47);
            this.PanelViewReorder.TabIndex = 2;
            // 
            // btnReorder
            // 
            this.btnReorder.BackColor = System.Drawing.Color.FromArgb(13, 60, 90);
            this.btnReorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReorder.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnReorder.ForeColor = System.Drawing.Color.White;
            this.btnReorder.Location = new System.Drawing.Point(5, 0);
            this.btnReorder.Margin = new System.Windows.Forms.Padding(2);
            this.btnReorder.Name = "btnReorder";
            this.btnReorder.Size = new System.Drawing.Size(110, 47);
            this.btnReorder.TabIndex = 1;
            this.btnReorder.Text = "Reorder";
            this.btnReorder.UseVisualStyleBackColor = false;
            this.btnReorder.Click += new System.EventHandler(this.btnReorder_Click);
            // 
            // PanelViewSelectAll
            // 
            this.PanelViewSelectAll.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelViewSelectAll.Controls.Add(this.CheckViewSelectAll);
            this.PanelViewSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelViewSelectAll.Location = new System.Drawing.Point(0, 0);
            this.PanelViewSelectAll.Name = "PanelViewSelectAll";
            this.PanelViewSelectAll.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.PanelViewSelectAll.Size = new System.Drawing.Size(105, 47);
            this.PanelViewSelectAll.TabIndex = 1;
            // 
            // CheckViewSelectAll
            // 
            this.CheckViewSelectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckViewSelectAll.Location = new System.Drawing.Point(10, 0);
            this.CheckViewSelectAll.Name = "CheckViewSelectAll";
            this.CheckViewSelectAll.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.CheckViewSelectAll.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            this.CheckViewSelectAll.Properties.Appearance.Options.UseBackColor = true;
            this.CheckViewSelectAll.Properties.Appearance.Options.UseFont = true;
            this.CheckViewSelectAll.Properties.Caption = "Select All";
            this.CheckViewSelectAll.Size = new System.Drawing.Size(95, 47);
            this.CheckViewSelectAll.TabIndex = 0;
            this.CheckViewSelectAll.CheckStateChanged += new System.EventHandler(this.CheckSelectViewAll_CheckStateChanged);
            // 
            // TabCommandBarPages
            // 
            this.TabCommandBarPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCommandBarPages.Location = new System.Drawing.Point(0, 0);
            this.TabCommandBarPages.Name = "TabCommandBarPages";
            this.TabCommandBarPages.SelectedTabPage = this.TabPageShow;
            this.TabCommandBarPages.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.TabCommandBarPages.Size = new System.Drawing.Size(736, 53);
            this.TabCommandBarPages.TabIndex = 0;
            this.TabCommandBarPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageShow,
            this.TabPageExceptions});
            // 
            // TabPageShow
            // 
            this.TabPageShow.Appearance.PageClient.BackColor = System.Drawing.Color.LightGray;
            this.TabPageShow.Appearance.PageClient.Options.UseBackColor = true;
            this.TabPageShow.Controls.Add(this.PanelViewMenu);
            this.TabPageShow.Name = "TabPageShow";
            this.TabPageShow.Size = new System.Drawing.Size(730, 47);
            // 
            // TabPageExceptions
            // 
            this.TabPageExceptions.Appearance.PageClient.BackColor = System.Drawing.Color.LightGray;
            this.TabPageExceptions.Appearance.PageClient.Options.UseBackColor = true;
            this.TabPageExceptions.Controls.Add(this.PanelExceptionMenu);
            this.TabPageExceptions.Name = "TabPageExceptions";
            this.TabPageExceptions.Size = new System.Drawing.Size(730, 47);
            this.TabPageExceptions.Text = "xtraTabPage2";
            // 
            // TabPageCommandBarControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabCommandBarPages);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TabPageCommandBarControl";
            this.Size = new System.Drawing.Size(736, 53);
            ((System.ComponentModel.ISupportInitialize)(this.CheckSelectExceptionsAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExceptionMenu)).EndInit();
            this.PanelExceptionMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelResolveExceptions)).EndInit();
            this.PanelResolveExceptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureDeleteException)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelIgnoreSelected)).EndInit();
            this.PanelIgnoreSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelExceptionSelectAll)).EndInit();
            this.PanelExceptionSelectAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewMenu)).EndInit();
            this.PanelViewMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelAddAuthority)).EndInit();
            this.PanelAddAuthority.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureDeleteView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewMove)).EndInit();
            this.PanelViewMove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewReorder)).EndInit();
            this.PanelViewReorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelViewSelectAll)).EndInit();
            this.PanelViewSelectAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckViewSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabCommandBarPages)).EndInit();
            this.TabCommandBarPages.ResumeLayout(false);
            this.TabPageShow.ResumeLayout(false);
            this.TabPageExceptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckEdit CheckSelectExceptionsAll;
        private DevExpress.XtraEditors.PanelControl PanelExceptionMenu;
        private DevExpress.XtraEditors.PanelControl PanelResolveExceptions;
        private System.Windows.Forms.PictureBox PictureDeleteException;
        private DevExpress.XtraEditors.PanelControl PanelIgnoreSelected;
        private DevExpress.XtraEditors.PanelControl PanelExceptionSelectAll;
        private DevExpress.XtraEditors.PanelControl PanelViewMenu;
        private DevExpress.XtraEditors.PanelControl PanelViewSelectAll;
        /// <summary>
        /// The view page's box is the only one that SetCheck, ClearCheck and IsAllChecked touch,
        /// and the only one whose handler checks IgnoreCheckClick.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit CheckViewSelectAll;
        private DevExpress.XtraEditors.PanelControl PanelViewReorder;
        /// <summary>
        /// The designer colours on this button (white on dark) last only until the constructor
        /// swaps them. After that, its colours are the visible sign of reorder mode, and
        /// btnReorder_Click flips them on each click.
        /// </summary>
        private System.Windows.Forms.Button btnReorder;
        private System.Windows.Forms.PictureBox PictureDeleteView;
        private DevExpress.XtraEditors.PanelControl PanelViewMove;
        private DevExpress.XtraEditors.PanelControl PanelAddAuthority;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.Button ButtonResolveExceptions;
        private System.Windows.Forms.Button ButtonIgnoreExceptions;
        private System.Windows.Forms.Button btnAddAuthority;
        /// <summary>
        /// Tab headers are turned off and the control starts on TabPageShow, so the view page is
        /// what appears until the host calls SetExceptionView.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl TabCommandBarPages;
        private DevExpress.XtraTab.XtraTabPage TabPageShow;
        private DevExpress.XtraTab.XtraTabPage TabPageExceptions;
    }
}
