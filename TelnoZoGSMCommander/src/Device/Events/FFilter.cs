/*
 * Dialog that builds a DataView row filter from up to four optional criteria: an event ID
 * comparison, an exact phone number, a time range on RTC, and a free-form expression. Each
 * checkbox enables its own panel. The time selector decides whether the From bound, the To bound,
 * or both apply. CriteriaStr joins the checked criteria, and the OK handler assigns the result to
 * the DataView passed to the constructor. If the filter is rejected, it shows an error and keeps
 * the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using TelnoZo.GSMCommander.Localization;

namespace TelnoZo.GSMCommander.Device.Events
{
	public class FFilter : FBaseForm
	{
		private System.Windows.Forms.CheckBox chbEvID;
		private System.Windows.Forms.CheckBox chbEvTime;
		private System.Windows.Forms.Panel panEvTime;
		private System.Windows.Forms.Panel panEvID;
		private System.Windows.Forms.ComboBox cbTimeSelect;

		protected System.Windows.Forms.Button butClose;
		protected System.Windows.Forms.Button butOk;

		private System.Windows.Forms.DateTimePicker dtpDateFrom;
		private System.Windows.Forms.DateTimePicker dtpTimeFrom;
		private System.Windows.Forms.DateTimePicker dtpDateTo;
		private System.Windows.Forms.DateTimePicker dtpTimeTo;
		private System.Windows.Forms.Panel panFrom;
		private System.Windows.Forms.Panel panTo;
		private System.Windows.Forms.Label labFrom;
		private System.Windows.Forms.Label labTo;
		private System.Windows.Forms.GroupBox gbEvID;
		private System.Windows.Forms.GroupBox gbEvTime;
		private System.Windows.Forms.GroupBox gbPhoneNum;
		private System.Windows.Forms.CheckBox chbPhoneNum;
		private System.Windows.Forms.Panel panPhoneNum;
		private System.Windows.Forms.Label labTimeSelect;
		private System.Windows.Forms.ComboBox cbOperator;
		private System.Windows.Forms.TextBox tbPhoneNum;
		private System.Windows.Forms.TextBox tbEvID;
		private System.Windows.Forms.CheckBox chbCondition;
		private System.Windows.Forms.Panel panCondition;
		private System.Windows.Forms.TextBox tbCondition;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox gbCondition;

		/// <summary>
		/// The same DataView the caller passed in; butOk_Click sets its RowFilter directly, so the
		/// caller sees the filter without reading CriteriaStr.
		/// </summary>
		private System.Data.DataView dvEvents;

		public FFilter( ref System.Data.DataView dvIn )
		{
			InitializeComponent();

			dvEvents = dvIn;

			// Kvuli seriovani do stringu je vyuzito pouze DateTimePicker.Value
			// asi tedy nevadi, ze se zde nastavuje "na sila", pokud je to takhle
			dtpTimeFrom.Value = new DateTime( 2000, 1, 1, 0, 0, 0 );
			// Only the time part of these pickers feeds CriteriaStr, so the fixed date does not
			// matter; 00:00:00 and 23:59:59 let a default range span whole days.
			dtpTimeTo.Value = new DateTime( 2000, 1, 1, 23, 59, 59 );

			// Localize fills cbTimeSelect but selects no entry, so SetFormDependency sees index -1
			// and disables both bounds until the user picks one.
			Localize( false );

			SetFormDependency();

			// Starts the operator on "=", since CriteriaStr reads SelectedItem whenever the ID
			// criterion is checked.
			cbOperator.SelectedIndex = 0;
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FFilter));
			this.chbEvID = new System.Windows.Forms.CheckBox();
			this.chbEvTime = new System.Windows.Forms.CheckBox();
			this.panEvTime = new System.Windows.Forms.Panel();
			this.labTimeSelect = new System.Windows.Forms.Label();
			this.cbTimeSelect = new System.Windows.Forms.ComboBox();
			this.panFrom = new System.Windows.Forms.Panel();
			this.dtpTimeFrom = new System.Windows.Forms.DateTimePicker();
			this.dtpDateFrom = new System.Windows.Forms.DateTimePicker();
			this.labFrom = new System.Windows.Forms.Label();
			this.panTo = new System.Windows.Forms.Panel();
			this.dtpDateTo = new System.Windows.Forms.DateTimePicker();
			this.dtpTimeTo = new System.Windows.Forms.DateTimePicker();
			this.labTo = new System.Windows.Forms.Label();
			this.panEvID = new System.Windows.Forms.Panel();
			this.tbEvID = new System.Windows.Forms.TextBox();
			this.cbOperator = new System.Windows.Forms.ComboBox();
			this.butClose = new System.Windows.Forms.Button();
			this.butOk = new System.Windows.Forms.Button();
			this.gbEvID = new System.Windows.Forms.GroupBox();
			this.gbEvTime = new System.Windows.Forms.GroupBox();
			this.gbPhoneNum = new System.Windows.Forms.GroupBox();
			this.chbPhoneNum = new System.Windows.Forms.CheckBox();
			this.panPhoneNum = new System.Windows.Forms.Panel();
			this.tbPhoneNum = new System.Windows.Forms.TextBox();
			this.gbCondition = new System.Windows.Forms.GroupBox();
			this.panCondition = new System.Windows.Forms.Panel();
			this.tbCondition = new System.Windows.Forms.TextBox();
			this.chbCondition = new System.Windows.Forms.CheckBox();
			this.panEvTime.SuspendLayout();
			this.panFrom.SuspendLayout();
			this.panTo.SuspendLayout();
			this.panEvID.SuspendLayout();
			this.gbEvID.SuspendLayout();
			this.gbEvTime.SuspendLayout();
			this.gbPhoneNum.SuspendLayout();
			this.panPhoneNum.SuspendLayout();
			this.gbCondition.SuspendLayout();
			this.panCondition.SuspendLayout();
			this.SuspendLayout();
			// 
			// chbEvID
			// 
			this.chbEvID.Location = new System.Drawing.Point(8, 16);
			this.chbEvID.Name = "chbEvID";
			this.chbEvID.Size = new System.Drawing.Size(124, 20);
			this.chbEvID.TabIndex = 0;
			this.chbEvID.Text = "chbEvID";
			this.chbEvID.CheckedChanged += new System.EventHandler(this.chbEvID_CheckedChanged);
			// 
			// chbEvTime
			// 
			this.chbEvTime.Location = new System.Drawing.Point(8, 16);
			this.chbEvTime.Name = "chbEvTime";
			this.chbEvTime.Size = new System.Drawing.Size(124, 20);
			this.chbEvTime.TabIndex = 2;
			this.chbEvTime.Text = "chbEvTime";
			this.chbEvTime.CheckedChanged += new System.EventHandler(this.chbEvTime_CheckedChanged);
			// 
			// panEvTime
			// 
			this.panEvTime.Controls.Add(this.labTimeSelect);
			this.panEvTime.Controls.Add(this.cbTimeSelect);
			this.panEvTime.Controls.Add(this.panFrom);
			this.panEvTime.Controls.Add(this.panTo);
			this.panEvTime.Location = new System.Drawing.Point(4, 36);
			this.panEvTime.Name = "panEvTime";
			this.panEvTime.Size = new System.Drawing.Size(268, 80);
			this.panEvTime.TabIndex = 5;
			// 
			// labTimeSelect
			// 
			this.labTimeSelect.Location = new System.Drawing.Point(4, 8);
			this.labTimeSelect.Name = "labTimeSelect";
			this.labTimeSelect.Size = new System.Drawing.Size(168, 20);
			this.labTimeSelect.TabIndex = 7;
			this.labTimeSelect.Text = "labTimeSelect";
			// 
			// cbTimeSelect
			// 
			this.cbTimeSelect.Location = new System.Drawing.Point(176, 4);
			this.cbTimeSelect.Name = "cbTimeSelect";
			this.cbTimeSelect.Size = new System.Drawing.Size(88, 21);
			this.cbTimeSelect.TabIndex = 0;
			this.cbTimeSelect.SelectedIndexChanged += new System.EventHandler(this.cbTimeSelect_SelectedIndexChanged);
			// 
			// panFrom
			// 
			this.panFrom.Controls.Add(this.dtpTimeFrom);
			this.panFrom.Controls.Add(this.dtpDateFrom);
			this.panFrom.Controls.Add(this.labFrom);
			this.panFrom.Location = new System.Drawing.Point(0, 28);
			this.panFrom.Name = "panFrom";
			this.panFrom.Size = new System.Drawing.Size(132, 48);
			this.panFrom.TabIndex = 5;
			// 
			// dtpTimeFrom
			// 
			this.dtpTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpTimeFrom.Location = new System.Drawing.Point(40, 24);
			this.dtpTimeFrom.Name = "dtpTimeFrom";
			this.dtpTimeFrom.ShowUpDown = true;
			this.dtpTimeFrom.Size = new System.Drawing.Size(88, 20);
			this.dtpTimeFrom.TabIndex = 2;
			// 
			// dtpDateFrom
			// 
			this.dtpDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDateFrom.Location = new System.Drawing.Point(40, 4);
			this.dtpDateFrom.Name = "dtpDateFrom";
			this.dtpDateFrom.Size = new System.Drawing.Size(88, 20);
			this.dtpDateFrom.TabIndex = 1;
			// 
			// labFrom
			// 
			this.labFrom.Location = new System.Drawing.Point(4, 8);
			this.labFrom.Name = "labFrom";
			this.labFrom.Size = new System.Drawing.Size(48, 16);
			this.labFrom.TabIndex = 7;
			this.labFrom.Text = "labFrom";
			// 
			// panTo
			// 
			this.panTo.Controls.Add(this.dtpDateTo);
			this.panTo.Controls.Add(this.dtpTimeTo);
			this.panTo.Controls.Add(this.labTo);
			this.panTo.Location = new System.Drawing.Point(136, 28);
			this.panTo.Name = "panTo";
			this.panTo.Size = new System.Drawing.Size(132, 48);
			this.panTo.TabIndex = 6;
			// 
			// dtpDateTo
			// 
			this.dtpDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDateTo.Location = new System.Drawing.Point(40, 4);
			this.dtpDateTo.Name = "dtpDateTo";
			this.dtpDateTo.Size = new System.Drawing.Size(88, 20);
			this.dtpDateTo.TabIndex = 3;
			// 
			// dtpTimeTo
			// 
			this.dtpTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpTimeTo.Location = new System.Drawing.Point(40, 24);
			this.dtpTimeTo.Name = "dtpTimeTo";
			this.dtpTimeTo.ShowUpDown = true;
			this.dtpTimeTo.Size = new System.Drawing.Size(88, 20);
			this.dtpTimeTo.TabIndex = 4;
			// 
			// labTo
			// 
			this.labTo.Location = new System.Drawing.Point(4, 8);
			this.labTo.Name = "labTo";
			this.labTo.Size = new System.Drawing.Size(48, 16);
			this.labTo.TabIndex = 8;
			this.labTo.Text = "labTo";
			// 
			// panEvID
			// 
			this.panEvID.Controls.Add(this.tbEvID);
			this.panEvID.Controls.Add(this.cbOperator);
			this.panEvID.Location = new System.Drawing.Point(4, 36);
			this.panEvID.Name = "panEvID";
			this.panEvID.Size = new System.Drawing.Size(128, 28);
			this.panEvID.TabIndex = 7;
			// 
			// tbEvID
			// 
			this.tbEvID.Location = new System.Drawing.Point(80, 4);
			this.tbEvID.MaxLength = 4;
			this.tbEvID.Name = "tbEvID";
			this.tbEvID.Size = new System.Drawing.Size(44, 20);
			this.tbEvID.TabIndex = 54;
			this.tbEvID.Text = "";
			this.tbEvID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbEvID.TextChanged += new System.EventHandler(this.tbEvID_TextChanged);
			// 
			// cbOperator
			// 
			this.cbOperator.Items.AddRange(new object[] {
															"=",
															"<",
															">"});
			this.cbOperator.Location = new System.Drawing.Point(32, 4);
			this.cbOperator.MaxLength = 1;
			this.cbOperator.Name = "cbOperator";
			this.cbOperator.Size = new System.Drawing.Size(44, 21);
			this.cbOperator.TabIndex = 53;
			// 
			// butClose
			// 
			this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Image = ((System.Drawing.Image)(resources.GetObject("butClose.Image")));
			this.butClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butClose.Location = new System.Drawing.Point(152, 276);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(84, 26);
			this.butClose.TabIndex = 601;
			this.butClose.Text = "butClose";
			// 
			// butOk
			// 
			this.butOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.butOk.Image = ((System.Drawing.Image)(resources.GetObject("butOk.Image")));
			this.butOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butOk.Location = new System.Drawing.Point(48, 276);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(84, 26);
			this.butOk.TabIndex = 602;
			this.butOk.Text = "butOk";
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// gbEvID
			// 
			this.gbEvID.Controls.Add(this.panEvID);
			this.gbEvID.Controls.Add(this.chbEvID);
			this.gbEvID.Location = new System.Drawing.Point(144, 128);
			this.gbEvID.Name = "gbEvID";
			this.gbEvID.Size = new System.Drawing.Size(136, 68);
			this.gbEvID.TabIndex = 603;
			this.gbEvID.TabStop = false;
			this.gbEvID.Text = "gbEvID";
			// 
			// gbEvTime
			// 
			this.gbEvTime.Controls.Add(this.chbEvTime);
			this.gbEvTime.Controls.Add(this.panEvTime);
			this.gbEvTime.Location = new System.Drawing.Point(4, 4);
			this.gbEvTime.Name = "gbEvTime";
			this.gbEvTime.Size = new System.Drawing.Size(276, 120);
			this.gbEvTime.TabIndex = 604;
			this.gbEvTime.TabStop = false;
			this.gbEvTime.Text = "gbEvTime";
			// 
			// gbPhoneNum
			// 
			this.gbPhoneNum.Controls.Add(this.chbPhoneNum);
			this.gbPhoneNum.Controls.Add(this.panPhoneNum);
			this.gbPhoneNum.Location = new System.Drawing.Point(4, 128);
			this.gbPhoneNum.Name = "gbPhoneNum";
			this.gbPhoneNum.Size = new System.Drawing.Size(136, 68);
			this.gbPhoneNum.TabIndex = 0;
			this.gbPhoneNum.TabStop = false;
			this.gbPhoneNum.Text = "gbPhoneNum";
			// 
			// chbPhoneNum
			// 
			this.chbPhoneNum.Location = new System.Drawing.Point(8, 16);
			this.chbPhoneNum.Name = "chbPhoneNum";
			this.chbPhoneNum.Size = new System.Drawing.Size(124, 20);
			this.chbPhoneNum.TabIndex = 605;
			this.chbPhoneNum.Text = "chbPhoneNum";
			this.chbPhoneNum.CheckedChanged += new System.EventHandler(this.chbPhoneNum_CheckedChanged);
			// 
			// panPhoneNum
			// 
			this.panPhoneNum.Controls.Add(this.tbPhoneNum);
			this.panPhoneNum.Location = new System.Drawing.Point(4, 36);
			this.panPhoneNum.Name = "panPhoneNum";
			this.panPhoneNum.Size = new System.Drawing.Size(128, 28);
			this.panPhoneNum.TabIndex = 605;
			// 
			// tbPhoneNum
			// 
			this.tbPhoneNum.Location = new System.Drawing.Point(40, 4);
			this.tbPhoneNum.MaxLength = 9;
			this.tbPhoneNum.Name = "tbPhoneNum";
			this.tbPhoneNum.Size = new System.Drawing.Size(84, 20);
			this.tbPhoneNum.TabIndex = 0;
			this.tbPhoneNum.Text = "";
			this.tbPhoneNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbPhoneNum.TextChanged += new System.EventHandler(this.tbPhoneNum_TextChanged);
			// 
			// gbCondition
			// 
			this.gbCondition.Controls.Add(this.panCondition);
			this.gbCondition.Controls.Add(this.chbCondition);
			this.gbCondition.Location = new System.Drawing.Point(4, 200);
			this.gbCondition.Name = "gbCondition";
			this.gbCondition.Size = new System.Drawing.Size(276, 68);
			this.gbCondition.TabIndex = 605;
			this.gbCondition.TabStop = false;
			this.gbCondition.Text = "gbCondition";
			// 
			// panCondition
			// 
			this.panCondition.Controls.Add(this.tbCondition);
			this.panCondition.Location = new System.Drawing.Point(4, 36);
			this.panCondition.Name = "panCondition";
			this.panCondition.Size = new System.Drawing.Size(268, 28);
			this.panCondition.TabIndex = 3;
			// 
			// tbCondition
			// 
			this.tbCondition.Location = new System.Drawing.Point(4, 4);
			this.tbCondition.MaxLength = 2048;
			this.tbCondition.Name = "tbCondition";
			this.tbCondition.Size = new System.Drawing.Size(260, 20);
			this.tbCondition.TabIndex = 2;
			this.tbCondition.Text = "";
			this.tbCondition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCondition_KeyPress);
			// 
			// chbCondition
			// 
			this.chbCondition.Location = new System.Drawing.Point(8, 16);
			this.chbCondition.Name = "chbCondition";
			this.chbCondition.Size = new System.Drawing.Size(124, 20);
			this.chbCondition.TabIndex = 1;
			this.chbCondition.Text = "chbCondition";
			this.chbCondition.CheckedChanged += new System.EventHandler(this.chbCondition_CheckedChanged);
			// 
			// FFilter
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(282, 311);
			this.Controls.Add(this.gbCondition);
			this.Controls.Add(this.gbPhoneNum);
			this.Controls.Add(this.gbEvTime);
			this.Controls.Add(this.gbEvID);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.butClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FFilter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FFilter";
			this.panEvTime.ResumeLayout(false);
			this.panFrom.ResumeLayout(false);
			this.panTo.ResumeLayout(false);
			this.panEvID.ResumeLayout(false);
			this.gbEvID.ResumeLayout(false);
			this.gbEvTime.ResumeLayout(false);
			this.gbPhoneNum.ResumeLayout(false);
			this.panPhoneNum.ResumeLayout(false);
			this.gbCondition.ResumeLayout(false);
			this.panCondition.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public override void Localize( bool localizeChildren )
		{
			this.Text = Texts.FFilter.Title;

			gbEvID.Text = Texts.FFilter.gbEvID;
			gbEvTime.Text = Texts.FFilter.gbEvTime;
			gbPhoneNum.Text = Texts.FFilter.gbPhoneNum;
			gbCondition.Text = Texts.FFilter.gbCondition;

			chbCondition.Text = chbEvID.Text = chbEvTime.Text = chbPhoneNum.Text = Texts.FFilter.chbSelect;
			labFrom.Text = Texts.FFilter.labFrom;
			labTo.Text = Texts.FFilter.labTo;
			labTimeSelect.Text = Texts.FFilter.labTimeSelect;
            
			// Items are appended, not replaced. Their order must match indexes 0, 1 and 2 as
			// handled in SetFormDependency and CriteriaStr.
			foreach ( LocalizedText t in Texts.FFilter.cbTS )
				cbTimeSelect.Items.Add( (string) t );

			butOk.Text = Texts.Buttons.butOK;
			butClose.Text = Texts.Buttons.butCancel;

			this.ttBase.SetToolTip( this.tbPhoneNum, Texts.FFilter.ToolTips.ttPhoneNum);
			this.ttBase.SetToolTip( this.tbEvID, Texts.FFilter.ToolTips.ttEvID);
			this.ttBase.SetToolTip( this.cbOperator, Texts.FFilter.ToolTips.ttOperator);
			this.ttBase.SetToolTip( this.tbCondition, Texts.FFilter.ToolTips.ttCondition);
		}


		/// <summary>
		/// Syncs panel enabled state with the checkboxes and the time selector: index 0 uses only
		/// From, 1 only To, 2 both, and anything else neither.
		/// </summary>
		private void SetFormDependency()
		{
			panEvID.Enabled = chbEvID.Checked;
			panEvTime.Enabled = chbEvTime.Checked;
			panPhoneNum.Enabled = chbPhoneNum.Checked;
			panCondition.Enabled = chbCondition.Checked;

			switch ( cbTimeSelect.SelectedIndex )
			{
				case 0:
					panFrom.Enabled = true;
					panTo.Enabled = false;
					break;
				case 1:
					panFrom.Enabled = false;
					panTo.Enabled = true;
					break;
				case 2:
					panFrom.Enabled = true;
					panTo.Enabled = true;
					break;
				default:
					panFrom.Enabled = false;
					panTo.Enabled = false;
					break;
			}
		}

		public string CriteriaStr
		{
			get
			{
				// Starting with "true" lets every criterion append " AND ..." the same way; with
				// nothing checked the filter is just "true" and keeps all rows. Example: ID
				// checked with "<" and 12, and phone 123, gives "true AND EventID < 12 AND Number
				// = '123'".
				string retVal = "true";
				if ( chbEvID.Checked )
					retVal += " AND EventID " + cbOperator.SelectedItem.ToString() + " " + tbEvID.Text;

				if ( chbPhoneNum.Checked )
					retVal += " AND Number = '" + tbPhoneNum.Text + "'";
				if ( chbEvTime.Checked )
				{
					// od-do
					if ( cbTimeSelect.SelectedIndex == 0 || cbTimeSelect.SelectedIndex == 2 )
					{
						// od
						DateTime dt = dtpDateFrom.Value;
						DateTime t = dtpTimeFrom.Value;
						// The date comes from the date picker and the time from the time picker.
						// The combined value is inserted in DateTime's default string form, and
						// both bounds are exclusive.
						DateTime date = new DateTime( dt.Year, dt.Month, dt.Day, t.Hour, t.Minute, t.Second );
						
						retVal += " AND RTC > '" + date + "'";
					}

					if ( cbTimeSelect.SelectedIndex == 1 || cbTimeSelect.SelectedIndex == 2 )
					{
						// do
						DateTime dt = dtpDateTo.Value;
						DateTime t = dtpTimeTo.Value;
						DateTime date = new DateTime( dt.Year, dt.Month, dt.Day, t.Hour, t.Minute, t.Second );	

						retVal += " AND RTC < '" + date + "'";
					}
				}

				// Text is inserted as is, so it must be a valid DataColumn expression; any error
				// surfaces when butOk_Click assigns the filter.
				if ( chbCondition.Checked )
					retVal += " AND " + tbCondition.Text;

				return retVal;
			}
		}

		#region Events handling

		private void chbEvID_CheckedChanged(object sender, System.EventArgs e)
		{
			panEvID.Enabled = chbEvID.Checked;
		}

		private void chbEvTime_CheckedChanged(object sender, System.EventArgs e)
		{
			panEvTime.Enabled = chbEvTime.Checked;
		}

		private void chbPhoneNum_CheckedChanged(object sender, System.EventArgs e)
		{
			panPhoneNum.Enabled = chbPhoneNum.Checked;		
		}

		private void chbCondition_CheckedChanged(object sender, System.EventArgs e)
		{
			panCondition.Enabled = chbCondition.Checked;		
		}

		private void cbTimeSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetFormDependency();		
		}

		private void tbPhoneNum_TextChanged(object sender, System.EventArgs e)
		{
			// Rewrites the box to digits only, e.g. "12a3" becomes "123".
			tbPhoneNum.Text = GetNumbersOnly ( tbPhoneNum.Text );	
		}

		private void tbEvID_TextChanged(object sender, System.EventArgs e)
		{
			tbEvID.Text = GetNumbersOnly ( tbEvID.Text );
		}

		#endregion

		private void butOk_Click(object sender, System.EventArgs e)
		{
			// Set before the try so that a valid filter closes the modal dialog; the catch resets
			// it to None to keep the dialog open. An empty ID box gives an incomplete expression
			// and ends up in the catch.
			this.DialogResult = DialogResult.OK;

			try
			{
				dvEvents.RowFilter = this.CriteriaStr;
			}
			catch ( Exception )
			{
				MessageBox.Show ( Texts.FFilter.msgErrText,
					Texts.FFilter.msgErrTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error );

				this.DialogResult = DialogResult.None;
				return;
			}
		}

		/// <summary>
		/// Ze zadaneho stringu zjistuje pouze cislice
		/// </summary>
		private string GetNumbersOnly ( string input )
		{
			// Keeps only the characters 0 to 9; empty input returns an empty string.
			string retVal = "";
			for ( int idx = 0; idx < input.Length; idx++ )
				if ( input[ idx ] >= '0' && input[ idx ] <= '9' )
					retVal += input[ idx ];
			return retVal;
		}

		/// <summary>
		/// Pokud je stisknut enter, provede se "Ok" operace
		/// </summary>
		private void tbCondition_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is Enter, so pressing Enter in the condition box applies the filter
			// just as the OK button does.
			if ( e.KeyChar == 13 )
				this.butOk_Click( this, new EventArgs() );
		}
	}
}
