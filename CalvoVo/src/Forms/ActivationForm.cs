/*
 * Shows the devices already activated on a license and lets the user deactivate one so this
 * machine can be activated. The constructor fetches the license manifest from the API client,
 * binds its devices to a hidden list, and builds one clickable card per device. Clicking a card
 * deactivates that device and reveals the activate button. Activating re-reads the license: if the
 * expiration is still in the future, the add-in is marked authorized, the ribbon state is
 * refreshed and a success form opens; otherwise a license-expired form opens.
 */
namespace CalvoVo.Forms
{
	using GarlaDor.Classes;
	using GarlaDor.Controls;
	using garrovio;
	using garrovio.Entities;
	using DevExpress.Utils.Extensions;
	using DevExpress.XtraEditors;
	using DXLibrary.DevExpressForm;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class ActivationForm : Form
	{
		/// <summary>
		/// Shared processing state; its IsAuthorized flag is set only after an activation whose
		/// license has not expired.
		/// </summary>
		private TOAAddInGlobals.TOACommon Common = GarlaDor.Globals.BenchlyTOA.Processing.Common;
		ApiClientImpl client;
		private LicenseManifest manifest;
		private ActivationCard localCard = new ActivationCard(null);

		private IContainer components;
		private Button btnSwap;
		private Button btnCancel;
		private ListBox lstDevices;
		private PictureBox pictureBox2;
		private LabelControl labelControl3;
		private PictureBox pictureBox1;
		private Label label3;
		private Label label1;
		private Button btnContinue;
		private FlowLayoutPanel flpComputers;

        /// <summary>
        /// Builds only the controls; client and manifest stay null and no device cards are added.
        /// </summary>
        public ActivationForm()
        {
			InitializeComponent();
        }

        public ActivationForm(ApiClientImpl passedClient)
		{
			InitializeComponent();
			this.client = passedClient;

			// Fetches the manifest once; the list binding and the card lookups all use this
			// snapshot.
			manifest = client.GetLicense(false);

			lstDevices.DisplayMember = "DeviceName";
			lstDevices.DataSource = manifest.Devices;

			// Stays hidden until a card's deactivation succeeds in onClickEvent.
			btnContinue.Visible = false;
			foreach (ActivatedDevice d in manifest.Devices)
			{
				// Each card keeps its device ID so the click handler can map it back to a manifest
				// entry.
				ActivationCard card = new ActivationCard(d.DeviceId);
				card.NameText = d.DeviceName;
				card.SecondLineVisible = false;
				card.ClickEvent += this.onClickEvent;
				flpComputers.AddControl(card);
			}
		}

		/// <summary>
		/// Finds the clicked card's device by ID in the manifest and asks the client to deactivate
		/// it. On success it hides the card's check mark and button and shows the activate button;
		/// on failure it shows a validation message.
		/// </summary>
		private void onClickEvent(object sender, ClickEventArgs e)
		{
			ActivationCard card = (ActivationCard)sender;
			ActivatedDevice device = manifest.Devices.Find(d => d.DeviceId == card.DeviceId);

			if (client.DeactivateDeviceByID(device.DeviceId))
			{
				card.CheckMarkVisible = false;
				card.ButtonVisible = false;
				btnContinue.Visible = true;
			}
			else
			{
				string message = "Some problem occurred in deactivating the device. Please contact Benchly support.";
				DXForm.ValidationMessage(this, message, false, MessageBoxButtons.OK, "Validation");
			}
		}

		/// <summary>
		/// Deactivates the device selected in the hidden list and then activates this one in a
		/// single step. It applies the same expiration check as btnContinue_Click but shows an
		/// information message instead of the success form.
		/// </summary>
		private void btnSwap_Click(object sender, EventArgs e)
		{

			if (client.DeactivateDeviceByID(((ActivatedDevice)lstDevices.SelectedItem).DeviceId))
			{
				if (client.ActivateDevice())
				{
					// The comparison is strict, so an expiration equal to today counts as expired.
					// For example, an expiration of today leads to the LicenseExpired form.
					var date = client.GetLicense(false).Expiration;
					var today = DateTime.Today;

					if (date > today)
					{
						TOAProcessing TOAProcess = TOAProcessing.GetInstance(TOAProcessing.ActiveDocumentId);
						Common.IsAuthorized = true;
						TOAProcess.RibbonControlState();
						string message = "Authentication was successful.";
						DXForm.InformationMessage(this, message, false, MessageBoxButtons.OK, "Information");
						Close();
					}
					else
					{
						LicenseExpired Le = new LicenseExpired();
						Le.Show();
						Close();
					}
				}
				else
				{
					string message = "Some problem occurred in activating this device. Please contact Benchly support.";
					DXForm.ConfirmationMessage(this, message, false, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation");
				}
			}
			else
			{
				string message = "Some problem occurred in deactivating the device. Please contact Benchly support.";
				DXForm.ConfirmationMessage(this, message, false, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation");
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			ExitWorkflowForm Ewf = new ExitWorkflowForm();
			Ewf.Show();
			Close();
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			if (client.ActivateDevice())
			{
				var date = client.GetLicense(false).Expiration;
				var today = DateTime.Today;

				if (date > today)
				{
					TOAProcessing TOAProcess = TOAProcessing.GetInstance(TOAProcessing.ActiveDocumentId);
					Common.IsAuthorized = true;
					TOAProcess.RibbonControlState();
					ActivationSuccessfulForm af = new ActivationSuccessfulForm();
					af.Show();
					Close();
				}
				else
				{
					LicenseExpired Le = new LicenseExpired();
					Le.Show();
					Close();
				}
			}
			else
			{
				string message = "Some problem occurred in activating this device. Please contact Benchly support.";
				DXForm.ConfirmationMessage(this, message, false, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation");
				// After an activation failure and its message, this takes the cancel path, which
				// opens the exit workflow form and closes this form.
				btnCancel_Click(sender, e);
			}
		}

		private void ActivationForm_Shown(object sender, EventArgs e)
		{
			this.BringToFront();
		}

		/// <summary>
		/// Disposes the designer components only when disposing is true and the container exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The Swap button and the device list start hidden, so the cards and
		/// Activate Now are the visible controls.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationForm));
			this.btnSwap = new Button();
			this.btnCancel = new Button();
			this.lstDevices = new ListBox();
			this.pictureBox2 = new PictureBox();
			this.labelControl3 = new LabelControl();
			this.pictureBox1 = new PictureBox();
			this.label3 = new Label();
			this.label1 = new Label();
			this.btnContinue = new Button();
			this.flpComputers = new FlowLayoutPanel();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSwap
			// 
			this.btnSwap.BackColor = Color.FromArgb(13, 60, 96);
			this.btnSwap.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnSwap.ForeColor = SystemColors.ButtonHighlight;
			this.btnSwap.Location = new Point(121, 571);
			this.btnSwap.Margin = new Padding(3, 2, 3, 2);
			this.btnSwap.Name = "btnSwap";
			this.btnSwap.Size = new Size(140, 50);
			this.btnSwap.TabIndex = 14;
			this.btnSwap.Text = "Swap";
			this.btnSwap.UseVisualStyleBackColor = false;
			this.btnSwap.Visible = false;
			this.btnSwap.Click += new EventHandler(this.btnSwap_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = Color.FromArgb(13, 60, 96);
			this.btnCancel.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColor = SystemColors.ButtonHighlight;
			this.btnCancel.Location = new Point(771, 571);
			this.btnCancel.Margin = new Padding(3, 2, 3, 2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(140, 50);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// lstDevices
			// 
			this.lstDevices.FormattingEnabled = true;
			this.lstDevices.ItemHeight = 16;
			this.lstDevices.Location = new Point(-1, 546);
			this.lstDevices.Margin = new Padding(3, 2, 3, 2);
			this.lstDevices.Name = "lstDevices";
			this.lstDevices.Size = new Size(123, 84);
			this.lstDevices.TabIndex = 16;
			this.lstDevices.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = CalvoVo.Properties.Resources.ezBriefslogofinal;
			this.pictureBox2.Location = new Point(743, 11);
			this.pictureBox2.Margin = new Padding(0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(168, 164);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 17;
			this.pictureBox2.TabStop = false;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.BackColor = Color.Red;
			this.labelControl3.Appearance.Font = new Font("Corbel", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelControl3.Appearance.ForeColor = Color.White;
			this.labelControl3.Appearance.Options.UseBackColor = true;
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Appearance.Options.UseForeColor = true;
			this.labelControl3.Location = new Point(25, 14);
			this.labelControl3.Margin = new Padding(4, 4, 4, 4);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new Size(547, 37);
			this.labelControl3.TabIndex = 36;
			this.labelControl3.Text = "You've reached your device activation limit";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = CalvoVo.Properties.Resources.ActivationFormBackground_Red;
			this.pictureBox1.Location = new Point(-1, -46);
			this.pictureBox1.Margin = new Padding(3, 2, 3, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(645, 414);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 37;
			this.pictureBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Calibri", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = Color.FromArgb(13, 60, 96);
			this.label3.Location = new Point(113, 194);
			this.label3.Name = "label3";
			this.label3.Size = new Size(620, 37);
			this.label3.TabIndex = 38;
			this.label3.Text = "Sign out of one of the devices below to Continue";
			// 
			// label1
			// 
			this.label1.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(117, 258);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(708, 110);
			this.label1.TabIndex = 39;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// btnContinue
			// 
			this.btnContinue.BackColor = Color.FromArgb(13, 60, 96);
			this.btnContinue.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnContinue.ForeColor = SystemColors.ButtonHighlight;
			this.btnContinue.Location = new Point(613, 571);
			this.btnContinue.Margin = new Padding(3, 2, 3, 2);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new Size(149, 50);
			this.btnContinue.TabIndex = 41;
			this.btnContinue.Text = "Activate Now!";
			this.btnContinue.UseVisualStyleBackColor = false;
			this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
			// 
			// flpComputers
			// 
			this.flpComputers.Location = new Point(120, 363);
			this.flpComputers.Margin = new Padding(3, 2, 3, 2);
			this.flpComputers.Name = "flpComputers";
			this.flpComputers.Size = new Size(691, 187);
			this.flpComputers.TabIndex = 42;
			// 
			// ActivationForm
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlLightLight;
			this.ClientSize = new Size(923, 633);
			this.Controls.Add(this.flpComputers);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.lstDevices);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSwap);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Margin = new Padding(3, 2, 3, 2);
			this.Name = "ActivationForm";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ezBriefs - Device Activations";
			this.Shown += new EventHandler(this.ActivationForm_Shown);
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
