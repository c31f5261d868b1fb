/*
 * Modal dialog that lets the user choose which database sections an action will affect, one
 * checkbox per section. The Flags property turns the checkbox states into a bitwise combination of
 * EDatabaseSection and back, so the caller sets Flags before showing the dialog and reads it
 * after. The OK and Cancel buttons take their DialogResult from InitializeComponent and only close
 * the form, and Localize replaces the designer texts with localized strings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TelnoZo.GSMCommCore.Device.Database;
using Buttons = TelnoZo.GSMCommander.Localization.Texts.Buttons;
using Texts = TelnoZo.GSMCommander.Localization.Texts;

namespace TelnoZo.GSMCommander.Device.Database
{
	/// <summary>
	/// Dialog resolves what parts of database will be affected by Clean action
	/// </summary>
	public class FDatabaseClearSelect : FBaseForm
	{
		#region Designer
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.CheckBox chbPhoneItems;
		private System.Windows.Forms.CheckBox chbCalendar;
		private System.Windows.Forms.CheckBox chbDallasChips;
		private System.Windows.Forms.CheckBox chbGroupNames;
		private System.Windows.Forms.CheckBox chbEventList;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Designer
		
		/// <summary>
		/// Constructor
		/// </summary>
		public FDatabaseClearSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must follow InitializeComponent, because Localize writes to controls that
			// InitializeComponent creates.
			Localize(false);
		}

		#region Methods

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

        /// <summary>
        /// Sets the title, the five checkbox captions and the two button captions, then lets the
        /// base class finish.
        /// </summary>
        public override void Localize(bool localizeChildren)
        {
            Text = Texts.FDatabaseClearSelect.Title; 
            chbCalendar.Text = Texts.FDatabaseClearSelect.chbCalendar; 
            chbDallasChips.Text = Texts.FDatabaseClearSelect.chbDallasChips; 
            chbGroupNames.Text = Texts.FDatabaseClearSelect.chbGroupNames; 
            chbPhoneItems.Text = Texts.FDatabaseClearSelect.chbPhoneItems; 
            chbEventList.Text = Texts.FDatabaseClearSelect.chbEventList; 
            butOK.Text = Buttons.butOK; 
            butCancel.Text = Buttons.butCancel; 
            base.Localize(localizeChildren);
        } // Localize
		#endregion Methods

		#region Properties
		/// <summary>
		/// Gets or sets which parts of Database action will affect
		/// </summary>
		public EDatabaseSection Flags
		{
			get
			{
				// Starts with no bits, so with nothing checked the result is 0. For example,
				// Calendar and EventList checked give Calendar | EventList.
				EDatabaseSection result = 0;
				if (chbCalendar.Checked) result |= EDatabaseSection.Calendar;
				if (chbDallasChips.Checked) result |= EDatabaseSection.DallasChips;
				if (chbGroupNames.Checked) result |= EDatabaseSection.GroupLabels;
				if (chbPhoneItems.Checked) result |= EDatabaseSection.PhoneItems;
				if (chbEventList.Checked) result |= EDatabaseSection.EventList;
				return result;
			}
			set
			{
				// Each box is checked only when its bit is set in value. For example, value =
				// Calendar | PhoneItems checks chbCalendar and chbPhoneItems and clears the other
				// three. Bits outside these five sections are ignored.
				chbCalendar.Checked = (EDatabaseSection.Calendar & value) > 0;
				chbDallasChips.Checked = (EDatabaseSection.DallasChips & value) > 0;
				chbGroupNames.Checked = (EDatabaseSection.GroupLabels & value) > 0;
				chbPhoneItems.Checked = (EDatabaseSection.PhoneItems & value) > 0;
				chbEventList.Checked = (EDatabaseSection.EventList & value) > 0;
			}
		}
		#endregion Properties

		#region Form Designer
		/// <summary>
		/// butOK and butCancel get DialogResult OK and Cancel here, so after Close a ShowDialog
		/// caller can tell which button was pressed. They are also the AcceptButton and
		/// CancelButton, so Enter and Esc work the same way.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FDatabaseClearSelect));
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.chbPhoneItems = new System.Windows.Forms.CheckBox();
			this.chbCalendar = new System.Windows.Forms.CheckBox();
			this.chbDallasChips = new System.Windows.Forms.CheckBox();
			this.chbGroupNames = new System.Windows.Forms.CheckBox();
			this.chbEventList = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Image = ((System.Drawing.Image)(resources.GetObject("butOK.Image")));
			this.butOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butOK.Location = new System.Drawing.Point(18, 144);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(84, 26);
			this.butOK.TabIndex = 601;
			this.butOK.Text = "butOK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
			this.butCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butCancel.Location = new System.Drawing.Point(114, 144);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(84, 26);
			this.butCancel.TabIndex = 602;
			this.butCancel.Text = "butCancel";
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			this.chbPhoneItems.Location = new System.Drawing.Point(24, 32);
			this.chbPhoneItems.Name = "chbPhoneItems";
			this.chbPhoneItems.Size = new System.Drawing.Size(176, 24);
			this.chbPhoneItems.TabIndex = 603;
			this.chbPhoneItems.Text = "chbPhoneItems";
			this.chbCalendar.Location = new System.Drawing.Point(24, 80);
			this.chbCalendar.Name = "chbCalendar";
			this.chbCalendar.Size = new System.Drawing.Size(176, 24);
			this.chbCalendar.TabIndex = 603;
			this.chbCalendar.Text = "chbCalendar";
			this.chbDallasChips.Location = new System.Drawing.Point(24, 104);
			this.chbDallasChips.Name = "chbDallasChips";
			this.chbDallasChips.Size = new System.Drawing.Size(176, 24);
			this.chbDallasChips.TabIndex = 603;
			this.chbDallasChips.Text = "chbDallasChips";
			this.chbGroupNames.Location = new System.Drawing.Point(24, 56);
			this.chbGroupNames.Name = "chbGroupNames";
			this.chbGroupNames.Size = new System.Drawing.Size(176, 24);
			this.chbGroupNames.TabIndex = 603;
			this.chbGroupNames.Text = "chbGroupNames";
			this.chbEventList.Location = new System.Drawing.Point(24, 8);
			this.chbEventList.Name = "chbEventList";
			this.chbEventList.Size = new System.Drawing.Size(176, 24);
			this.chbEventList.TabIndex = 604;
			this.chbEventList.Text = "chbEventList";
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(216, 183);
			this.Controls.Add(this.chbEventList);
			this.Controls.Add(this.chbPhoneItems);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.chbCalendar);
			this.Controls.Add(this.chbDallasChips);
			this.Controls.Add(this.chbGroupNames);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FDatabaseClearSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FDatabaseClearSelect";
			this.ResumeLayout(false);
		}
		#endregion Form Designer

		#region Events
		/// <summary>
		/// The DialogResult of OK comes from the button, so closing the form is enough.
		/// </summary>
		private void butOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion Events
	}
}
