/*
 * Dialog that changes the device password. The constructor reads the current password from the
 * device. On Save, the two new-password boxes are upper-cased and TestWords checks them; then the
 * typed old password must match the one read from the device before Pass_Set writes the new one.
 * Each failed check shows one error box and keeps the dialog open. A successful write logs an app
 * event and returns OK, while Cancel closes the dialog through its DialogResult.
 */
using System;
using System.Windows.Forms;
using TelnoZo.GSMCommCore;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;

namespace TelnoZo.GSMCommander.Settings
{
	/// <summary>
	/// Summary description for FPassSet.
	/// </summary>
	public class FPassSet : FBaseForm
	{
		private System.Windows.Forms.Label labOldPass;
		private System.Windows.Forms.Label labNewPass1;
		private System.Windows.Forms.Label labNewPass2;
		private System.Windows.Forms.TextBox tbOldPass;
		private System.Windows.Forms.TextBox tbNewPass1;
		private System.Windows.Forms.TextBox tbNewPass2;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Current device password as read in the constructor; the typed old password, after
		/// upper-casing, must equal it exactly.
		/// </summary>
		private string oldPass;
		private bool initOK;

		public FPassSet (GSMDevice devi, TelnoZo.GSMCommander.Device.FLoader loader)
			: base (devi, loader)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Localize(false);
			// The returned code decides InitOK; the dialog itself does not act on a failed read.
			int error = device.Pass_Get(out oldPass);
			initOK = !Errors.IsError(error);
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FPassSet));
			this.labOldPass = new System.Windows.Forms.Label();
			this.labNewPass1 = new System.Windows.Forms.Label();
			this.labNewPass2 = new System.Windows.Forms.Label();
			this.tbOldPass = new System.Windows.Forms.TextBox();
			this.tbNewPass1 = new System.Windows.Forms.TextBox();
			this.tbNewPass2 = new System.Windows.Forms.TextBox();
			this.butSave = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labOldPass
			// 
			this.labOldPass.Location = new System.Drawing.Point(8, 12);
			this.labOldPass.Name = "labOldPass";
			this.labOldPass.Size = new System.Drawing.Size(80, 16);
			this.labOldPass.TabIndex = 0;
			this.labOldPass.Text = "labOldPass";
			// 
			// labNewPass1
			// 
			this.labNewPass1.Location = new System.Drawing.Point(8, 40);
			this.labNewPass1.Name = "labNewPass1";
			this.labNewPass1.Size = new System.Drawing.Size(80, 16);
			this.labNewPass1.TabIndex = 1;
			this.labNewPass1.Text = "labNewPass1";
			// 
			// labNewPass2
			// 
			this.labNewPass2.Location = new System.Drawing.Point(8, 68);
			this.labNewPass2.Name = "labNewPass2";
			this.labNewPass2.Size = new System.Drawing.Size(128, 16);
			this.labNewPass2.TabIndex = 2;
			this.labNewPass2.Text = "labNewPass2";
			// 
			// tbOldPass
			// 
			this.tbOldPass.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tbOldPass.Location = new System.Drawing.Point(136, 8);
			this.tbOldPass.MaxLength = 6;
			this.tbOldPass.Name = "tbOldPass";
			this.tbOldPass.PasswordChar = '*';
			this.tbOldPass.Size = new System.Drawing.Size(104, 20);
			this.tbOldPass.TabIndex = 3;
			this.tbOldPass.Text = "";
			// 
			// tbNewPass1
			// 
			this.tbNewPass1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tbNewPass1.Location = new System.Drawing.Point(136, 36);
			this.tbNewPass1.MaxLength = 6;
			this.tbNewPass1.Name = "tbNewPass1";
			this.tbNewPass1.PasswordChar = '*';
			this.tbNewPass1.Size = new System.Drawing.Size(104, 20);
			this.tbNewPass1.TabIndex = 4;
			this.tbNewPass1.Text = "";
			// 
			// tbNewPass2
			// 
			this.tbNewPass2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tbNewPass2.Location = new System.Drawing.Point(136, 64);
			this.tbNewPass2.MaxLength = 6;
			this.tbNewPass2.Name = "tbNewPass2";
			this.tbNewPass2.PasswordChar = '*';
			this.tbNewPass2.Size = new System.Drawing.Size(104, 20);
			this.tbNewPass2.TabIndex = 5;
			this.tbNewPass2.Text = "";
			// 
			// butSave
			// 
			this.butSave.Image = ((System.Drawing.Image)(resources.GetObject("butSave.Image")));
			this.butSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butSave.Location = new System.Drawing.Point(32, 100);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(84, 26);
			this.butSave.TabIndex = 502;
			this.butSave.Text = "butSave";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
			this.butCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butCancel.Location = new System.Drawing.Point(136, 100);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(84, 26);
			this.butCancel.TabIndex = 602;
			this.butCancel.Text = "butCancel";
			// 
			// FPassSet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(250, 139);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.tbNewPass2);
			this.Controls.Add(this.tbNewPass1);
			this.Controls.Add(this.tbOldPass);
			this.Controls.Add(this.labNewPass2);
			this.Controls.Add(this.labNewPass1);
			this.Controls.Add(this.labOldPass);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FPassSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FPassSet";
			this.ResumeLayout(false);

		}
		#endregion


		public override void Localize(bool localizeChildren)
		{
			this.Text = Localization.Texts.UCDeviceSettings.FPassSet.Title;
			labOldPass.Text = Localization.Texts.UCDeviceSettings.FPassSet.labOldPass;
			labNewPass1.Text = Localization.Texts.UCDeviceSettings.FPassSet.labNewPass;
			labNewPass2.Text = Localization.Texts.UCDeviceSettings.FPassSet.labNewPassAgain;
			butCancel.Text = Localization.Texts.Buttons.butCancel;
			butSave.Text = Localization.Texts.Buttons.butSave;
			ttBase.SetToolTip(tbOldPass, Localization.Texts.UCDeviceSettings.FPassSet.ToolTips.ttP1);
			ttBase.SetToolTip(tbNewPass1, Localization.Texts.UCDeviceSettings.FPassSet.ToolTips.ttP2);
			ttBase.SetToolTip(tbNewPass2, Localization.Texts.UCDeviceSettings.FPassSet.ToolTips.ttP3);
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			// Upper-casing both boxes before TestWords makes "abc123" and "ABC123" compare equal,
			// and the device receives the upper-case form.
			tbNewPass1.Text = tbNewPass1.Text.ToUpper();
			tbNewPass2.Text = tbNewPass2.Text.ToUpper();
			if (TestWords()) {
				if (oldPass == tbOldPass.Text.ToUpper()) {
					// A failed write closes the dialog with Abort and no event; the caller shows the
					// device error.
					int error = device.Pass_Set(tbNewPass1.Text);
					// Runs whether or not the write failed.
					OperationDone();
					if (!Errors.IsError(error))
						AddAppEvent(Memory.Events.AppEventList.APP_PASS_CHANGED);
					DialogResult = Errors.IsError(error) ? DialogResult.Abort : DialogResult.OK;
				} else {
					MessageBox.Show(this, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxWrong, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// The checks run in order: match, then length, then characters. Only the first check that
		/// fails shows its message box.
		/// </summary>
		private bool TestWords()
		{
			if (tbNewPass1.Text.CompareTo(tbNewPass2.Text) == 0) {
				// An empty password passes this check, so leaving both new boxes blank sends an
				// empty string to Pass_Set.
				if (tbNewPass1.Text.Length >= Memory.Pass.MIN_LENGTH || tbNewPass1.Text.Length == 0) {
					if (PassValid) {
						return true;
					} else {
						MessageBox.Show(this, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxInvalid, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} else {
					MessageBox.Show(this, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxTooShort, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} else {
				MessageBox.Show(this, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxNotEquals, Localization.Texts.UCDeviceSettings.FPassSet.msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Checks only the first box, because TestWords has already required the second to be
		/// equal. Every character must be printable ASCII from 32 to 126, so a space passes while a
		/// tab (9) or an accented letter fails.
		/// </summary>
		private bool PassValid
		{
			get {
				bool result = true;
				char c;
				string temp = tbNewPass1.Text;
				for (int i = 0; i < temp.Length; i ++) {
					c = temp[i];
					if (c < 32 || c > 126) {
						result = false;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Lets the caller find out whether the constructor read the password successfully, since
		/// Save compares against that value.
		/// </summary>
		public bool InitOK
		{
			get {
				return initOK;
			}
		}
	}
}
