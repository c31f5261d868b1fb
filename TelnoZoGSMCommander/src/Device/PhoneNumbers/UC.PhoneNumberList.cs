/*
 * Shows a GSM device's phone list in a read-only grid and edits the selected record in a detail
 * panel below it. Populate calls LoadPhones, which reads the list from the device, sorts it and,
 * when the device is online, synchronises the local database. ShowPhones then rebuilds the
 * "Phones" table and view that the grid binds to. Selecting a row runs UpdateDetailedInfo, which
 * first offers unsaved edits of the previous record through ChangesCheck and then fills the panel
 * through DetailedData. phoneDataCollection is the shared list that every write updates, and
 * lastSelectedPhoneIndex holds the Position of the record shown in the panel. The three context
 * menus copy the panel's permissions, credit or validity to every record, or only to the records
 * of one group.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelnoZo.GSMCommander.Controls;
using Texts = TelnoZo.GSMCommander.Localization.Texts;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.SerialBase;

namespace TelnoZo.GSMCommander.Device.PhoneNumbers
{
	public class UCPhoneList : UCBaseControl
	{
		private DataGrid dgPhones;
		private Panel panBottom;
		private GroupBox gbPhoneInfo;
		private Panel panel2;
		private ComboBox cbGroup;
		private Label labPosition;
		private Label labFirstName;
		private TextBox tbFirstName;
		private Label labGroup;
		private Label labPhoneNumber;
		private TBPhoneNumber tbPhoneNumber;
		private TextBox tbSurname;
		private Label labSurname;
		private TextBox tbPosition;
		private System.ComponentModel.IContainer components;
		protected Panel panButtons;
		protected Button butReload;
		protected Button butClose;
		protected Button butSave;
		private GroupBox gbPermissions;
		protected Button butDelete;
		protected Button butAdd;
		/// <summary>
		/// The chbPerm and chbStatus boxes are read and written only through the Permissions
		/// property, one mask bit per box.
		/// </summary>
		private CheckBox chbPerm2;
		private CheckBox chbPerm6;
		private CheckBox chbPerm0;
		private CheckBox chbPerm1;
		private CheckBox chbPerm3;
		private CheckBox chbPerm7;
		private CheckBox chbStatus0;
		private CheckBox chbStatus1;
		private CheckBox chbStatus2;
		private CheckBox chbStatus3;
		/// <summary>
		/// The designer limits both price boxes to 0-255, which matches the Convert.ToByte call in
		/// the DetailedData getter.
		/// </summary>
		private TBNumber tbPrice2;
		private Label labPrice2;
		private TBNumber tbPrice1;
		private Label labPrice1;
		/// <summary>
		/// The designer limits the credit box to 0-65535.
		/// </summary>
		private TBNumber tbCredit;
		private Label labCredit;
		private GroupBox gcCredit;
		/// <summary>
		/// Each of the three context menus holds an "all" item, a separator and four group items.
		/// Their handlers pass -1 or a group index from 0 to 3.
		/// </summary>
		private ContextMenu cmPerm;
		private ContextMenu cmCredit;
		private MenuItem menuItem6;
		private MenuItem miPermGroup2;
		private MenuItem miPermGroup1;
		private MenuItem miPermGroup0;
		private MenuItem miPermGroupAll;
		private MenuItem miPermGroup3;
		private MenuItem menuItem2;
		private MenuItem miCreditGroupAll;
		private MenuItem miCreditGroup0;
		private MenuItem miCreditGroup1;
		private MenuItem miCreditGroup2;
		private MenuItem miCreditGroup3;
		private System.Windows.Forms.Label labOutputs;
		private System.Windows.Forms.Label labAlarms;
		private System.Windows.Forms.Label labOutput1;
		private System.Windows.Forms.Label labOutput2;
		private System.Windows.Forms.Label labAlarm1;
		private System.Windows.Forms.Label labAlarm2;
		private System.Windows.Forms.GroupBox gbValidity;
		/// <summary>
		/// The picker is enabled only while chbValidity is checked. Both chbValidity_CheckedChanged
		/// and SetFormDependency keep it that way.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpValidity;
		private System.Windows.Forms.CheckBox chbValidity;
		private System.Windows.Forms.CheckBox chbStatus4;
		private System.Windows.Forms.ContextMenu cmValidity;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem miValidityGroupAll;
		private System.Windows.Forms.MenuItem miValidityGroup0;
		private System.Windows.Forms.MenuItem miValidityGroup1;
		private System.Windows.Forms.MenuItem miValidityGroup2;
		private System.Windows.Forms.MenuItem miValidityGroup3;
		private System.Windows.Forms.CheckBox chbStatus5;
		protected System.Windows.Forms.Button butExport;
		#region Other variables
		/// <summary>
		/// Holds PhoneDataItem records and is the data that saves and group writes change. The
		/// grid's table is rebuilt from it and is never edited directly.
		/// </summary>
		ArrayList phoneDataCollection = null;
		/// <summary>
		/// Rebuilt on each localisation so that the column headers follow the current language.
		/// </summary>
		DataGridTableStyle MyDGStyle;
		/// <summary>
		/// Stays null until the first ShowPhones call. Refresh_Grid does nothing while it is null.
		/// </summary>
		DataView dvPhones = null;
		/// <summary>
		/// Record count as read from the device by the last load. Localize shows it in the caption;
		/// ShowPhones shows the live collection count instead.
		/// </summary>
		int loadedPhonesCount = 0;
		/// <summary>
		/// Grid row index of the record last copied into the panel.
		/// </summary>
		int lastSelectedRow = -1;
		/// <summary>
		/// Holds a record Position rather than a list index. -1 means no record has been shown yet.
		/// </summary>
		int lastSelectedPhoneIndex = -1;
		/// <summary>
		/// Position of the record created by butAdd_Click until its first save, otherwise -1.
		/// SavePhones compares it to pick the event it logs.
		/// </summary>
		int addingNewPosition = -1;
		#endregion Other variables

		#region Constructors & destructor
		/// <summary>
		/// Builds the controls only and skips localisation; this constructor is used when there is
		/// no device or loader.
		/// </summary>
		public UCPhoneList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The device and loader are passed to the base class, which the data methods later reach
		/// through Device, device and Loader.
		/// </summary>
		public UCPhoneList( GSMDevice device, FLoader loader)
			: base(device, loader)
		{
			// The controls must exist before Localize assigns their texts and table style.
			InitializeComponent();
			this.Localize(false);
			// Sets the starting date shown when a record's validity is first limited.
			dtpValidity.Value = DateTime.Now;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not from a finaliser.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Constructors & destructor
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UCPhoneList));
			this.dgPhones = new System.Windows.Forms.DataGrid();
			this.panBottom = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gbValidity = new System.Windows.Forms.GroupBox();
			this.cmValidity = new System.Windows.Forms.ContextMenu();
			this.miValidityGroupAll = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.miValidityGroup0 = new System.Windows.Forms.MenuItem();
			this.miValidityGroup1 = new System.Windows.Forms.MenuItem();
			this.miValidityGroup2 = new System.Windows.Forms.MenuItem();
			this.miValidityGroup3 = new System.Windows.Forms.MenuItem();
			this.dtpValidity = new System.Windows.Forms.DateTimePicker();
			this.chbValidity = new System.Windows.Forms.CheckBox();
			this.gbPhoneInfo = new System.Windows.Forms.GroupBox();
			this.tbPosition = new System.Windows.Forms.TextBox();
			this.tbFirstName = new System.Windows.Forms.TextBox();
			this.tbPhoneNumber = new TelnoZo.GSMCommander.Controls.TBPhoneNumber();
			this.tbSurname = new System.Windows.Forms.TextBox();
			this.cbGroup = new System.Windows.Forms.ComboBox();
			this.labPhoneNumber = new System.Windows.Forms.Label();
			this.labGroup = new System.Windows.Forms.Label();
			this.labPosition = new System.Windows.Forms.Label();
			this.labSurname = new System.Windows.Forms.Label();
			this.labFirstName = new System.Windows.Forms.Label();
			this.gbPermissions = new System.Windows.Forms.GroupBox();
			this.cmPerm = new System.Windows.Forms.ContextMenu();
			this.miPermGroupAll = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.miPermGroup0 = new System.Windows.Forms.MenuItem();
			this.miPermGroup1 = new System.Windows.Forms.MenuItem();
			this.miPermGroup2 = new System.Windows.Forms.MenuItem();
			this.miPermGroup3 = new System.Windows.Forms.MenuItem();
			this.chbStatus5 = new System.Windows.Forms.CheckBox();
			this.chbStatus4 = new System.Windows.Forms.CheckBox();
			this.labOutput1 = new System.Windows.Forms.Label();
			this.labOutputs = new System.Windows.Forms.Label();
			this.chbPerm2 = new System.Windows.Forms.CheckBox();
			this.chbPerm6 = new System.Windows.Forms.CheckBox();
			this.chbPerm0 = new System.Windows.Forms.CheckBox();
			this.chbPerm1 = new System.Windows.Forms.CheckBox();
			this.chbPerm3 = new System.Windows.Forms.CheckBox();
			this.chbPerm7 = new System.Windows.Forms.CheckBox();
			this.chbStatus0 = new System.Windows.Forms.CheckBox();
			this.chbStatus1 = new System.Windows.Forms.CheckBox();
			this.chbStatus2 = new System.Windows.Forms.CheckBox();
			this.chbStatus3 = new System.Windows.Forms.CheckBox();
			this.labAlarms = new System.Windows.Forms.Label();
			this.labOutput2 = new System.Windows.Forms.Label();
			this.labAlarm1 = new System.Windows.Forms.Label();
			this.labAlarm2 = new System.Windows.Forms.Label();
			this.gcCredit = new System.Windows.Forms.GroupBox();
			this.cmCredit = new System.Windows.Forms.ContextMenu();
			this.miCreditGroupAll = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miCreditGroup0 = new System.Windows.Forms.MenuItem();
			this.miCreditGroup1 = new System.Windows.Forms.MenuItem();
			this.miCreditGroup2 = new System.Windows.Forms.MenuItem();
			this.miCreditGroup3 = new System.Windows.Forms.MenuItem();
			this.tbPrice2 = new TelnoZo.GSMCommander.Controls.TBNumber();
			this.labPrice2 = new System.Windows.Forms.Label();
			this.tbPrice1 = new TelnoZo.GSMCommander.Controls.TBNumber();
			this.labPrice1 = new System.Windows.Forms.Label();
			this.tbCredit = new TelnoZo.GSMCommander.Controls.TBNumber();
			this.labCredit = new System.Windows.Forms.Label();
			this.panButtons = new System.Windows.Forms.Panel();
			this.butClose = new System.Windows.Forms.Button();
			this.butReload = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.butExport = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgPhones)).BeginInit();
			this.panBottom.SuspendLayout();
			this.panel2.SuspendLayout();
			this.gbValidity.SuspendLayout();
			this.gbPhoneInfo.SuspendLayout();
			this.gbPermissions.SuspendLayout();
			this.gcCredit.SuspendLayout();
			this.panButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgPhones
			// 
			this.dgPhones.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.dgPhones.DataMember = "";
			this.dgPhones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgPhones.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPhones.Location = new System.Drawing.Point(0, 0);
			this.dgPhones.Name = "dgPhones";
			this.dgPhones.ReadOnly = true;
			this.dgPhones.Size = new System.Drawing.Size(792, 368);
			this.dgPhones.TabIndex = 0;
			this.dgPhones.CurrentCellChanged += new System.EventHandler(this.dgPhones_CurrentCellChanged);
			// 
			// panBottom
			// 
			this.panBottom.Controls.Add(this.panel2);
			this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBottom.Location = new System.Drawing.Point(0, 368);
			this.panBottom.Name = "panBottom";
			this.panBottom.Size = new System.Drawing.Size(792, 152);
			this.panBottom.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.gbValidity);
			this.panel2.Controls.Add(this.gbPhoneInfo);
			this.panel2.Controls.Add(this.gbPermissions);
			this.panel2.Controls.Add(this.gcCredit);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(792, 152);
			this.panel2.TabIndex = 7;
			// 
			// gbValidity
			//
			this.gbValidity.ContextMenu = this.cmValidity;
			this.gbValidity.Controls.Add(this.dtpValidity);
			this.gbValidity.Controls.Add(this.chbValidity);
			this.gbValidity.Location = new System.Drawing.Point(616, 104);

			this.gbValidity.Name = "gbValidity";
			this.gbValidity.Size = new System.Drawing.Size(172, 48);
			this.gbValidity.TabIndex = 62;
			this.gbValidity.TabStop = false;
			this.gbValidity.Text = "gbValidity";
			// 
			// cmValidity
			// 
			this.cmValidity.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.miValidityGroupAll,
																					   this.menuItem3,
																					   this.miValidityGroup0,
																					   this.miValidityGroup1,
																					   this.miValidityGroup2,
																					   this.miValidityGroup3});
			// 
			// miValidityGroupAll
			// 
			this.miValidityGroupAll.Index = 0;
			this.miValidityGroupAll.Text = "miValidityGroupAll";
			this.miValidityGroupAll.Click += new System.EventHandler(this.miValidityGroupAll_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			// 
			// miValidityGroup0
			// 
			this.miValidityGroup0.Index = 2;
			this.miValidityGroup0.Text = "miValidityGroup0";
			this.miValidityGroup0.Click += new System.EventHandler(this.miValidityGroup0_Click);
			// 
			// miValidityGroup1
			// 
			this.miValidityGroup1.Index = 3;
			this.miValidityGroup1.Text = "miValidityGroup1";
			this.miValidityGroup1.Click += new System.EventHandler(this.miValidityGroup1_Click);
			// 
			// miValidityGroup2
			// 
			this.miValidityGroup2.Index = 4;
			this.miValidityGroup2.Text = "miValidityGroup2";
			this.miValidityGroup2.Click += new System.EventHandler(this.miValidityGroup2_Click);
			// 
			// miValidityGroup3
			// 
			this.miValidityGroup3.Index = 5;
			this.miValidityGroup3.Text = "miValidityGroup3";
			this.miValidityGroup3.Click += new System.EventHandler(this.miValidityGroup3_Click);
			// 
			// dtpValidity
			// 
			this.dtpValidity.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpValidity.Location = new System.Drawing.Point(60, 20);
			this.dtpValidity.MaxDate = new System.DateTime(2159, 12, 31, 0, 0, 0, 0);
			this.dtpValidity.Name = "dtpValidity";
			this.dtpValidity.Size = new System.Drawing.Size(104, 20);
			this.dtpValidity.TabIndex = 0;
			this.dtpValidity.ValueChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbValidity
			// 
			this.chbValidity.Location = new System.Drawing.Point(8, 20);
			this.chbValidity.Name = "chbValidity";
			this.chbValidity.Size = new System.Drawing.Size(56, 24);
			this.chbValidity.TabIndex = 1;
			this.chbValidity.CheckedChanged += new System.EventHandler(this.chbValidity_CheckedChanged);
			// 
			// gbPhoneInfo
			// 
			this.gbPhoneInfo.Controls.Add(this.tbPosition);
			this.gbPhoneInfo.Controls.Add(this.tbFirstName);
			this.gbPhoneInfo.Controls.Add(this.tbPhoneNumber);
			this.gbPhoneInfo.Controls.Add(this.tbSurname);
			this.gbPhoneInfo.Controls.Add(this.cbGroup);
			this.gbPhoneInfo.Controls.Add(this.labPhoneNumber);
			this.gbPhoneInfo.Controls.Add(this.labGroup);
			this.gbPhoneInfo.Controls.Add(this.labPosition);
			this.gbPhoneInfo.Controls.Add(this.labSurname);
			this.gbPhoneInfo.Controls.Add(this.labFirstName);
			this.gbPhoneInfo.Enabled = false;
			this.gbPhoneInfo.Location = new System.Drawing.Point(0, 4);
			this.gbPhoneInfo.Name = "gbPhoneInfo";
			this.gbPhoneInfo.Size = new System.Drawing.Size(336, 148);
			this.gbPhoneInfo.TabIndex = 5;
			this.gbPhoneInfo.TabStop = false;
			this.gbPhoneInfo.Text = "gbPhoneInfo";
			// 
			// tbPosition
			// 
			this.tbPosition.Location = new System.Drawing.Point(16, 36);
			this.tbPosition.Name = "tbPosition";
			this.tbPosition.ReadOnly = true;
			this.tbPosition.Size = new System.Drawing.Size(40, 20);
			this.tbPosition.TabIndex = 10;
			this.tbPosition.TabStop = false;
			this.tbPosition.Text = "";
			this.tbPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbFirstName
			// 
			this.tbFirstName.Location = new System.Drawing.Point(200, 84);
			this.tbFirstName.Name = "tbFirstName";
			this.tbFirstName.Size = new System.Drawing.Size(120, 20);
			this.tbFirstName.TabIndex = 50;
			this.tbFirstName.Text = "";
			this.tbFirstName.TextChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// tbPhoneNumber
			// 
			this.tbPhoneNumber.ErrorMessage = "Pole musí obsahovat telefonní číslo začínající znakem \'+\' (nepovinně) o maximál" +
				"ně 12ti číslicích";
			this.tbPhoneNumber.Location = new System.Drawing.Point(68, 36);
			this.tbPhoneNumber.MaxLength = 13;
			this.tbPhoneNumber.Name = "tbPhoneNumber";
			this.tbPhoneNumber.PhoneSize = 12;
			this.tbPhoneNumber.Size = new System.Drawing.Size(120, 20);
			this.tbPhoneNumber.TabIndex = 20;
			this.tbPhoneNumber.Text = "";
			this.tbPhoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbPhoneNumber.TextChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// tbSurname
			// 
			this.tbSurname.Location = new System.Drawing.Point(68, 84);
			this.tbSurname.Name = "tbSurname";
			this.tbSurname.Size = new System.Drawing.Size(120, 20);
			this.tbSurname.TabIndex = 40;
			this.tbSurname.Text = "";
			this.tbSurname.TextChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// cbGroup
			// 
			this.cbGroup.Location = new System.Drawing.Point(200, 36);
			this.cbGroup.Name = "cbGroup";
			this.cbGroup.Size = new System.Drawing.Size(121, 21);
			this.cbGroup.TabIndex = 30;
			this.cbGroup.SelectedValueChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// labPhoneNumber
			// 
			this.labPhoneNumber.AutoSize = true;
			this.labPhoneNumber.Location = new System.Drawing.Point(68, 20);
			this.labPhoneNumber.Name = "labPhoneNumber";
			this.labPhoneNumber.Size = new System.Drawing.Size(92, 16);
			this.labPhoneNumber.TabIndex = 1;
			this.labPhoneNumber.Text = "labPhoneNumber";
			// 
			// labGroup
			// 
			this.labGroup.AutoSize = true;
			this.labGroup.Location = new System.Drawing.Point(200, 20);
			this.labGroup.Name = "labGroup";
			this.labGroup.Size = new System.Drawing.Size(51, 16);
			this.labGroup.TabIndex = 1;
			this.labGroup.Text = "labGroup";
			// 
			// labPosition
			// 
			this.labPosition.AutoSize = true;
			this.labPosition.Location = new System.Drawing.Point(16, 20);
			this.labPosition.Name = "labPosition";
			this.labPosition.Size = new System.Drawing.Size(60, 16);
			this.labPosition.TabIndex = 1;
			this.labPosition.Text = "labPosition";
			// 
			// labSurname
			// 
			this.labSurname.AutoSize = true;
			this.labSurname.Location = new System.Drawing.Point(68, 68);
			this.labSurname.Name = "labSurname";
			this.labSurname.Size = new System.Drawing.Size(65, 16);
			this.labSurname.TabIndex = 1;
			this.labSurname.Text = "labSurname";
			// 
			// labFirstName
			// 
			this.labFirstName.AutoSize = true;
			this.labFirstName.Location = new System.Drawing.Point(200, 68);
			this.labFirstName.Name = "labFirstName";
			this.labFirstName.Size = new System.Drawing.Size(72, 16);
			this.labFirstName.TabIndex = 1;
			this.labFirstName.Text = "labFirstName";
			// 
			// gbPermissions
			// 
			this.gbPermissions.ContextMenu = this.cmPerm;
			this.gbPermissions.Controls.Add(this.chbStatus5);
			this.gbPermissions.Controls.Add(this.chbStatus4);
			this.gbPermissions.Controls.Add(this.labOutput1);
			this.gbPermissions.Controls.Add(this.labOutputs);
			this.gbPermissions.Controls.Add(this.chbPerm2);
			this.gbPermissions.Controls.Add(this.chbPerm6);
			this.gbPermissions.Controls.Add(this.chbPerm0);
			this.gbPermissions.Controls.Add(this.chbPerm1);
			this.gbPermissions.Controls.Add(this.chbPerm3);
			this.gbPermissions.Controls.Add(this.chbPerm7);
			this.gbPermissions.Controls.Add(this.chbStatus0);
			this.gbPermissions.Controls.Add(this.chbStatus1);
			this.gbPermissions.Controls.Add(this.chbStatus2);
			this.gbPermissions.Controls.Add(this.chbStatus3);
			this.gbPermissions.Controls.Add(this.labAlarms);
			this.gbPermissions.Controls.Add(this.labOutput2);
			this.gbPermissions.Controls.Add(this.labAlarm1);
			this.gbPermissions.Controls.Add(this.labAlarm2);
			this.gbPermissions.Enabled = false;
			this.gbPermissions.Location = new System.Drawing.Point(340, 4);
			this.gbPermissions.Name = "gbPermissions";
			this.gbPermissions.Size = new System.Drawing.Size(272, 148);
			this.gbPermissions.TabIndex = 60;
			this.gbPermissions.TabStop = false;
			this.gbPermissions.Text = "gbPermissions";
			// 
			// cmPerm
			// 
			this.cmPerm.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miPermGroupAll,
																				   this.menuItem6,
																				   this.miPermGroup0,
																				   this.miPermGroup1,
																				   this.miPermGroup2,
																				   this.miPermGroup3});
			// 
			// miPermGroupAll
			// 
			this.miPermGroupAll.Index = 0;
			this.miPermGroupAll.Text = "miPermGroupAll";
			this.miPermGroupAll.Click += new System.EventHandler(this.miPermGroupAll_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "-";
			// 
			// miPermGroup0
			// 
			this.miPermGroup0.Index = 2;
			this.miPermGroup0.Text = "miPermGroup0";
			this.miPermGroup0.Click += new System.EventHandler(this.miPermGroup0_Click);
			// 
			// miPermGroup1
			// 
			this.miPermGroup1.Index = 3;
			this.miPermGroup1.Text = "miPermGroup1";
			this.miPermGroup1.Click += new System.EventHandler(this.miPermGroup1_Click);
			// 
			// miPermGroup2
			// 
			this.miPermGroup2.Index = 4;
			this.miPermGroup2.Text = "miPermGroup2";
			this.miPermGroup2.Click += new System.EventHandler(this.miPermGroup2_Click);
			// 
			// miPermGroup3
			// 
			this.miPermGroup3.Index = 5;
			this.miPermGroup3.Text = "miPermGroup3";
			this.miPermGroup3.Click += new System.EventHandler(this.miPermGroup3_Click);
			// 
			// chbStatus5
			// 
			this.chbStatus5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbStatus5.Location = new System.Drawing.Point(144, 108);
			this.chbStatus5.Name = "chbStatus5";
			this.chbStatus5.Size = new System.Drawing.Size(120, 16);
			this.chbStatus5.TabIndex = 104;
			this.chbStatus5.Text = "chbStatus5";
			this.chbStatus5.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbStatus4
			// 
			this.chbStatus4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbStatus4.Location = new System.Drawing.Point(144, 124);
			this.chbStatus4.Name = "chbStatus4";
			this.chbStatus4.Size = new System.Drawing.Size(120, 16);
			this.chbStatus4.TabIndex = 103;
			this.chbStatus4.Text = "chbStatus4";
			this.chbStatus4.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// labOutput1
			// 
			this.labOutput1.AutoSize = true;
			this.labOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labOutput1.Location = new System.Drawing.Point(8, 36);
			this.labOutput1.Name = "labOutput1";
			this.labOutput1.Size = new System.Drawing.Size(14, 16);
			this.labOutput1.TabIndex = 102;
			this.labOutput1.Text = "1:";
			this.labOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labOutputs
			// 
			this.labOutputs.AutoSize = true;
			this.labOutputs.Location = new System.Drawing.Point(8, 20);
			this.labOutputs.Name = "labOutputs";
			this.labOutputs.Size = new System.Drawing.Size(59, 16);
			this.labOutputs.TabIndex = 101;
			this.labOutputs.Text = "labOutputs";
			// 
			// chbPerm2
			// 
			this.chbPerm2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbPerm2.Location = new System.Drawing.Point(24, 52);
			this.chbPerm2.Name = "chbPerm2";
			this.chbPerm2.Size = new System.Drawing.Size(104, 16);
			this.chbPerm2.TabIndex = 90;
			this.chbPerm2.Text = "chbPerm2";
			this.chbPerm2.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbPerm6
			// 
			this.chbPerm6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbPerm6.Location = new System.Drawing.Point(8, 108);
			this.chbPerm6.Name = "chbPerm6";
			this.chbPerm6.Size = new System.Drawing.Size(120, 16);
			this.chbPerm6.TabIndex = 100;
			this.chbPerm6.Text = "chbPerm6";
			this.chbPerm6.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbPerm0
			// 
			this.chbPerm0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbPerm0.Location = new System.Drawing.Point(24, 36);
			this.chbPerm0.Name = "chbPerm0";
			this.chbPerm0.Size = new System.Drawing.Size(104, 16);
			this.chbPerm0.TabIndex = 70;
			this.chbPerm0.Text = "chbPerm0";
			this.chbPerm0.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbPerm1
			// 
			this.chbPerm1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbPerm1.Location = new System.Drawing.Point(24, 68);
			this.chbPerm1.Name = "chbPerm1";
			this.chbPerm1.Size = new System.Drawing.Size(104, 16);
			this.chbPerm1.TabIndex = 80;
			this.chbPerm1.Text = "chbPerm1";
			this.chbPerm1.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbPerm3
			// 
			this.chbPerm3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbPerm3.Location = new System.Drawing.Point(24, 84);
			this.chbPerm3.Name = "chbPerm3";
			this.chbPerm3.Size = new System.Drawing.Size(104, 16);
			this.chbPerm3.TabIndex = 90;
			this.chbPerm3.Text = "chbPerm3";
			this.chbPerm3.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbPerm7
			// 
			this.chbPerm7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbPerm7.Location = new System.Drawing.Point(8, 124);
			this.chbPerm7.Name = "chbPerm7";
			this.chbPerm7.Size = new System.Drawing.Size(120, 16);
			this.chbPerm7.TabIndex = 100;
			this.chbPerm7.Text = "chbPerm7";
			this.chbPerm7.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbStatus0
			// 
			this.chbStatus0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbStatus0.Location = new System.Drawing.Point(160, 52);
			this.chbStatus0.Name = "chbStatus0";
			this.chbStatus0.Size = new System.Drawing.Size(104, 16);
			this.chbStatus0.TabIndex = 70;
			this.chbStatus0.Text = "chbStatus0";
			this.chbStatus0.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbStatus1
			// 
			this.chbStatus1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbStatus1.Location = new System.Drawing.Point(160, 84);
			this.chbStatus1.Name = "chbStatus1";
			this.chbStatus1.Size = new System.Drawing.Size(104, 16);
			this.chbStatus1.TabIndex = 80;
			this.chbStatus1.Text = "chbStatus1";
			this.chbStatus1.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbStatus2
			// 
			this.chbStatus2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbStatus2.Location = new System.Drawing.Point(160, 36);
			this.chbStatus2.Name = "chbStatus2";
			this.chbStatus2.Size = new System.Drawing.Size(104, 16);
			this.chbStatus2.TabIndex = 90;
			this.chbStatus2.Text = "chbStatus2";
			this.chbStatus2.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// chbStatus3
			// 
			this.chbStatus3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbStatus3.Location = new System.Drawing.Point(160, 68);
			this.chbStatus3.Name = "chbStatus3";
			this.chbStatus3.Size = new System.Drawing.Size(104, 16);
			this.chbStatus3.TabIndex = 90;
			this.chbStatus3.Text = "chbStatus3";
			this.chbStatus3.CheckedChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// labAlarms
			// 
			this.labAlarms.AutoSize = true;
			this.labAlarms.Location = new System.Drawing.Point(144, 20);
			this.labAlarms.Name = "labAlarms";
			this.labAlarms.Size = new System.Drawing.Size(55, 16);
			this.labAlarms.TabIndex = 101;
			this.labAlarms.Text = "labAlarms";
			// 
			// labOutput2
			// 
			this.labOutput2.AutoSize = true;
			this.labOutput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labOutput2.Location = new System.Drawing.Point(8, 68);
			this.labOutput2.Name = "labOutput2";
			this.labOutput2.Size = new System.Drawing.Size(14, 16);
			this.labOutput2.TabIndex = 102;
			this.labOutput2.Text = "2:";
			this.labOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labAlarm1
			// 
			this.labAlarm1.AutoSize = true;
			this.labAlarm1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labAlarm1.Location = new System.Drawing.Point(144, 36);
			this.labAlarm1.Name = "labAlarm1";
			this.labAlarm1.Size = new System.Drawing.Size(14, 16);
			this.labAlarm1.TabIndex = 102;
			this.labAlarm1.Text = "1:";
			this.labAlarm1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labAlarm2
			// 
			this.labAlarm2.AutoSize = true;
			this.labAlarm2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labAlarm2.Location = new System.Drawing.Point(144, 68);
			this.labAlarm2.Name = "labAlarm2";
			this.labAlarm2.Size = new System.Drawing.Size(14, 16);
			this.labAlarm2.TabIndex = 102;
			this.labAlarm2.Text = "2:";
			this.labAlarm2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gcCredit
			// 
			this.gcCredit.ContextMenu = this.cmCredit;
			this.gcCredit.Controls.Add(this.tbPrice2);
			this.gcCredit.Controls.Add(this.labPrice2);
			this.gcCredit.Controls.Add(this.tbPrice1);
			this.gcCredit.Controls.Add(this.labPrice1);
			this.gcCredit.Controls.Add(this.tbCredit);
			this.gcCredit.Controls.Add(this.labCredit);
			this.gcCredit.Enabled = false;
			this.gcCredit.Location = new System.Drawing.Point(616, 4);
			this.gcCredit.Name = "gcCredit";
			this.gcCredit.Size = new System.Drawing.Size(172, 96);
			this.gcCredit.TabIndex = 61;
			this.gcCredit.TabStop = false;
			this.gcCredit.Text = "gcCredit";
			// 
			// cmCredit
			// 
			this.cmCredit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miCreditGroupAll,
																					 this.menuItem2,
																					 this.miCreditGroup0,
																					 this.miCreditGroup1,
																					 this.miCreditGroup2,
																					 this.miCreditGroup3});
			// 
			// miCreditGroupAll
			// 
			this.miCreditGroupAll.Index = 0;
			this.miCreditGroupAll.Text = "miCreditGroupAll";
			this.miCreditGroupAll.Click += new System.EventHandler(this.miCreditGroupAll_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// miCreditGroup0
			// 
			this.miCreditGroup0.Index = 2;
			this.miCreditGroup0.Text = "miCreditGroup0";
			this.miCreditGroup0.Click += new System.EventHandler(this.miCreditGroup0_Click);
			// 
			// miCreditGroup1
			// 
			this.miCreditGroup1.Index = 3;
			this.miCreditGroup1.Text = "miCreditGroup1";
			this.miCreditGroup1.Click += new System.EventHandler(this.miCreditGroup1_Click);
			// 
			// miCreditGroup2
			// 
			this.miCreditGroup2.Index = 4;
			this.miCreditGroup2.Text = "miCreditGroup2";
			this.miCreditGroup2.Click += new System.EventHandler(this.miCreditGroup2_Click);
			// 
			// miCreditGroup3
			// 
			this.miCreditGroup3.Index = 5;
			this.miCreditGroup3.Text = "miCreditGroup3";
			this.miCreditGroup3.Click += new System.EventHandler(this.miCreditGroup3_Click);
			// 
			// tbPrice2
			// 
			this.tbPrice2.AllowHex = false;
			this.tbPrice2.ErrorMessage = "Zadané číslo musí být v rozsahu 0-255";
			this.tbPrice2.Location = new System.Drawing.Point(104, 64);
			this.tbPrice2.Max = 255;
			this.tbPrice2.Min = 0;
			this.tbPrice2.Name = "tbPrice2";
			this.tbPrice2.Size = new System.Drawing.Size(56, 20);
			this.tbPrice2.TabIndex = 70;
			this.tbPrice2.Text = "";
			this.tbPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbPrice2.TextChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// labPrice2
			// 
			this.labPrice2.AutoSize = true;
			this.labPrice2.Location = new System.Drawing.Point(8, 68);
			this.labPrice2.Name = "labPrice2";
			this.labPrice2.Size = new System.Drawing.Size(52, 16);
			this.labPrice2.TabIndex = 1;
			this.labPrice2.Text = "labPrice2";
			// 
			// tbPrice1
			// 
			this.tbPrice1.AllowHex = false;
			this.tbPrice1.ErrorMessage = "Zadané číslo musí být v rozsahu 0-255";
			this.tbPrice1.Location = new System.Drawing.Point(104, 40);
			this.tbPrice1.Max = 255;
			this.tbPrice1.Min = 0;
			this.tbPrice1.Name = "tbPrice1";
			this.tbPrice1.Size = new System.Drawing.Size(56, 20);
			this.tbPrice1.TabIndex = 60;
			this.tbPrice1.Text = "";
			this.tbPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbPrice1.TextChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// labPrice1
			// 
			this.labPrice1.AutoSize = true;
			this.labPrice1.Location = new System.Drawing.Point(8, 44);
			this.labPrice1.Name = "labPrice1";
			this.labPrice1.Size = new System.Drawing.Size(52, 16);
			this.labPrice1.TabIndex = 1;
			this.labPrice1.Text = "labPrice1";
			// 
			// tbCredit
			// 
			this.tbCredit.AllowHex = false;
			this.tbCredit.ErrorMessage = "Zadané číslo musí být v rozsahu 0-65535";
			this.tbCredit.Location = new System.Drawing.Point(104, 16);
			this.tbCredit.Max = 65535;
			this.tbCredit.Min = 0;
			this.tbCredit.Name = "tbCredit";
			this.tbCredit.Size = new System.Drawing.Size(56, 20);
			this.tbCredit.TabIndex = 50;
			this.tbCredit.Text = "";
			this.tbCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCredit.TextChanged += new System.EventHandler(this.UCBase_ValueChanged);
			// 
			// labCredit
			// 
			this.labCredit.AutoSize = true;
			this.labCredit.Location = new System.Drawing.Point(8, 20);
			this.labCredit.Name = "labCredit";
			this.labCredit.Size = new System.Drawing.Size(50, 16);
			this.labCredit.TabIndex = 1;
			this.labCredit.Text = "labCredit";
			// 
			// panButtons
			// 
			this.panButtons.Controls.Add(this.butExport);
			this.panButtons.Controls.Add(this.butClose);
			this.panButtons.Controls.Add(this.butReload);
			this.panButtons.Controls.Add(this.butSave);
			this.panButtons.Controls.Add(this.butDelete);
			this.panButtons.Controls.Add(this.butAdd);
			this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panButtons.Location = new System.Drawing.Point(0, 520);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(792, 56);
			this.panButtons.TabIndex = 8;
			// 
			// butClose
			// 
			this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Image = ((System.Drawing.Image)(resources.GetObject("butClose.Image")));
			this.butClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butClose.Location = new System.Drawing.Point(688, 16);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(84, 26);
			this.butClose.TabIndex = 600;
			this.butClose.Text = "butClose";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// butReload
			// 
			this.butReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butReload.Image = ((System.Drawing.Image)(resources.GetObject("butReload.Image")));
			this.butReload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butReload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butReload.Location = new System.Drawing.Point(496, 16);
			this.butReload.Name = "butReload";
			this.butReload.Size = new System.Drawing.Size(84, 26);
			this.butReload.TabIndex = 500;
			this.butReload.Text = "butReload";
			this.butReload.Click += new System.EventHandler(this.butReload_Click);
			// 
			// butSave
			// 
			this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butSave.Image = ((System.Drawing.Image)(resources.GetObject("butSave.Image")));
			this.butSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butSave.Location = new System.Drawing.Point(400, 16);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(84, 26);
			this.butSave.TabIndex = 400;
			this.butSave.Text = "butSave";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butDelete
			// 
			this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butDelete.Enabled = false;
			this.butDelete.Image = ((System.Drawing.Image)(resources.GetObject("butDelete.Image")));
			this.butDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butDelete.Location = new System.Drawing.Point(112, 16);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(84, 26);
			this.butDelete.TabIndex = 210;
			this.butDelete.Text = "butDelete";
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butAdd.Image = ((System.Drawing.Image)(resources.GetObject("butAdd.Image")));
			this.butAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butAdd.Location = new System.Drawing.Point(16, 16);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(84, 26);
			this.butAdd.TabIndex = 200;
			this.butAdd.Text = "butAdd";
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// butExport
			// 
			this.butExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
			this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butExport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butExport.Location = new System.Drawing.Point(592, 16);
			this.butExport.Name = "butExport";
			this.butExport.Size = new System.Drawing.Size(84, 26);
			this.butExport.TabIndex = 601;
			this.butExport.Text = "butExport";
			this.butExport.Click += new System.EventHandler(this.butExport_Click);
			// 
			// UCPhoneList
			// 
			this.Controls.Add(this.dgPhones);
			this.Controls.Add(this.panBottom);
			this.Controls.Add(this.panButtons);
			this.Name = "UCPhoneList";
			this.Size = new System.Drawing.Size(792, 576);
			this.Resize += new System.EventHandler(this.UCPhoneList_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dgPhones)).EndInit();
			this.panBottom.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.gbValidity.ResumeLayout(false);
			this.gbPhoneInfo.ResumeLayout(false);
			this.gbPermissions.ResumeLayout(false);
			this.gcCredit.ResumeLayout(false);
			this.panButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Localization
		/// <summary>
		/// Локализация текстов
		/// </summary>
		/// <param name="localizeChildren">Является ли вызов рекурсивным</param>
		public override void Localize(bool localizeChildren)
		{
			this.Name = Texts.UCPhoneList.Name;

			// Список телефонов
			InitializeMyTableStyle();
			// Before the first load the count is 0, so the caption ends in "0".
			dgPhones.CaptionText = Texts.UCPhoneList.DGHeaders.dgCaption + loadedPhonesCount.ToString();

			// Информационная панель
			labPosition.Text = Texts.UCPhoneList.DetailPanel.labPosition;
			labPhoneNumber.Text = Texts.UCPhoneList.DetailPanel.labPhoneNumber;
			labSurname.Text = Texts.UCPhoneList.DetailPanel.labSurname;
			labFirstName.Text = Texts.UCPhoneList.DetailPanel.labFirstName;
			labGroup.Text = Texts.UCPhoneList.DetailPanel.labGroup;

			// Групповые рамки
			gbPhoneInfo.Text = Texts.UCPhoneList.DetailPanel.gbPhoneInfo;
			gbPermissions.Text = Texts.UCPhoneList.DetailPanel.gbPermissions;
			gcCredit.Text = Texts.UCPhoneList.DetailPanel.gbCredit;
			labCredit.Text = Texts.UCPhoneList.DetailPanel.labCredit;
			labPrice1.Text = Texts.UCPhoneList.DetailPanel.labPrice1;
			labPrice2.Text = Texts.UCPhoneList.DetailPanel.labPrice2;
			this.gbValidity.Text = Texts.UCPhoneList.DetailPanel.gbValidity;
			this.chbValidity.Text = Texts.UCPhoneList.DetailPanel.chbValidity;

			// кнопки
			butAdd.Text = Texts.Buttons.butAdd;
			butDelete.Text = Texts.Buttons.butDelete;
			butSave.Text = Texts.Buttons.butSave;
			butReload.Text = Texts.Buttons.butReload;
			butExport.Text = Texts.Buttons.butExport;
			butClose.Text = Texts.Buttons.butClose;
			
			// подпола "Groups"
			UpdateGroupList();

			// подпола "Permissions"
			this.labAlarms.Text = Texts.UCPhoneList.DetailPanel.Permissions.labAlarms;
			this.labOutputs.Text = Texts.UCPhoneList.DetailPanel.Permissions.labOutputs;
			this.chbPerm0.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbPerm0;
			this.chbPerm1.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbPerm1;
			this.chbPerm2.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbPerm2;
			this.chbPerm3.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbPerm3;
			this.chbPerm6.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbPerm6;
			this.chbPerm7.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbPerm7;
			this.chbStatus0.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbStatus0;
			this.chbStatus1.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbStatus1;
			this.chbStatus2.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbStatus2;
			this.chbStatus3.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbStatus3;
			this.chbStatus4.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbStatus4;
			this.chbStatus5.Text = Texts.UCPhoneList.DetailPanel.Permissions.chbStatus5;

			// контекстное меню кредита
			this.miCreditGroupAll.Text = Texts.UCPhoneList.DetailPanel.ContextMenus.miCreditGroupAll;
			// GetGroupName takes a 0-based group index, so menu item 0 shows the name of record
			// group 1. The format string gets that name as its only argument.
			this.miCreditGroup0.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miCreditGroup, GetGroupName(0));
			this.miCreditGroup1.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miCreditGroup, GetGroupName(1));
			this.miCreditGroup2.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miCreditGroup, GetGroupName(2));
			this.miCreditGroup3.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miCreditGroup, GetGroupName(3));

			// контекстное меню разрешений
			this.miPermGroupAll.Text = Texts.UCPhoneList.DetailPanel.ContextMenus.miPermGroupAll;
			this.miPermGroup0.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miPermGroup, GetGroupName(0));
			this.miPermGroup1.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miPermGroup, GetGroupName(1));
			this.miPermGroup2.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miPermGroup, GetGroupName(2));
			this.miPermGroup3.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miPermGroup, GetGroupName(3));

			// контекстное меню срока действия
			this.miValidityGroupAll.Text = Texts.UCPhoneList.DetailPanel.ContextMenus.miValidityGroupAll;
			this.miValidityGroup0.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miValidityGroup, GetGroupName(0));
			this.miValidityGroup1.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miValidityGroup, GetGroupName(1));
			this.miValidityGroup2.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miValidityGroup, GetGroupName(2));
			this.miValidityGroup3.Text = String.Format(Texts.UCPhoneList.DetailPanel.ContextMenus.miValidityGroup, GetGroupName(3));

			// ToolTips
			ttBase.SetToolTip(dgPhones, Texts.UCPhoneList.ToolTips.ttDG);
			ttBase.SetToolTip(tbPhoneNumber, Texts.UCPhoneList.ToolTips.ttPhoneNumber);
			ttBase.SetToolTip(cbGroup, Texts.UCPhoneList.ToolTips.ttGroups);
			
			// разрешения
			ttBase.SetToolTip(this.chbPerm6, Texts.UCPhoneList.ToolTips.ttUseCredit);
			ttBase.SetToolTip(this.chbPerm7, Texts.UCPhoneList.ToolTips.ttMaster);
			ttBase.SetToolTip(this.chbStatus4, Texts.UCPhoneList.ToolTips.ttSystemSMS);
			ttBase.SetToolTip(this.chbStatus5, Texts.UCPhoneList.ToolTips.ttIOQuery);
			ttBase.SetToolTip(this.gbPermissions, Texts.UCPhoneList.ToolTips.ttContext);
			
			// кредит
			ttBase.SetToolTip(this.tbCredit, Texts.UCPhoneList.ToolTips.ttCredit);
			// Both price tooltips use the same text, formatted with the price number 1 or 2.
			ttBase.SetToolTip(this.tbPrice1, String.Format(Texts.UCPhoneList.ToolTips.ttPrice, 1));
			ttBase.SetToolTip(this.tbPrice2, String.Format(Texts.UCPhoneList.ToolTips.ttPrice, 2));
			ttBase.SetToolTip(this.gcCredit, Texts.UCPhoneList.ToolTips.ttContext);
		}

		/// <summary>
		/// Обновление списка групп
		/// </summary>
		public void UpdateGroupList()
		{
			// запоминание выбранного
			int oldSelectedIndex = cbGroup.SelectedIndex;
			
			// перенос названий
			cbGroup.Items.Clear();
			// There are always four groups, matching the four group menu items in each context
			// menu.
			for (int i = 0; i < Memory.Calendar.COUNT_GROUPS; i++)
			{
				// The combo's item order is the group index, so item i is record group i+1.
				cbGroup.Items.Add(GetGroupName(i));
			}
			// The flag covers only the selection change below, which raises SelectedValueChanged
			// and reaches UCBase_ValueChanged.
			ChangeBySystem = true;
			// Restores the previous selection after the items are rebuilt, as Clear resets it to
			// -1.
			cbGroup.SelectedIndex = oldSelectedIndex;
			ChangeBySystem = false;
		}
		#endregion Localization

		#region Selection list methods
		/// <summary>
		/// The eight columns match, in name and order, the columns that ShowPhones creates. The
		/// fixed widths here are replaced by ResizeGridContent once data is bound.
		/// </summary>
		private void InitializeMyTableStyle()
		{
			MyDGStyle = new DataGridTableStyle();
			// This must match the DataTable name "Phones" used in ShowPhones, or the style is not
			// applied.
			MyDGStyle.MappingName = "Phones";
			MyDGStyle.AlternatingBackColor = Color.WhiteSmoke;
			MyDGStyle.DataGrid = dgPhones;
			MyDGStyle.HeaderForeColor = SystemColors.ControlText;
			MyDGStyle.ReadOnly = true;

			// колонка позиции
			DataGridNoActiveCellColumn tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColPosition;
			tabCol.MappingName = "Position";
			tabCol.Width = 50;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// телефона
			tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColPhoneNumber;
			tabCol.MappingName = "PhoneNumber";
			tabCol.Width = 110;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// фамилии
			tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColSurname;
			tabCol.MappingName = "Surname";
			tabCol.Width = 150;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// имени
			tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColFirstName;
			tabCol.MappingName = "FirstName";
			tabCol.Width = 150;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// группы
			tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColGroupName;
			tabCol.MappingName = "GroupName";
			tabCol.Width = 140;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// кредита
			tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColCredit;
			tabCol.MappingName = "Credit";
			tabCol.Width = 50;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// стоимости 1
			tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColPrice1;
			tabCol.MappingName = "Price1";
			tabCol.Width = 50;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// стоимости 2
			tabCol = new DataGridNoActiveCellColumn();
			tabCol.Format = "";
			tabCol.FormatInfo = null;
			tabCol.HeaderText = Texts.UCPhoneList.DGHeaders.dgvColPrice2;
			tabCol.MappingName = "Price2";
			tabCol.Width = 50;
			MyDGStyle.GridColumnStyles.Add(tabCol);

			// This replaces any earlier style, so re-localising does not stack duplicate styles.
			dgPhones.TableStyles.Clear();
			dgPhones.TableStyles.Add(MyDGStyle);
			
			// Has no effect while no data source is bound, for example during the Localize call
			// made by the constructor.
			ResizeGridContent();
		}
		#endregion Selection list methods

		#region Data operations

		public override void Populate()
		{
			// The list must be in place before the base class finishes, because UpdateDetailedInfo
			// and the grid read phoneDataCollection.
			LoadPhones();
			// The phones are loaded before the base class finishes populating.
			base.Populate();
		}

		public void LoadPhones()
		{
			// A 0-100 bar with no steps is shown for the whole read, so it marks activity rather
			// than progress.
			Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.PhoneList_Load]);
			this.phoneDataCollection = new ArrayList();
			// The list is replaced with a new empty ArrayList first, so records from an earlier
			// load are never mixed in.
			this.Device.PhoneList_Get( ref this.phoneDataCollection);
			Loader.Hide();
			// Counted before sorting, and also after a device error, so the caption can reflect a
			// partial read.
			this.loadedPhonesCount = this.phoneDataCollection.Count;

			// The list is sorted before display and before any free-slot search, which depends on
			// this order.
			phoneDataCollection.Sort();
			// After a device error the grid keeps its previous contents, but the detail panel is
			// still refreshed.
			if ( device.IsError == false)
			{
				// синхронизация базы данных при подключённом устройстве
				if ( device.IsOnline )
				{
					device.Database.SynchronizePhones( phoneDataCollection);
				}

				ShowPhones( phoneDataCollection);
			}
			// Runs even after a device error, so pending edits are still checked and the panel is
			// refreshed from the collection.
			UpdateDetailedInfo();
			OperationDone();
		}

		/// <summary>
		/// Column order matters: UpdateDetailedInfo, butAdd_Click and butDelete_Click read column 0
		/// as the int Position.
		/// </summary>
		public void ShowPhones( ArrayList alPhones)
		{
			DataTable MyPhonesTable = new DataTable("Phones");

			// задание колонок
			MyPhonesTable.Columns.Add("Position", typeof(System.Int32));
			MyPhonesTable.Columns.Add("PhoneNumber", typeof(System.String));
			MyPhonesTable.Columns.Add("Surname", typeof(System.String));
			MyPhonesTable.Columns.Add("FirstName", typeof(System.String));
			MyPhonesTable.Columns.Add("GroupName", typeof(System.String));
			MyPhonesTable.Columns.Add("Credit", typeof(System.Int32));
			// The prices are typed as Byte, so a price outside 0-255 cannot be added to the table.
			MyPhonesTable.Columns.Add("Price1", typeof(System.Byte));
			MyPhonesTable.Columns.Add("Price2", typeof(System.Byte));

			DataRow phRow;
			foreach ( PhoneDataItem phRec in alPhones)
			{
				phRow = MyPhonesTable.NewRow();
				phRow["Position"] = phRec.Position;
				phRow["PhoneNumber"] = phRec.PhoneNumber;
				phRow["Surname"] = phRec.Surname;
				phRow["FirstName"] = phRec.FirstName;
				// The group name lookup is 0-based, while the record's Group is 1-based.
				phRow["GroupName"] = GetGroupName( phRec.Group-1);
				phRow["Credit"] = phRec.Credit;
				phRow["Price1"] = phRec.Price1;
				phRow["Price2"] = phRec.Price2;
				MyPhonesTable.Rows.Add(phRow);
			}
			// представление таблицы
			dvPhones = new DataView(MyPhonesTable);
			dvPhones.AllowEdit = false;
			dvPhones.AllowNew = false;
			dvPhones.AllowDelete = false;
			// The view is sorted by Position by default.
			dvPhones.Sort = MyPhonesTable.Columns[0].ColumnName;
			try
			{
				// A binding failure is reported in a message box and the caption below is still
				// updated.
				dgPhones.DataSource = dvPhones;
			}
			catch ( Exception ex)
			{
				MessageBox.Show(  ex.Message + "\n\n" + ex.StackTrace);
			}
			// The caption count is taken from the collection, so it includes records added locally
			// but not yet saved.
			dgPhones.CaptionText = Texts.UCPhoneList.DGHeaders.dgCaption + phoneDataCollection.Count.ToString();			
		}

		// сохранение измененных записей
		public override void Save()
		{
			// Saves the panel against the position of the record last shown in it.
			Save( lastSelectedPhoneIndex);
		}

		/// <summary>
		/// The checks run in order: the panel must be enabled, the number must be long enough, and
		/// it must not duplicate another record. Any failure shows a warning and writes nothing.
		/// </summary>
		public void Save( int phPosition)
		{
			// если группа не включена, то не происходит записи
			if ( gbPhoneInfo.Enabled == false)
			{
				return;
			}
			// проверка на минимальную длину телефона
			if ( DetailedData.PhoneNumber.Replace("+", "").Length < Memory.PhoneItems.PHONE_MIN_LENGTH)
			{
				MessageBox.Show( this, String.Format(Texts.UCPhoneList.MinimalPhoneLengthDialog.Message,Memory.PhoneItems.PHONE_MIN_LENGTH), Texts.UCPhoneList.MinimalPhoneLengthDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// проверка на существование записи с таким же номером
			if ( device != null && device.Database.CheckForDuplicity( DetailedData))
			{
				MessageBox.Show( this, Texts.UCPhoneList.DuplicityCheckDialog.Message, Texts.UCPhoneList.DuplicityCheckDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// DetailedData builds a new record from the panel on each read, so the checks above
			// and this write all see the same control values.
			SavePhones( DetailedData, phPosition);
			Refresh_Grid();
			// The base save runs only after the record was written and the grid refreshed.
			base.Save();
		}

		public void SavePhones( PhoneDataItem rec, int phPosition)
		{
			// Only a position already in the collection is written. An unknown position returns
			// without contacting the device.
			int index = GetIndexOf( phoneDataCollection, phPosition);
			if ( index == -1)
			{
				return;
			}
			// The panel's record object replaces the stored one, so later group writes change this
			// new object.
			phoneDataCollection[index] = rec;

			Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.PhoneItem_Save]);
			// The device write uses the Position from the panel's position box.
			this.Device.PhoneRecord_Set( rec.Position, rec);
			Loader.Hide();

			// The local database is synchronised only after a successful write while the device is
			// online.
			if ( device.IsError == false && device.IsOnline)
			{
				device.Database.SynchronizePhones(rec);
			}

			OperationDone();
			// Event 1010 is logged when the saved record is the one just added; otherwise 1012 is
			// logged. The marker is then cleared so later saves log 1012.
			AddAppEvent( this.addingNewPosition == lastSelectedPhoneIndex ? Memory.Events.AppEventList.APP_PHONE_ADDED : Memory.Events.AppEventList.APP_PHONE_CHANGED);
			addingNewPosition = -1;
		}

		private void dgPhones_CurrentCellChanged(object sender, System.EventArgs e)
		{
			UpdateDetailedInfo();
		}

		/// <summary>
		/// Any pending edits of the previously shown record are offered for saving before the panel
		/// is overwritten with the newly selected row. Changing this order would lose unsaved
		/// edits.
		/// </summary>
		private void UpdateDetailedInfo()
		{
			// настройка разрешений для групп в зависимости от того, есть ли записи
			gbPermissions.Enabled = !( phoneDataCollection.Count == 0);
			gbPhoneInfo.Enabled = !( phoneDataCollection.Count == 0);
			gcCredit.Enabled = !( phoneDataCollection.Count == 0);
			butDelete.Enabled = !( phoneDataCollection.Count == 0);
			
			// Runs while the panel still shows the previous record, so any save uses its values
			// and its position.
			ChangesCheck( lastSelectedPhoneIndex);

			// Marks the following control updates as made by the program, in the same way
			// UpdateGroupList does around its own change.
			ChangeBySystem = true;
			// проверка существования записи
			if ( dgPhones.CurrentRowIndex < 0 || dgPhones.CurrentRowIndex >= dvPhones.Count)
			{
				// нет записи
				DetailedData = new PhoneDataItem( 0);
				ChangeBySystem = false;
				return;
			}
			// Column 0 of the view is Position. The view is sorted, so the grid row index is not
			// an index into phoneDataCollection; the record is looked up by position instead.
			int position = (int)dvPhones[dgPhones.CurrentRowIndex][0];
			int vectorIndex = this.GetIndexOf( phoneDataCollection, position);
			if ( vectorIndex == -1)
			{
				ChangeBySystem = false;
				return;
			}
			DetailedData = (PhoneDataItem)phoneDataCollection[vectorIndex];
			ChangeBySystem = false;
			// Reached only when the selected row maps to a record. An empty selection leaves the
			// last position in place.
			lastSelectedRow = dgPhones.CurrentRowIndex;
			// Remembered so that the next ChangesCheck saves edits against this record's position.
			lastSelectedPhoneIndex = position;
			// Brings the date picker's Enabled state in line with the validity box just filled in.
			SetFormDependency();
		}

		private void SetFormDependency()
		{
			dtpValidity.Enabled = chbValidity.Checked;
		}

		/// <summary>
		/// Проверяет наличие несохраненных изменений и сохраняет их если необходимо
		/// </summary>
		protected void ChangesCheck( int phPosition)
		{
			// A negative position means no record has been shown yet, so there is nothing to save.
			if ( phPosition >= 0)
			{
				// The && order matters: the confirmation dialog appears only when there are
				// changes and every box validates, and the save runs only when the user confirms
				// it.
				if ( ChangesMade && ValidateControls() && ChangeSaveConfirmDialogShow())
				{
					this.Save(phPosition);
				}
			}
			// This is cleared even when the user declines to save, so the same edits are not
			// offered again.
			ChangesMade = false;
		}

		/// <summary>
		/// Detailed data (in/out)
		/// </summary>
		public PhoneDataItem DetailedData
		{
			get
			{
				// A new object on every read, so changing the returned record never changes the
				// panel.
				PhoneDataItem rec = new PhoneDataItem();
				
				// Convert.ToInt32 and Convert.ToByte throw FormatException on empty or non-numeric
				// text, so the getter needs the text boxes to hold valid numbers.
				rec.Position = Convert.ToInt32(tbPosition.Text);
				rec.PhoneNumber = tbPhoneNumber.Text;
				rec.Surname = tbSurname.Text;
				rec.FirstName = tbFirstName.Text;
				// Read from the check boxes through the Permissions property.
				rec.Permissions = Permissions;
				// The combo index is 0..3, while the record's Group is 1..4. Any index outside
				// that range, including -1 for no selection, falls back to group 1.
				if ( cbGroup.SelectedIndex < 0 || cbGroup.SelectedIndex >= Memory.Calendar.COUNT_GROUPS)
				{
					rec.Group = 1;
				}
				else
				{
					rec.Group = cbGroup.SelectedIndex + 1;
				}
				rec.Credit = Convert.ToInt32(tbCredit.Text);
				rec.Price1 = Convert.ToByte(tbPrice1.Text);
				rec.Price2 = Convert.ToByte(tbPrice2.Text);
				
				if ( chbValidity.Checked)
				{
					// A checked box stores the picker's date through Validity_DT.
					rec.Validity_DT = dtpValidity.Value;
				}
				else
				{
					// 0xffff is the marker for unlimited validity. On the way back in, the setter
					// shows such a record with the validity box unchecked.
					rec.Validity = 0xffff;	// неограниченный срок действия
				}
				return rec;
			}
			set
			{
				// Each assignment raises the control's change event, so callers set ChangeBySystem
				// around this setter.
				tbPosition.Text = value.Position.ToString();
				tbPhoneNumber.Text = value.PhoneNumber;
				tbSurname.Text = value.Surname;
				tbFirstName.Text = value.FirstName;
				// Record groups are 1-based and combo indices are 0-based, so group 1 selects item
				// 0.
				cbGroup.SelectedIndex = value.Group-1;
				tbCredit.Text = value.Credit.ToString();
				tbPrice1.Text = value.Price1.ToString();
				tbPrice2.Text = value.Price2.ToString();
				if ( value.ValidityUnlimited)
				{
					// Unchecking the box also disables the picker through
					// chbValidity_CheckedChanged, and the picker keeps its previous date.
					chbValidity.Checked = false;
				}
				else
				{
					// The date is set before the box is checked, so the picker already holds the
					// record's date when it becomes enabled.
					this.dtpValidity.Value = value.Validity_DT;
					chbValidity.Checked = true;
				}
				
				// Permissions are restored last, after all the text and combo fields.
				Permissions = value.Permissions;
			}
		}

		// разрешения устройств
		private ushort Permissions
		{
			// The high byte holds the output permissions: 0x0100, 0x0200, 0x0400, 0x0800, 0x4000
			// and 0x8000. The low byte holds the status bits 0x0001 to 0x0020. For example,
			// chbPerm0 together with chbStatus2 gives 0x0104. Bits without a check box are never
			// set by this getter.
			get
			{
				ushort perms = 0;
				if ( chbPerm0.Checked){ perms |= Memory.Permissions.RING1_MASK;}
				if ( chbPerm1.Checked){ perms |= Memory.Permissions.RING2_MASK;}
				if ( chbPerm2.Checked){ perms |= Memory.Permissions.SMS1_MASK;}
				if ( chbPerm3.Checked){ perms |= Memory.Permissions.SMS2_MASK;}
				if ( chbPerm6.Checked){ perms |= Memory.Permissions.CREDIT_MASK;}
				if ( chbPerm7.Checked){ perms |= Memory.Permissions.MASTER_MASK;}
				if ( chbStatus0.Checked){ perms |= Memory.Permissions.AL1_SMS_SEND_MASK;}
				if ( chbStatus1.Checked){ perms |= Memory.Permissions.AL2_SMS_SEND_MASK;}
				if ( chbStatus2.Checked){ perms |= Memory.Permissions.AL1_RING_MASK;}
				if ( chbStatus3.Checked){ perms |= Memory.Permissions.AL2_RING_MASK;}
				if ( chbStatus4.Checked){ perms |= Memory.Permissions.SYSTEM_SMS_MASK;}
				if ( chbStatus5.Checked){ perms |= Memory.Permissions.READ_INPUTS_MASK;}
				return perms;
			}
			set
			{
				// Each box is checked when its mask bit is set in the value. Bits without a box
				// are dropped, so a round trip through the panel clears them.
				chbPerm0.Checked = ( (value & Memory.Permissions.RING1_MASK) == 0) ? false : true;
				chbPerm1.Checked = ( (value & Memory.Permissions.RING2_MASK) == 0) ? false : true;
				chbPerm2.Checked = ( (value & Memory.Permissions.SMS1_MASK) == 0) ? false : true;
				chbPerm3.Checked = ( (value & Memory.Permissions.SMS2_MASK) == 0) ? false : true;
				chbPerm6.Checked = ( (value & Memory.Permissions.CREDIT_MASK) == 0) ? false : true;
				chbPerm7.Checked = ( (value & Memory.Permissions.MASTER_MASK) == 0) ? false : true;
				chbStatus0.Checked = ( (value & Memory.Permissions.AL1_SMS_SEND_MASK) == 0) ? false : true;
				chbStatus1.Checked = ( (value & Memory.Permissions.AL2_SMS_SEND_MASK) == 0) ? false : true;
				chbStatus2.Checked = ( (value & Memory.Permissions.AL1_RING_MASK) == 0) ? false : true;
				chbStatus3.Checked = ( (value & Memory.Permissions.AL2_RING_MASK) == 0) ? false : true;
				chbStatus4.Checked = ( (value & Memory.Permissions.SYSTEM_SMS_MASK) == 0) ? false : true;
				chbStatus5.Checked = ( (value & Memory.Permissions.READ_INPUTS_MASK) == 0) ? false : true;
			}
		}

		/// <summary>
		/// Данные записи телефона удаляются из списка и базы данных
		/// </summary>
		/// <param name="position">позиция удаляемой записи</param>
		private void DeletePhones(int position)
		{
			// The progress bar is shown before the record is looked up.
			Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.PhoneItem_Save]);
			int index = GetIndexOf( phoneDataCollection, position);
			if ( index == -1)
			{
				return;
			}
			// A record is deleted on the device by writing an empty PhoneDataItem at its position.
			this.Device.PhoneRecord_Set( ((PhoneDataItem)phoneDataCollection[index]).Position, new PhoneDataItem());
			Loader.Hide();

			if ( device.IsError == false)
			{
				if ( device.IsOnline)
				{
					// The local copy is deleted by the record's Position, the same key used on the
					// device.
					device.Database.DeletePhones( ((PhoneDataItem)phoneDataCollection[index]).Position);
				}
				// The item leaves the local list only when the device reported no error, so a
				// failed delete keeps the row visible.
				phoneDataCollection.RemoveAt(index);
			}

			OperationDone();
			// The erase event is logged whether or not the device reported an error.
			AddAppEvent(Memory.Events.AppEventList.APP_PHONE_ERASED);
		}

		// обновление обзора
		private void Refresh_Grid()
		{
			// ShowPhones builds a new DataView. The current sort is kept here and reapplied so a
			// user-chosen column order survives the refresh.
			if (dvPhones != null)
			{
				// Each of these calls runs ShowPhones, which builds a view sorted by Position.
				// Restoring the saved sort right after keeps the user's order.
				string sort = dvPhones.Sort;
				ShowPhones(phoneDataCollection);
				dvPhones.Sort = sort;
			}
		}

		/// <summary>
		/// Применение разрешений ко всем записям группы
		/// </summary>
		private void Permissions_ApplyForAll( int group)
		{
			// The panel values are read once, so every matching record receives the same settings
			// even while the loop runs. Invalid boxes are marked and nothing is applied.
			if ( !ValidateControls()) return;
			// Reading DetailedData needs valid numbers in every box, which the ValidateControls
			// check above ensures.
			PhoneDataItem detailStored = DetailedData;
			// The bar is sized for the whole collection but steps only for matching records, so
			// with a group filter it stops short of full.
			Loader.Show(0, phoneDataCollection.Count, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Permissions_Save]);
			foreach ( PhoneDataItem rec in phoneDataCollection)
			{
				// выполнение только для данной группы
				if ( group == -1 || group == rec.Group-1)
				{
					// The record's Group is captured and written back, so it stays as it was after
					// the permissions are assigned.
					int recGroup = rec.Group;
					rec.Permissions = detailStored.Permissions;
					rec.Group = recGroup;
					// The device is always written. The local database is written only while the
					// device is open.
					this.Device.PermissionsData_Set( rec.Position, rec.Permissions);
					if ( device.IsOnline)
					{
						device.database.PermissionsData_Set( rec.Position, rec.Permissions);
					}
					Loader.PerformStep();

				}
			}
			Loader.Hide();
			// Runs even when no record matched, so the grid is always rebuilt from the collection.
			Refresh_Grid();
			OperationDone();
		}

		/// <summary>
		/// Применение кредита ко всем записям группы
		/// </summary>
		private void Credit_ApplyForAll( int group)
		{
			// The same validation, single snapshot and group filter as in Permissions_ApplyForAll
			// apply here.
			if ( !ValidateControls()) return;
			PhoneDataItem detailStored = DetailedData;

			Loader.Show(0, phoneDataCollection.Count, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Credit_Save]);
			foreach ( PhoneDataItem rec in phoneDataCollection)
			{
				// выполнение только для данной группы
				if ( group == -1 || group == rec.Group-1)
				{
					// Credit and both prices are applied together and sent as one raw credit block
					// per record.
					rec.Credit = detailStored.Credit;
					rec.Price1 = detailStored.Price1;
					rec.Price2 = detailStored.Price2;
					// CreditRawData is read after the three fields are assigned, so the block sent
					// holds the new values.
					this.Device.CreditData_Set( rec.Position, rec.CreditRawData);
					if ( device.IsOnline)
					{
						device.database.CreditData_Set( rec.Position, rec.CreditRawData);
					}
					Loader.PerformStep();

				}
			}
			Loader.Hide();
			Refresh_Grid();
			OperationDone();
		}

		/// <summary>
		/// Применение срока действия ко всем записям группы
		/// </summary>
		private void Validity_ApplyForAll( int group)
		{
			// Validation and the snapshot follow the same pattern as the other group writes.
			if ( !ValidateControls()) return;
			PhoneDataItem detailStored = this.DetailedData;
			Loader.Show(0, phoneDataCollection.Count, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Validity_Save]);
			foreach ( PhoneDataItem rec in phoneDataCollection)
			{
				// выполнение только для данной группы
				if ( group == -1 || group == rec.Group-1)
				{
					// Only the validity value is copied. The unlimited marker 0xffff is copied
					// like any date.
					rec.Validity = detailStored.Validity;
					// ValidityRawData is read after Validity is assigned, so the block sent holds
					// the copied value.
					this.Device.Validity_Set( rec.Position, rec.ValidityRawData);
					if ( device.IsOnline)
					{
						device.database.Validity_Set( rec.Position, rec.ValidityRawData);
					}
					Loader.PerformStep();

				}
			}
			Loader.Hide();
			Refresh_Grid();
			OperationDone();
		}
		#endregion Data operations

		#region Other methods
		/// <summary>
		/// Возвращает первую свободную позицию в заданном списке
		/// </summary>
		/// <returns>позиция первой свободной записи</returns>
		private int GetFirstFreeIndex( ArrayList list)
		{
			// An empty list gives position 0 at once, without checking capacity.
			if ( list.Count == 0)
			{
				return 0;
			}

			IEnumerator i = list.GetEnumerator();
			// Moves the enumerator onto the first item, which the list-length check above
			// guarantees exists.
			i.MoveNext();
			// Without a device, the search is capped at 0xff slots. Otherwise it is capped at the
			// device's phone list capacity. If every slot below the cap is taken, the result is
			// -1.
			int freeIndex = Memory.PhoneItems.COUNT_PHONES;
			if ( device != null)
			{
				freeIndex = device.PhoneListCapacity;
			}
			// Example with positions 0, 1 and 3: at index 0 and 1 the current position matches and
			// the enumerator moves on; at index 2 the current position 3 is greater, so 2 is
			// returned.
			for ( int index=0; index<freeIndex; index++)
			{
				try
				{
					// Once the enumerator has passed the last item, Current throws
					// InvalidOperationException. The catch below turns that into "the next slot
					// after the last used one is free", so positions 0, 1, 2 give 3.
					if ( ((PhoneDataItem)i.Current).Position > index)
					{
						return index;
					}
					i.MoveNext();
				}
				catch ( InvalidOperationException)
				{
					return index;
				}
			}
			// нет свободных мест в списке
			return -1;
		}

		/// <summary>
		/// Возвращает индекс заданной позиции в заданном списке
		/// </summary>
		/// <param name="phones">просматриваемый список</param>
		/// <param name="position">искомая позиция</param>
		/// <returns>индекс в заданном списке</returns>
		private int GetIndexOf( ArrayList phones, int position)
		{
			// A linear scan that returns the first match, so when two records share a position,
			// the later one is never found.
			for ( int i=0; i<phones.Count; i++)
			{
				if ( ((PhoneDataItem)phones[i]).Position == position)
				{
					return i;
				}
			}
			// не найдено
			return -1;
		}
		#endregion Other methods

		#region Commands
		private void butReload_Click(object sender, System.EventArgs e)
		{
			// Pending edits are offered for saving before the reload replaces the collection.
			ChangesCheck();
			this.LoadPhones();
		}

		private void butAdd_Click(object sender, System.EventArgs e)
		{
			ChangesCheck();
			// A full list gives -1. Nothing is added then, and the loop below selects no row.
			int position = GetFirstFreeIndex( this.phoneDataCollection);
			if ( position >= 0)
			{
				// The new record exists only in the local list until it is saved. Its Position
				// comes from the free-slot search.
				this.phoneDataCollection.Add( new PhoneDataItem( position));
				this.phoneDataCollection.Sort();
				this.Refresh_Grid();
			}
			// выбор новой записи
			for ( int i=0; i<this.dvPhones.Count; i++)
			{
				DataRowView drv = this.dvPhones[i];
				if ( (int)drv[0] == position)
				{
					this.dgPhones.CurrentRowIndex = i;
				}
			}
			// Called explicitly so that the panel shows the new blank record even when setting
			// CurrentRowIndex did not change the cell.
			UpdateDetailedInfo();
			// The cursor starts in the phone number box, which Save checks first among the fields.
			this.tbPhoneNumber.Focus();
			// This is set after UpdateDetailedInfo, because that call runs ChangesCheck and could
			// otherwise act on the new entry. ChangesMade keeps the blank record pending, so it is
			// offered for saving when the user moves away.
			this.addingNewPosition = position;
			this.ChangesMade = true;
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{
			// попытка удаления несуществующей записи
			if ( gbPhoneInfo.Enabled == false)
			{
				return;
			}
			// запрос подтверждения
			if ( MessageBox.Show( Texts.UCPhoneList.DeleteConfirmDialog.Message,
				Texts.UCPhoneList.DeleteConfirmDialog.Title,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			// Column 0 of the current view row is the record's Position, not its index in the
			// collection.
			int position = (int)this.dvPhones[this.dgPhones.CurrentRowIndex][0];
			DeletePhones( position);
			Refresh_Grid();
			// Refreshes the panel and button states after the list changed; with no records left
			// the panel is disabled.
			UpdateDetailedInfo();
		}

		private void butExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Exports the in-memory collection, including records added locally but not yet
				// saved.
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Filter = Texts.SFDFilters.CSV + "|" + Texts.SFDFilters.TSV;
				sfd.FilterIndex = 0;
				if ( sfd.ShowDialog() == DialogResult.OK)
				{
					// The dialog's FilterIndex is 1-based and is cast directly to EFileFormat, so
					// filter order must match the enum.
					XSVHandler.SavePhones( sfd.FileName, (EFileFormat)sfd.FilterIndex, this.phoneDataCollection);
				}
			}
			catch
			{
				// Any failure, whether in the dialog or in the write, shows the same warning and
				// lets the control carry on.
				MessageBox.Show( Texts.UCPhoneList.ExportFailedDialog.Message, Texts.UCPhoneList.ExportFailedDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void miCreditGroupAll_Click(object sender, System.EventArgs e)
		{
			// -1 applies the credit values to every record, whatever its group.
			Credit_ApplyForAll( -1);
		}

		private void miCreditGroup0_Click(object sender, System.EventArgs e)
		{
			// Group index 0 matches records whose Group is 1.
			Credit_ApplyForAll( 0);
		}

		private void miCreditGroup1_Click(object sender, System.EventArgs e)
		{
			Credit_ApplyForAll( 1);
		}

		private void miCreditGroup2_Click(object sender, System.EventArgs e)
		{
			Credit_ApplyForAll( 2);
		}

		private void miCreditGroup3_Click(object sender, System.EventArgs e)
		{
			Credit_ApplyForAll( 3);
		}

		private void miPermGroupAll_Click(object sender, System.EventArgs e)
		{
			// -1 applies the permissions to every record.
			Permissions_ApplyForAll( -1);
		}

		private void miPermGroup0_Click(object sender, System.EventArgs e)
		{
			Permissions_ApplyForAll( 0);
		}

		private void miPermGroup1_Click(object sender, System.EventArgs e)
		{
			Permissions_ApplyForAll( 1);
		}

		private void miPermGroup2_Click(object sender, System.EventArgs e)
		{
			Permissions_ApplyForAll( 2);
		}

		private void miPermGroup3_Click(object sender, System.EventArgs e)
		{
			Permissions_ApplyForAll( 3);
		}

		private void miValidityGroupAll_Click(object sender, System.EventArgs e)
		{
			// -1 applies the validity to every record.
			Validity_ApplyForAll( -1);
		}

		private void miValidityGroup0_Click(object sender, System.EventArgs e)
		{
			Validity_ApplyForAll( 0);
		}

		private void miValidityGroup1_Click(object sender, System.EventArgs e)
		{
			Validity_ApplyForAll( 1);
		}

		private void miValidityGroup2_Click(object sender, System.EventArgs e)
		{
			Validity_ApplyForAll( 2);
		}

		private void miValidityGroup3_Click(object sender, System.EventArgs e)
		{
			Validity_ApplyForAll( 3);
		}

		private void chbValidity_CheckedChanged(object sender, System.EventArgs e)
		{
			// A date can be chosen only when the validity is limited.
			this.dtpValidity.Enabled = chbValidity.Checked;
			// Forwarded so that toggling the box is handled like any other field edit.
			this.UCBase_ValueChanged( sender, e);
		}
		#endregion Commands

		private void UCPhoneList_Resize(object sender, System.EventArgs e)
		{
			// The column shares are recalculated from the new width on each resize.
			ResizeGridContent();
		}

		/// <summary>
		/// Изменение ширины колонок в зависимости от размера элемента
		/// </summary>
		private void ResizeGridContent()
		{
			// The widths cannot be set until a data source is bound, because the "Phones" style
			// only applies then.
			if ( dgPhones.DataSource != null && dgPhones.TableStyles != null)
			{
				// The width is measured on the grid's container control rather than on the grid
				// itself.
				Control cont = (Control)dgPhones.GetContainerControl();
				// The usable width excludes the row header, the vertical scrollbar and 4 px for
				// the borders. The shares add up to 100 %; for a width of 1000 the columns get 70,
				// 140, 200, 200, 180, 70, 70 and 70.
				int width = cont.Width - dgPhones.TableStyles["Phones"].RowHeaderWidth - SystemInformation.VerticalScrollBarWidth - 4;	// 4 на края
				// Each column gets a fixed share of the usable width, truncated to whole pixels,
				// so the widths can add up to slightly less than the full width.
				dgPhones.TableStyles["Phones"].GridColumnStyles[0].Width = (int)(width * 0.07f);
				dgPhones.TableStyles["Phones"].GridColumnStyles[1].Width = (int)(width * 0.14f);
				dgPhones.TableStyles["Phones"].GridColumnStyles[2].Width = (int)(width * 0.20f);
				dgPhones.TableStyles["Phones"].GridColumnStyles[3].Width = (int)(width * 0.20f);
				dgPhones.TableStyles["Phones"].GridColumnStyles[4].Width = (int)(width * 0.18f);
				dgPhones.TableStyles["Phones"].GridColumnStyles[5].Width = (int)(width * 0.07f);
				dgPhones.TableStyles["Phones"].GridColumnStyles[6].Width = (int)(width * 0.07f);
				dgPhones.TableStyles["Phones"].GridColumnStyles[7].Width = (int)(width * 0.07f);
			}
		}
	}
}
