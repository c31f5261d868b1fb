/*
 * Modal dialog for choosing which parts of the unit return to factory settings. OK and Cancel
 * close it with their DialogResult, and Enter and Escape map to them. The caller then reads the
 * five Reset flags, each of which reports its checkbox's current Checked state.
 */
using System;
using System.Windows.Forms;

namespace TelnoZo.GSMCommander.Settings
{
	/// <summary>
	/// Výběr částí jednotky, které se vrátí do továrního nastavení.
	/// </summary>
	public class FFactoryReload : FBaseForm
	{
		private System.Windows.Forms.Label lbInfo;
		private System.Windows.Forms.CheckBox chbPhonePermissions;
		private System.Windows.Forms.CheckBox chbPhoneCredits;
		private System.Windows.Forms.CheckBox chbPhoneValidities;
		private System.Windows.Forms.CheckBox chbCalendar;
		private System.Windows.Forms.CheckBox chbDeviceSettings;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;

		public FFactoryReload()
		{
			InitializeComponent();
			Localize(false);
		}

		/// <summary>
		/// All five start false, because InitializeComponent sets no Checked value.
		/// </summary>
		public bool ResetPermissions { get { return chbPhonePermissions.Checked; } }
		public bool ResetCredits { get { return chbPhoneCredits.Checked; } }
		public bool ResetValidities { get { return chbPhoneValidities.Checked; } }
		public bool ResetCalendar { get { return chbCalendar.Checked; } }
		public bool ResetDeviceSettings { get { return chbDeviceSettings.Checked; } }

		#region Windows Form Designer generated code
		/// <summary>
		/// Checkboxes stack 24 pixels apart from y = 56, so the fifth sits at 152, above the
		/// buttons at 184. Tab order runs: info label 0, boxes 1 to 5, OK 6, Cancel 7.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbInfo = new System.Windows.Forms.Label();
			this.chbPhonePermissions = new System.Windows.Forms.CheckBox();
			this.chbPhoneCredits = new System.Windows.Forms.CheckBox();
			this.chbPhoneValidities = new System.Windows.Forms.CheckBox();
			this.chbCalendar = new System.Windows.Forms.CheckBox();
			this.chbDeviceSettings = new System.Windows.Forms.CheckBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lbInfo.Location = new System.Drawing.Point(8, 8);
			this.lbInfo.Name = "lbInfo";
			this.lbInfo.Size = new System.Drawing.Size(432, 44);
			this.lbInfo.TabIndex = 0;
			CheckBox[] boxes = { chbPhonePermissions, chbPhoneCredits, chbPhoneValidities, chbCalendar, chbDeviceSettings };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i].Location = new System.Drawing.Point(16, 56 + i * 24);
				boxes[i].Size = new System.Drawing.Size(424, 20);
				boxes[i].TabIndex = i + 1;
			}
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Location = new System.Drawing.Point(264, 184);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(84, 26);
			this.butOK.TabIndex = 6;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(356, 184);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(84, 26);
			this.butCancel.TabIndex = 7;
			this.AcceptButton = this.butOK;
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(448, 218);
			this.Controls.Add(this.lbInfo);
			this.Controls.AddRange(boxes);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.butCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FFactoryReload";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Must run after InitializeComponent, because it writes to the controls created there.
		/// </summary>
		public override void Localize(bool localizeChildren)
		{
			this.Text = Localization.Texts.UCDeviceSettings.FFactoryReload.Title;
			lbInfo.Text = Localization.Texts.UCDeviceSettings.FFactoryReload.lbInfo;
			chbPhonePermissions.Text = Localization.Texts.UCDeviceSettings.FFactoryReload.chbPhonePermissions;
			chbPhoneCredits.Text = Localization.Texts.UCDeviceSettings.FFactoryReload.chbPhoneCredits;
			chbPhoneValidities.Text = Localization.Texts.UCDeviceSettings.FFactoryReload.chbPhoneValidities;
			chbCalendar.Text = Localization.Texts.UCDeviceSettings.FFactoryReload.chbCalendar;
			chbDeviceSettings.Text = Localization.Texts.UCDeviceSettings.FFactoryReload.chbDeviceSettings;
			butOK.Text = Localization.Texts.Buttons.butOK;
			butCancel.Text = Localization.Texts.Buttons.butCancel;
		}
	}
}
