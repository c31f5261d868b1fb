/*
 * Shows a BOSettings object in a modal settings dialog and builds a fresh one from the dialog's
 * controls. The caller assigns Settings, shows the form and reads Settings back after Save closes
 * it with OK; Cancel returns Cancel and leaves the caller's object untouched. Localize replaces
 * the designer's placeholder captions and tooltips with texts from Localization.Texts and refills
 * the language list. The auto-loading check box decides whether the interval controls are enabled,
 * through SetFormDependency.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelnoZo.GSMCommander.Settings
{
	public class FSettings : FBaseForm
	{
		private Button butCancel;
		private GroupBox gbDatabase;
		private GroupBox gbLanguage;
		private Label labLanguage;
		private ComboBox cbLanguage;
		private Label labDBFilename;
		private TextBox tbDBFilename;
		private Label labDBPath;
		private TextBox tbDBPath;
		private Button butPath;
		private RadioButton rbDBFormatXML;
		private RadioButton rbDBFormatBIN;
		private Label labDBFormat;
		private Button butSave;
		private System.ComponentModel.Container components = null;
		private Label labNumberPrefix;
		private GroupBox gbPhones;
		private Controls.TBPhoneNumber tbNumberPrefix;
		private GroupBox gbOther;
		private CheckBox chbToolTipsDisabled;
		private CheckBox chbStoreAppEv;
		private CheckBox chbAutoEvLoading;
		private Label labInterval;
		private NumericUpDown nudInterval;
		private Label labMin;

		public FSettings()
		{
			InitializeComponent();
			Localize(false);
			// Sets the initial enabled state; after this the CheckedChanged handler keeps it in
			// step.
			SetFormDependency();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds and places the controls. Most captions are placeholders that Localize overwrites,
		/// but the "min" label keeps its fixed text. The binary format starts checked, and the
		/// interval starts at 1 within a range of 1 to 1440. Save is the accept button, so Enter
		/// triggers it, and Cancel is the cancel button, so Escape triggers it.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FSettings));
			this.gbDatabase = new System.Windows.Forms.GroupBox();
			this.rbDBFormatXML = new System.Windows.Forms.RadioButton();
			this.butPath = new System.Windows.Forms.Button();
			this.tbDBPath = new System.Windows.Forms.TextBox();
			this.labDBPath = new System.Windows.Forms.Label();
			this.tbDBFilename = new System.Windows.Forms.TextBox();
			this.labDBFilename = new System.Windows.Forms.Label();
			this.rbDBFormatBIN = new System.Windows.Forms.RadioButton();
			this.labDBFormat = new System.Windows.Forms.Label();
			this.labLanguage = new System.Windows.Forms.Label();
			this.butCancel = new System.Windows.Forms.Button();
			this.gbLanguage = new System.Windows.Forms.GroupBox();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.butSave = new System.Windows.Forms.Button();
			this.gbPhones = new System.Windows.Forms.GroupBox();
			this.labNumberPrefix = new System.Windows.Forms.Label();
			this.tbNumberPrefix = new TelnoZo.GSMCommander.Controls.TBPhoneNumber();
			this.gbOther = new System.Windows.Forms.GroupBox();
			this.nudInterval = new System.Windows.Forms.NumericUpDown();
			this.labMin = new System.Windows.Forms.Label();
			this.labInterval = new System.Windows.Forms.Label();
			this.chbAutoEvLoading = new System.Windows.Forms.CheckBox();
			this.chbToolTipsDisabled = new System.Windows.Forms.CheckBox();
			this.chbStoreAppEv = new System.Windows.Forms.CheckBox();
			this.gbDatabase.SuspendLayout();
			this.gbLanguage.SuspendLayout();
			this.gbPhones.SuspendLayout();
			this.gbOther.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// gbDatabase
			// 
			this.gbDatabase.Controls.Add(this.rbDBFormatXML);
			this.gbDatabase.Controls.Add(this.butPath);
			this.gbDatabase.Controls.Add(this.tbDBPath);
			this.gbDatabase.Controls.Add(this.labDBPath);
			this.gbDatabase.Controls.Add(this.tbDBFilename);
			this.gbDatabase.Controls.Add(this.labDBFilename);
			this.gbDatabase.Controls.Add(this.rbDBFormatBIN);
			this.gbDatabase.Controls.Add(this.labDBFormat);
			this.gbDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbDatabase.Location = new System.Drawing.Point(0, 56);
			this.gbDatabase.Name = "gbDatabase";
			this.gbDatabase.Size = new System.Drawing.Size(314, 124);
			this.gbDatabase.TabIndex = 15;
			this.gbDatabase.TabStop = false;
			this.gbDatabase.Text = "gbDatabase";
			// 
			// rbDBFormatXML
			// 
			this.rbDBFormatXML.Location = new System.Drawing.Point(128, 76);
			this.rbDBFormatXML.Name = "rbDBFormatXML";
			this.rbDBFormatXML.Size = new System.Drawing.Size(160, 20);
			this.rbDBFormatXML.TabIndex = 50;
			this.rbDBFormatXML.Text = "rbDBFormatXML";
			// 
			// butPath
			// 
			this.butPath.Location = new System.Drawing.Point(280, 44);
			this.butPath.Name = "butPath";
			this.butPath.Size = new System.Drawing.Size(24, 20);
			this.butPath.TabIndex = 40;
			this.butPath.Text = "...";
			this.butPath.Click += new System.EventHandler(this.butPath_Click);
			// 
			// tbDBPath
			// 
			this.tbDBPath.Location = new System.Drawing.Point(128, 44);
			this.tbDBPath.Name = "tbDBPath";
			this.tbDBPath.Size = new System.Drawing.Size(152, 20);
			this.tbDBPath.TabIndex = 30;
			this.tbDBPath.Text = "tbDBPath";
			// 
			// labDBPath
			// 
			this.labDBPath.AutoSize = true;
			this.labDBPath.Location = new System.Drawing.Point(16, 48);
			this.labDBPath.Name = "labDBPath";
			this.labDBPath.Size = new System.Drawing.Size(58, 16);
			this.labDBPath.TabIndex = 2;
			this.labDBPath.Text = "labDBPath";
			// 
			// tbDBFilename
			// 
			this.tbDBFilename.Location = new System.Drawing.Point(128, 20);
			this.tbDBFilename.Name = "tbDBFilename";
			this.tbDBFilename.Size = new System.Drawing.Size(152, 20);
			this.tbDBFilename.TabIndex = 20;
			this.tbDBFilename.Text = "tbDBFilename";
			// 
			// labDBFilename
			// 
			this.labDBFilename.AutoSize = true;
			this.labDBFilename.Location = new System.Drawing.Point(16, 24);
			this.labDBFilename.Name = "labDBFilename";
			this.labDBFilename.Size = new System.Drawing.Size(82, 16);
			this.labDBFilename.TabIndex = 0;
			this.labDBFilename.Text = "labDBFilename";
			// 
			// rbDBFormatBIN
			// 
			this.rbDBFormatBIN.Checked = true;
			this.rbDBFormatBIN.Location = new System.Drawing.Point(128, 96);
			this.rbDBFormatBIN.Name = "rbDBFormatBIN";
			this.rbDBFormatBIN.Size = new System.Drawing.Size(160, 20);
			this.rbDBFormatBIN.TabIndex = 60;
			this.rbDBFormatBIN.TabStop = true;
			this.rbDBFormatBIN.Text = "rbDBFormatBIN";
			// 
			// labDBFormat
			// 
			this.labDBFormat.AutoSize = true;
			this.labDBFormat.Location = new System.Drawing.Point(16, 76);
			this.labDBFormat.Name = "labDBFormat";
			this.labDBFormat.Size = new System.Drawing.Size(71, 16);
			this.labDBFormat.TabIndex = 2;
			this.labDBFormat.Text = "labDBFormat";
			// 
			// labLanguage
			// 
			this.labLanguage.AutoSize = true;
			this.labLanguage.Location = new System.Drawing.Point(16, 28);
			this.labLanguage.Name = "labLanguage";
			this.labLanguage.Size = new System.Drawing.Size(70, 16);
			this.labLanguage.TabIndex = 0;
			this.labLanguage.Text = "labLanguage";
			// 
			// butCancel
			// 
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
			this.butCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butCancel.Location = new System.Drawing.Point(163, 348);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(84, 26);
			this.butCancel.TabIndex = 600;
			this.butCancel.Text = "butCancel";
			// 
			// gbLanguage
			// 
			this.gbLanguage.Controls.Add(this.cbLanguage);
			this.gbLanguage.Controls.Add(this.labLanguage);
			this.gbLanguage.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbLanguage.Location = new System.Drawing.Point(0, 0);
			this.gbLanguage.Name = "gbLanguage";
			this.gbLanguage.Size = new System.Drawing.Size(314, 56);
			this.gbLanguage.TabIndex = 1;
			this.gbLanguage.TabStop = false;
			this.gbLanguage.Text = "gbLanguage";
			// 
			// cbLanguage
			// 
			this.cbLanguage.Location = new System.Drawing.Point(128, 24);
			this.cbLanguage.Name = "cbLanguage";
			this.cbLanguage.Size = new System.Drawing.Size(152, 21);
			this.cbLanguage.TabIndex = 10;
			// 
			// butSave
			// 
			this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butSave.Image = ((System.Drawing.Image)(resources.GetObject("butSave.Image")));
			this.butSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butSave.Location = new System.Drawing.Point(67, 348);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(84, 26);
			this.butSave.TabIndex = 500;
			this.butSave.Text = "butSave";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// gbPhones
			// 
			this.gbPhones.Controls.Add(this.labNumberPrefix);
			this.gbPhones.Controls.Add(this.tbNumberPrefix);
			this.gbPhones.Location = new System.Drawing.Point(0, 180);
			this.gbPhones.Name = "gbPhones";
			this.gbPhones.Size = new System.Drawing.Size(314, 52);
			this.gbPhones.TabIndex = 601;
			this.gbPhones.TabStop = false;
			this.gbPhones.Text = "gbPhones";
			// 
			// labNumberPrefix
			// 
			this.labNumberPrefix.AutoSize = true;
			this.labNumberPrefix.Location = new System.Drawing.Point(16, 24);
			this.labNumberPrefix.Name = "labNumberPrefix";
			this.labNumberPrefix.Size = new System.Drawing.Size(89, 16);
			this.labNumberPrefix.TabIndex = 0;
			this.labNumberPrefix.Text = "labNumberPrefix";
			// 
			// tbNumberPrefix
			// 
			this.tbNumberPrefix.Location = new System.Drawing.Point(160, 20);
			this.tbNumberPrefix.Name = "tbNumberPrefix";
			this.tbNumberPrefix.PhoneSize = 3;
			this.tbNumberPrefix.Size = new System.Drawing.Size(56, 20);
			this.tbNumberPrefix.TabIndex = 20;
			this.tbNumberPrefix.Text = "tbNumberPrefix";
			// 
			// gbOther
			// 
			this.gbOther.Controls.Add(this.nudInterval);
			this.gbOther.Controls.Add(this.labMin);
			this.gbOther.Controls.Add(this.labInterval);
			this.gbOther.Controls.Add(this.chbAutoEvLoading);
			this.gbOther.Controls.Add(this.chbToolTipsDisabled);
			this.gbOther.Controls.Add(this.chbStoreAppEv);
			this.gbOther.Location = new System.Drawing.Point(0, 232);
			this.gbOther.Name = "gbOther";
			this.gbOther.Size = new System.Drawing.Size(314, 108);
			this.gbOther.TabIndex = 602;
			this.gbOther.TabStop = false;
			this.gbOther.Text = "gbOther";
			// 
			// nudInterval
			// 
			this.nudInterval.Location = new System.Drawing.Point(136, 60);
			this.nudInterval.Maximum = new System.Decimal(new int[] {
				1440,
				0,
				0,
				0});
			this.nudInterval.Minimum = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.nudInterval.Name = "nudInterval";
			this.nudInterval.Size = new System.Drawing.Size(56, 20);
			this.nudInterval.TabIndex = 603;
			this.nudInterval.Value = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			// 
			// labMin
			// 
			this.labMin.AutoSize = true;
			this.labMin.Location = new System.Drawing.Point(192, 64);
			this.labMin.Name = "labMin";
			this.labMin.Size = new System.Drawing.Size(22, 16);
			this.labMin.TabIndex = 606;
			this.labMin.Text = "min";
			// 
			// labInterval
			// 
			this.labInterval.Location = new System.Drawing.Point(40, 64);
			this.labInterval.Name = "labInterval";
			this.labInterval.Size = new System.Drawing.Size(96, 16);
			this.labInterval.TabIndex = 605;
			this.labInterval.Text = "labInt";
			// 
			// chbAutoEvLoading
			// 
			this.chbAutoEvLoading.Location = new System.Drawing.Point(16, 40);
			this.chbAutoEvLoading.Name = "chbAutoEvLoading";
			this.chbAutoEvLoading.Size = new System.Drawing.Size(288, 20);
			this.chbAutoEvLoading.TabIndex = 604;
			this.chbAutoEvLoading.Text = "chbAutoEvLoading";
			this.chbAutoEvLoading.CheckedChanged += new System.EventHandler(this.chbAutoEvLoading_CheckedChanged);
			// 
			// chbToolTipsDisabled
			// 
			this.chbToolTipsDisabled.Location = new System.Drawing.Point(16, 20);
			this.chbToolTipsDisabled.Name = "chbToolTipsDisabled";
			this.chbToolTipsDisabled.Size = new System.Drawing.Size(288, 20);
			this.chbToolTipsDisabled.TabIndex = 0;
			this.chbToolTipsDisabled.Text = "chbToolTipsDisabled";
			// 
			// chbStoreAppEv
			// 
			this.chbStoreAppEv.Location = new System.Drawing.Point(16, 84);
			this.chbStoreAppEv.Name = "chbStoreAppEv";
			this.chbStoreAppEv.Size = new System.Drawing.Size(288, 20);
			this.chbStoreAppEv.TabIndex = 603;
			this.chbStoreAppEv.Text = "chbStoreAppEv";
			// 
			// FSettings
			// 
			this.AcceptButton = this.butSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(314, 383);
			this.Controls.Add(this.gbOther);
			this.Controls.Add(this.gbPhones);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.gbDatabase);
			this.Controls.Add(this.gbLanguage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FSettings";
			this.gbDatabase.ResumeLayout(false);
			this.gbLanguage.ResumeLayout(false);
			this.gbPhones.ResumeLayout(false);
			this.gbOther.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Runs from the constructor with false and can run again later. The flag is only passed on
		/// to the base form after this form's own texts and tooltips are set.
		/// </summary>
		public override void Localize(bool localizeChildren)
		{
			Text = Localization.Texts.FSettings.Title;
			gbLanguage.Text = Localization.Texts.FSettings.gbLanguage;
			labLanguage.Text = Localization.Texts.FSettings.labLanguage;
			gbDatabase.Text = Localization.Texts.FSettings.gbDatabase;
			labDBFilename.Text = Localization.Texts.FSettings.labDBFilename;
			labDBPath.Text = Localization.Texts.FSettings.labDBPath;
			labDBFormat.Text = Localization.Texts.FSettings.labDBFormat;
			rbDBFormatBIN.Text = Localization.Texts.FSettings.rbDBFormatBIN;
			rbDBFormatXML.Text = Localization.Texts.FSettings.rbDBFormatXML;
			labNumberPrefix.Text = Localization.Texts.FSettings.labNumberPrefix;
			gbPhones.Text = Localization.Texts.FSettings.gbPhones;
			gbOther.Text = Localization.Texts.FSettings.gbOther;
			chbToolTipsDisabled.Text = Localization.Texts.FSettings.chbTTD;
			chbStoreAppEv.Text = Localization.Texts.FSettings.chbStoreAppEv;
			chbAutoEvLoading.Text = Localization.Texts.FSettings.chbAutoEvLoading;
			labInterval.Text = Localization.Texts.FSettings.labInterval;
			butCancel.Text = Localization.Texts.Buttons.butCancel;
			butSave.Text = Localization.Texts.Buttons.butSave;
			// The language list is rebuilt on every localization so that the names appear in the
			// current language. Clearing the items resets the selection, so Settings must be
			// assigned again afterwards.
			Populate_Languages();
			ttBase.SetToolTip(this.tbNumberPrefix, Localization.Texts.FSettings.ToolTips.ttPrefix);
			ttBase.SetToolTip(this.chbToolTipsDisabled, Localization.Texts.FSettings.ToolTips.ttTTD);
			ttBase.SetToolTip(this.chbStoreAppEv, Localization.Texts.FSettings.ToolTips.ttStoreAppEv);
			ttBase.SetToolTip(this.chbAutoEvLoading, Localization.Texts.FSettings.ToolTips.ttAutoEvLoading);
			// A NumericUpDown is made of inner edit and spin controls, so the tooltip is set on
			// each of them; a tooltip on the box itself would not show while hovering over them.
			foreach (Control ctl in this.nudInterval.Controls) {
				ttBase.SetToolTip(ctl, Localization.Texts.FSettings.ToolTips.ttInterval);
			}
			base.Localize(localizeChildren);
		}

		/// <summary>
		/// Adds exactly three entries in a fixed order, so an item's index is the language number
		/// that Settings stores and restores. Localization.Texts.Language.Languages must have at
		/// least three entries.
		/// </summary>
		private void Populate_Languages()
		{
			cbLanguage.Items.Clear();
			cbLanguage.Items.Add((string)Localization.Texts.Language.Languages[0]);
			cbLanguage.Items.Add((string)Localization.Texts.Language.Languages[1]);
			cbLanguage.Items.Add((string)Localization.Texts.Language.Languages[2]);
		}

		/// <summary>
		/// The getter builds a new object on every read, so changes to it do not reach the form.
		/// With nothing selected, Language is -1.
		/// </summary>
		public BOSettings Settings
		{
			get
			{
				BOSettings _set = new BOSettings();
				_set.Language = cbLanguage.SelectedIndex;
				_set.DB_Filename = tbDBFilename.Text;
				_set.Folder = tbDBPath.Text;
				_set.NumberPrefix = tbNumberPrefix.Text;
				// Exactly one of the two radio buttons is checked, so Format is always "BIN" or
				// "XML". For example, with XML checked, BIN is false and Format becomes "XML".
				if (rbDBFormatBIN.Checked) _set.Format = "BIN"; else _set.Format = "XML";
				_set.ToolTipsDisabled = this.chbToolTipsDisabled.Checked;
				_set.StoreAppEvents = this.chbStoreAppEv.Checked;
				_set.AutoEvLoadingEnabled = this.chbAutoEvLoading.Checked;
				// The cast is exact because the interval box allows only whole values from 1 to
				// 1440 and has no decimal places.
				_set.AutoEvLoadingInterval = (int)this.nudInterval.Value;
				return _set;
			}
			set
			{
				// The stored index must be -1 or fall within the three languages; any other value
				// throws.
				cbLanguage.SelectedIndex = value.Language;
				tbDBFilename.Text = value.DB_Filename;
				tbDBPath.Text = value.Folder;
				tbNumberPrefix.Text = value.NumberPrefix;
				// Any format other than "XML", including null or a different case, selects the
				// binary format.
				if (value.Format == "XML") rbDBFormatXML.Checked = true; else rbDBFormatBIN.Checked = true;
				this.chbToolTipsDisabled.Checked = value.ToolTipsDisabled;
				this.chbStoreAppEv.Checked = value.StoreAppEvents;
				this.chbAutoEvLoading.Checked = value.AutoEvLoadingEnabled;
				// NumericUpDown throws if the stored interval lies outside 1 to 1440, so a zero or
				// negative value read from settings fails here.
				this.nudInterval.Value = value.AutoEvLoadingInterval;
			}
		}

		/// <summary>
		/// Only changes whether the user can toggle the check box. Its checked state is still read
		/// into StoreAppEvents.
		/// </summary>
		public bool AllowChangeAppEventStoring {
			get { return this.chbStoreAppEv.Enabled; }
			set { this.chbStoreAppEv.Enabled = value; }
		}

		private void SetFormDependency()
		{
			// The interval box and its labels follow the auto-loading check box, enabled only
			// while it is checked.
			this.nudInterval.Enabled = this.labInterval.Enabled = this.labMin.Enabled = this.chbAutoEvLoading.Checked;
		}
		#endregion

		#region Event Functions
		private void butSave_Click(object sender, EventArgs e)
		{
			// The dialog result comes from the button's DialogResult of OK, and the caller reads
			// Settings after the dialog closes.
			Close();
		}

		/// <summary>
		/// The browser opens at the typed path or at the working directory. Its selection replaces
		/// the text only when the user confirms with OK.
		/// </summary>
		private void butPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fb = new FolderBrowserDialog();
			// An empty path opens the browser at the working directory instead of at no folder.
			if (tbDBPath.Text == "")
			{
				fb.SelectedPath = Environment.CurrentDirectory;
			}
			else
			{
				fb.SelectedPath = tbDBPath.Text;
			}

			DialogResult choose = fb.ShowDialog(this);
			if (choose == DialogResult.OK)
			{
				tbDBPath.Text = fb.SelectedPath;
			}
			// The dialog is disposed here because it is created anew on each click.
			fb.Dispose();
		}

		/// <summary>
		/// Handles both user clicks and the checked state being set through the Settings setter, so
		/// restoring settings also updates the interval controls.
		/// </summary>
		private void chbAutoEvLoading_CheckedChanged(object sender, System.EventArgs e)
		{
			SetFormDependency();
		}
		#endregion
	}
}
