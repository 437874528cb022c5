namespace CalvoVo.Panes
{
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraEditors;
	using System;
	using System.ComponentModel;

    using TOAAddInGlobals;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Task pane containing general getting started information about the TOA and addin
    /// </summary>
    public class GettingStartedTaskPane : XtraUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
        /// <summary>
        /// Read-only and caret hidden in the designer, so the guide shows as text the user cannot
        /// edit.
        /// </summary>
        private RichEditControl RichEditDocument;

        /// <summary>
        /// Constructor for GettingStartedTaskPane
        /// </summary>
        public GettingStartedTaskPane()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Handles loading of the form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Word wrap is set on the simple view before that view is made active, so the guide
            // never shows with a horizontal scrollbar. Without it, long lines in the HTML would
            // run past the pane's width.
            RichEditDocument.Views.SimpleView.WordWrap = true;
            RichEditDocument.ActiveViewType = RichEditViewType.Simple;

            string filename = TOAGlobal.ExecutingAssemblyFolder("Documents\\GetStarted.html");

            // The path comes from the assembly folder, so the HTML file must ship in a Documents
            // folder beside the add-in. If it is missing, the load fails here when the pane loads.
            RichEditDocument.Document.LoadDocument(filename, DocumentFormat.Html);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
            this.RichEditDocument = new DevExpress.XtraRichEdit.RichEditControl();
            this.SuspendLayout();
            // 
            // RichEditDocument
            // 
            this.RichEditDocument.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.RichEditDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichEditDocument.Location = new System.Drawing.Point(0, 0);
            this.RichEditDocument.Name = "RichEditDocument";
            this.RichEditDocument.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.RichEditDocument.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.RichEditDocument.ReadOnly = true;
            this.RichEditDocument.ShowCaretInReadOnly = false;
            this.RichEditDocument.Size = new System.Drawing.Size(656, 855);
            this.RichEditDocument.TabIndex = 0;
            this.RichEditDocument.TabStop = false;
            // 
            // GettingStartedTaskPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RichEditDocument);
            this.Name = "GettingStartedTaskPane";
            this.Size = new System.Drawing.Size(656, 855);
            this.ResumeLayout(false);

        }

		#endregion
	}
}
