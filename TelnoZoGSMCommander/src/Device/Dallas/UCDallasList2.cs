/*
 * Shows the device's Dallas chip slots in two read-only grids, split at
 * Memory.DallasChips.INDEX_PENSION: valid slots below it go to the left grid and the rest go to
 * the right. Populate and the reload button read every slot from the device into
 * dallasDataCollection. When the device is online and not in error, they also sync the database,
 * then rebuild both grids through ShowChips. Add, edit and delete each write one slot to the
 * device, replace that slot in dallasDataCollection and rebuild the grids from it, so the
 * collection must be loaded first. A selected grid row is turned back into a slot number through
 * the Index column of its view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TelnoZo.GSMCommCore;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.GSMCommander;
using TelnoZo.GSMCommander.Localization;
using TelnoZo.GSMCommander.Controls;

namespace TelnoZo.GSMCommander.Device.Dallas
{
	public class UCDallasList2 : UCBaseControl
	{
		#region class fields and properties

		private System.ComponentModel.Container components = null;
		protected System.Windows.Forms.Panel panButtons;
		protected System.Windows.Forms.Panel pan1, pan2;
		protected System.Windows.Forms.Panel panBut1, panBut2;
		protected System.Windows.Forms.Button butClose;
		protected System.Windows.Forms.Button butReload;
		protected System.Windows.Forms.Button butAdd1, butDelete1;
		protected System.Windows.Forms.Button butDelete2, butAdd2;
		private System.Windows.Forms.DataGrid dgChips, dgPenChips;
		/// <summary>
		/// All chip slots read from the device, positioned by slot number, including empty ones.
		/// GetFirstFreeIndex reads entries up to COUNT_DALLAS - 1 and the edit paths assign by
		/// slot, so it must hold at least COUNT_DALLAS DallasChipItem entries.
		/// </summary>
		private System.Collections.ArrayList dallasDataCollection;
		/// <summary>
		/// Styles keyed by MappingName to the "Chips" and "PenChips" tables that ShowChips creates;
		/// the grid applies a style only when the names match.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle MyDGStyle1, MyDGStyle2;
		/// <summary>
		/// Views the grids are bound to, recreated by every ShowChips call; grid row numbers index
		/// these views and not the tables.
		/// </summary>
		private System.Data.DataView dv1, dv2;

		/// <summary>
		/// Time of the last mouse down on either grid; both handlers share it to detect a double
		/// click.
		/// </summary>
		private DateTime gridMouseDownTime;

		#endregion

		#region === Initialize and dispose ===
		public UCDallasList2()
		{
			InitializeComponent();
		}

		public UCDallasList2(GSMDevice device, FLoader loader) : base(device, loader)
		{
			InitializeComponent();
			// Localize sets texts on controls and builds the table styles, so it has to run after
			// InitializeComponent has created them.
			Localize(false);
			this.gridMouseDownTime = DateTime.Now;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UCDallasList2));
			this.panButtons = new System.Windows.Forms.Panel();
			this.butClose = new System.Windows.Forms.Button();
			this.butReload = new System.Windows.Forms.Button();
			this.pan1 = new System.Windows.Forms.Panel();
			this.panBut1 = new System.Windows.Forms.Panel();
			this.butDelete1 = new System.Windows.Forms.Button();
			this.butAdd1 = new System.Windows.Forms.Button();
			this.dgChips = new System.Windows.Forms.DataGrid();
			this.butDelete2 = new System.Windows.Forms.Button();
			this.butAdd2 = new System.Windows.Forms.Button();
			this.pan2 = new System.Windows.Forms.Panel();
			this.panBut2 = new System.Windows.Forms.Panel();
			this.dgPenChips = new System.Windows.Forms.DataGrid();
			this.panButtons.SuspendLayout();
			this.pan1.SuspendLayout();
			this.panBut1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgChips)).BeginInit();
			this.pan2.SuspendLayout();
			this.panBut2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgPenChips)).BeginInit();
			this.SuspendLayout();
			// 
			// panButtons
			// 
			this.panButtons.Controls.Add(this.butClose);
			this.panButtons.Controls.Add(this.butReload);
			this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panButtons.Location = new System.Drawing.Point(0, 472);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(800, 56);
			this.panButtons.TabIndex = 10;
			// 
			// butClose
			// 
			this.butClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Image = ((System.Drawing.Image)(resources.GetObject("butClose.Image")));
			this.butClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butClose.Location = new System.Drawing.Point(696, 16);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(84, 26);
			this.butClose.TabIndex = 9;
			this.butClose.Text = "butClose";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// butReload
			// 
			this.butReload.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.butReload.Image = ((System.Drawing.Image)(resources.GetObject("butReload.Image")));
			this.butReload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butReload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butReload.Location = new System.Drawing.Point(600, 16);
			this.butReload.Name = "butReload";
			this.butReload.Size = new System.Drawing.Size(84, 26);
			this.butReload.TabIndex = 10;
			this.butReload.Text = "butReload";
			this.butReload.Click += new System.EventHandler(this.butReload_Click);
			// 
			// pan1
			// 
			this.pan1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pan1.Controls.Add(this.panBut1);
			this.pan1.Controls.Add(this.dgChips);
			this.pan1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pan1.Location = new System.Drawing.Point(0, 0);
			this.pan1.Name = "pan1";
			this.pan1.Size = new System.Drawing.Size(398, 472);
			this.pan1.TabIndex = 13;
			// 
			// panBut1
			// 
			this.panBut1.Controls.Add(this.butDelete1);
			this.panBut1.Controls.Add(this.butAdd1);
			this.panBut1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBut1.Location = new System.Drawing.Point(0, 428);
			this.panBut1.Name = "panBut1";
			this.panBut1.Size = new System.Drawing.Size(394, 40);
			this.panBut1.TabIndex = 213;
			// 
			// butDelete1
			// 
			this.butDelete1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butDelete1.Image = ((System.Drawing.Image)(resources.GetObject("butDelete1.Image")));
			this.butDelete1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butDelete1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butDelete1.Location = new System.Drawing.Point(104, 8);
			this.butDelete1.Name = "butDelete1";
			this.butDelete1.Size = new System.Drawing.Size(84, 26);
			this.butDelete1.TabIndex = 211;
			this.butDelete1.Text = "butDelete";
			this.butDelete1.Click += new System.EventHandler(this.butDelete1_Click);
			// 
			// butAdd1
			// 
			this.butAdd1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butAdd1.Image = ((System.Drawing.Image)(resources.GetObject("butAdd1.Image")));
			this.butAdd1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butAdd1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butAdd1.Location = new System.Drawing.Point(8, 8);
			this.butAdd1.Name = "butAdd1";
			this.butAdd1.Size = new System.Drawing.Size(84, 26);
			this.butAdd1.TabIndex = 201;
			this.butAdd1.Text = "butAdd";
			this.butAdd1.Click += new System.EventHandler(this.butAdd1_Click);
			// 
			// dgChips
			// 
			this.dgChips.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dgChips.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.dgChips.DataMember = "";
			this.dgChips.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgChips.Location = new System.Drawing.Point(0, 0);
			this.dgChips.Name = "dgChips";
			this.dgChips.Size = new System.Drawing.Size(394, 428);
			this.dgChips.TabIndex = 212;
			this.dgChips.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgChips_MouseDown);
			// 
			// butDelete2
			// 
			this.butDelete2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butDelete2.Image = ((System.Drawing.Image)(resources.GetObject("butDelete2.Image")));
			this.butDelete2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butDelete2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butDelete2.Location = new System.Drawing.Point(104, 8);
			this.butDelete2.Name = "butDelete2";
			this.butDelete2.Size = new System.Drawing.Size(84, 26);
			this.butDelete2.TabIndex = 212;
			this.butDelete2.Text = "butDelete";
			this.butDelete2.Click += new System.EventHandler(this.butDelete2_Click);
			// 
			// butAdd2
			// 
			this.butAdd2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butAdd2.Image = ((System.Drawing.Image)(resources.GetObject("butAdd2.Image")));
			this.butAdd2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butAdd2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butAdd2.Location = new System.Drawing.Point(8, 8);
			this.butAdd2.Name = "butAdd2";
			this.butAdd2.Size = new System.Drawing.Size(84, 26);
			this.butAdd2.TabIndex = 202;
			this.butAdd2.Text = "butAdd";
			this.butAdd2.Click += new System.EventHandler(this.butAdd2_Click);
			// 
			// pan2
			// 
			this.pan2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pan2.Controls.Add(this.panBut2);
			this.pan2.Controls.Add(this.dgPenChips);
			this.pan2.Dock = System.Windows.Forms.DockStyle.Right;
			this.pan2.Location = new System.Drawing.Point(398, 0);
			this.pan2.Name = "pan2";
			this.pan2.Size = new System.Drawing.Size(402, 472);
			this.pan2.TabIndex = 14;
			// 
			// panBut2
			// 
			this.panBut2.Controls.Add(this.butDelete2);
			this.panBut2.Controls.Add(this.butAdd2);
			this.panBut2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBut2.Location = new System.Drawing.Point(0, 428);
			this.panBut2.Name = "panBut2";
			this.panBut2.Size = new System.Drawing.Size(398, 40);
			this.panBut2.TabIndex = 214;
			// 
			// dgPenChips
			// 
			this.dgPenChips.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dgPenChips.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.dgPenChips.DataMember = "";
			this.dgPenChips.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPenChips.Location = new System.Drawing.Point(0, 0);
			this.dgPenChips.Name = "dgPenChips";
			this.dgPenChips.Size = new System.Drawing.Size(398, 428);
			this.dgPenChips.TabIndex = 213;
			this.dgPenChips.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgPenChips_MouseDown);
			// 
			// UCDallasList2
			// 
			this.Controls.Add(this.pan2);
			this.Controls.Add(this.pan1);
			this.Controls.Add(this.panButtons);
			this.Name = "UCDallasList2";
			this.Size = new System.Drawing.Size(800, 528);
			this.Resize += new System.EventHandler(this.UCDallasList2_Resize);
			this.panButtons.ResumeLayout(false);
			this.pan1.ResumeLayout(false);
			this.panBut1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgChips)).EndInit();
			this.pan2.ResumeLayout(false);
			this.panBut2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgPenChips)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region class methods

		#region --- initialize procedures ---

		/// <summary>
		/// localizeChildren is not read here; each call rebuilds the table styles so the column
		/// headers take the current texts.
		/// </summary>
		public override void Localize(bool localizeChildren)
		{
			this.Name = Texts.UCDallas.Name;

			this.butClose.Text = Texts.Buttons.butClose;
			this.butReload.Text = Texts.Buttons.butReload;
			this.butAdd1.Text = this.butAdd2.Text = Texts.Buttons.butAdd;
			this.butDelete1.Text = this.butDelete2.Text = Texts.Buttons.butDelete;

			InitializeMyTableStyle();

			this.dgChips.CaptionText = Texts.UCDallas.DGHeaders.dgCaptionChips;
			this.dgPenChips.CaptionText = Texts.UCDallas.DGHeaders.dgCaptionPenChips;
			this.ttBase.SetToolTip(this.dgChips, Texts.UCDallas.ToolTips.ttChips);
			this.ttBase.SetToolTip(this.dgPenChips, Texts.UCDallas.ToolTips.ttPenChips);
		}

		/// <summary>
		/// Builds the same three columns for both grids: Index 50, ChipID 120 and Name 184 wide.
		/// The mapping names must match the column names used in ShowChips.
		/// </summary>
		private void InitializeMyTableStyle()
		{
			MyDGStyle1 = new DataGridTableStyle();
			MyDGStyle1.MappingName = "Chips";
			MyDGStyle1.AlternatingBackColor = Color.WhiteSmoke;
			MyDGStyle1.DataGrid = this.dgChips;
			MyDGStyle1.HeaderForeColor = SystemColors.ControlText;
			MyDGStyle1.ReadOnly = true;

			MyDGStyle2 = new DataGridTableStyle();
			MyDGStyle2.MappingName = "PenChips";
			MyDGStyle2.AlternatingBackColor = Color.WhiteSmoke;
			MyDGStyle2.DataGrid = this.dgPenChips;
			MyDGStyle2.HeaderForeColor = SystemColors.ControlText;
			MyDGStyle2.ReadOnly = true;

			DataGridNoActiveCellColumn FormatColumn1 = new DataGridNoActiveCellColumn();
			DataGridNoActiveCellColumn FormatColumn2 = new DataGridNoActiveCellColumn();
			FormatColumn1.Format = FormatColumn2.Format = "";
			DataGridNoActiveCellColumn cFormat1 = FormatColumn1;
			DataGridNoActiveCellColumn cFormat2 = FormatColumn2;
			// cFormat1 and cFormat2 point to the same column objects, so this clears FormatInfo on
			// the new columns.
			cFormat1.FormatInfo = cFormat2.FormatInfo = null;
			FormatColumn1.HeaderText = FormatColumn2.HeaderText = Texts.UCDallas.DGHeaders.dgvColIndex;
			FormatColumn1.MappingName = FormatColumn2.MappingName = "Index";
			FormatColumn1.Width = FormatColumn2.Width = 50;

			MyDGStyle1.GridColumnStyles.Add(FormatColumn1);
			MyDGStyle2.GridColumnStyles.Add(FormatColumn2);

			FormatColumn1 = new DataGridNoActiveCellColumn();
			FormatColumn2 = new DataGridNoActiveCellColumn();
			FormatColumn1.Format = FormatColumn2.Format = "";
			cFormat1 = FormatColumn1;
			cFormat2 = FormatColumn2;
			cFormat1.FormatInfo = cFormat2.FormatInfo = null;
			FormatColumn1.HeaderText = FormatColumn2.HeaderText = Texts.UCDallas.DGHeaders.dgvColChipID;
			FormatColumn1.MappingName = FormatColumn2.MappingName = "ChipID";
			FormatColumn1.Width = FormatColumn2.Width = 120;

			MyDGStyle1.GridColumnStyles.Add(FormatColumn1);
			MyDGStyle2.GridColumnStyles.Add(FormatColumn2);

			FormatColumn1 = new DataGridNoActiveCellColumn();
			FormatColumn2 = new DataGridNoActiveCellColumn();
			FormatColumn1.Format = FormatColumn2.Format = "";
			cFormat1 = FormatColumn1;
			cFormat2 = FormatColumn2;
			cFormat1.FormatInfo = cFormat2.FormatInfo = null;
			FormatColumn1.HeaderText = FormatColumn2.HeaderText = Texts.UCDallas.DGHeaders.dgvColName;
			FormatColumn1.MappingName = FormatColumn2.MappingName = "Name";
			FormatColumn1.Width = FormatColumn2.Width = 184;

			MyDGStyle1.GridColumnStyles.Add(FormatColumn1);
			MyDGStyle2.GridColumnStyles.Add(FormatColumn2);

			dgChips.TableStyles.Clear();
			dgChips.TableStyles.Add(MyDGStyle1);

			dgPenChips.TableStyles.Clear();
			dgPenChips.TableStyles.Add(MyDGStyle2);

			// Before the first load both DataSources are null, so this only sets the panel widths.
			ResizeGridContent();
		}

		public override void Populate()
		{
			// Chips are loaded before the base Populate runs.
			Load_Chips();
			base.Populate();
		}

		private void Load_Chips()
		{
			this.dallasDataCollection = new ArrayList();
			// The progress window spans 0 to 100 and is hidden again once the read and the
			// optional sync are over.
			this.Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.DallasList_Load]);
			Device.DallasList_Get(ref dallasDataCollection);
			// The database is synced only when the device is online and not in error; otherwise
			// the list shown comes from the device read alone.
			if (this.device.IsOnline && !this.device.IsError) this.device.database.SynchronizeDallas(dallasDataCollection);
			this.Loader.Hide();

			ShowChips(dallasDataCollection);
			OperationDone();
		}

		/// <summary>
		/// Rebuilds both tables from scratch on each call and skips slots whose IsValid is false. A
		/// slot with Index INDEX_PENSION - 1 lands in "Chips", and one with Index INDEX_PENSION
		/// lands in "PenChips".
		/// </summary>
		private void ShowChips(ArrayList chips)
		{
			ArrayList lstNotEmpty = new ArrayList();
			foreach (DallasChipItem item in chips)
				if (item.IsValid) lstNotEmpty.Add(item);

			DataTable dtBufferedData = new DataTable("Chips");
			dtBufferedData.Columns.Add("Index", typeof(int));
			dtBufferedData.Columns.Add("ChipID", typeof(string));
			dtBufferedData.Columns.Add("Name", typeof(string));

			DataTable dtBufferedData2 = new DataTable("PenChips");
			dtBufferedData2.Columns.Add("Index", typeof(int));
			dtBufferedData2.Columns.Add("ChipID", typeof(string));
			dtBufferedData2.Columns.Add("Name", typeof(string));

			foreach (DallasChipItem item in lstNotEmpty)
			{
				if (item.Index < Memory.DallasChips.INDEX_PENSION)
				{
					DataRow drow = dtBufferedData.NewRow();
					drow["Index"] = item.Index;
					drow["ChipID"] = item.ChipID_DisplayFormat;
					drow["Name"] = item.Name;
					dtBufferedData.Rows.Add(drow);
				}
				else
				{
					DataRow drow = dtBufferedData2.NewRow();
					drow["Index"] = item.Index;
					drow["ChipID"] = item.ChipID_DisplayFormat;
					drow["Name"] = item.Name;
					dtBufferedData2.Rows.Add(drow);
				}
			}

			this.dv1 = new DataView(dtBufferedData);
			this.dv1.AllowEdit = false;
			this.dv1.AllowNew = false;
			this.dv1.AllowDelete = false;
			this.dv1.Sort = dtBufferedData.Columns[0].ColumnName;

			this.dv2 = new DataView(dtBufferedData2);
			this.dv2.AllowEdit = false;
			this.dv2.AllowNew = false;
			this.dv2.AllowDelete = false;
			// Both tables use the same column layout, so the first table's column name, "Index",
			// also sorts the second view.
			this.dv2.Sort = dtBufferedData.Columns[0].ColumnName;

			this.dgChips.DataSource = this.dv1;
			this.dgPenChips.DataSource = this.dv2;
		}

		#endregion

		#region --- Form functions ---

		private void butAdd1_Click(object sender, System.EventArgs e)
		{
			AddNewChip(0);
		}

		private void butAdd2_Click(object sender, System.EventArgs e)
		{
			AddNewChip(1);
		}

		/// <summary>
		/// selectedDG 0 targets the lower slot range and 1 the upper one. The dialog starts with an
		/// empty chip at the free slot and with reading turned on. The device write and the
		/// database sync happen only when the dialog returns a chip.
		/// </summary>
		private void AddNewChip(int selectedDG)
		{
			// A full range returns -1, which shows an error and leaves everything unchanged.
			int index = this.GetFirstFreeIndex(this.dallasDataCollection, selectedDG);
			if (index < 0)
			{
				MessageBox.Show(this, Texts.UCDallas.FDallasIDChange.msgErrText, Texts.UCDallas.FDallasIDChange.msgErrTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			FDallasIDChange fr = new FDallasIDChange(this.device, this.loader);
			fr.ChipItemData = new DallasChipItem(index);
			fr.ActivateReadingFeature();

			if (fr.ShowDialog(this) == DialogResult.OK)
			{
				DallasChipItem newChip = fr.ChipItemData;
				if (newChip != null)
				{
					this.Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.DallasItem_Save]);
					Device.DallasChip_Set(newChip.Index, newChip);
					if (this.device.IsOnline && !this.device.IsError) this.device.database.SynchronizeDallas(newChip);
					this.Loader.Hide();
				}
				// The result is stored at the free slot found above, which is the slot the dialog
				// was seeded with.
				dallasDataCollection[index] = newChip;
				this.OperationDone();
				Refresh_Grids();
				AddAppEvent(Memory.Events.AppEventList.APP_CHIP_ADDED);
			}
			// A form shown with ShowDialog is not disposed on close, so it is disposed here on
			// every path after the dialog.
			fr.Dispose();
		}

		/// <summary>
		/// Returns the first slot whose IsValid is false, searching 0 to INDEX_PENSION - 1 for grid
		/// 0 and INDEX_PENSION to COUNT_DALLAS - 1 for grid 1. It returns -1 when that range is
		/// full or selectedDG is anything else.
		/// </summary>
		private int GetFirstFreeIndex(ArrayList chips, int selectedDG)
		{
			if (selectedDG == 0)
			{
				for (int i = 0; i < Memory.DallasChips.INDEX_PENSION; i++)
					if (!((DallasChipItem)chips[i]).IsValid) return i;
			}
			else if (selectedDG == 1)
			{
				for (int i = Memory.DallasChips.INDEX_PENSION; i < Memory.DallasChips.COUNT_DALLAS; i++)
					if (!((DallasChipItem)chips[i]).IsValid) return i;
			}
			
			return -1;
		}

		private void ReadNewChip(int selectedDG)
		{
			byte[] bytes= new byte[9];
			if(this.device != null && this.device.IsOnline)
			{
				device.DallasRead_Enable();
				device.DallasRead_GetChip(out bytes);
			}
		}

		private void butDelete1_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedChip(0);
		}

		private void butDelete2_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedChip(1);
		}

		/// <summary>
		/// Asks for confirmation first, using the phone list's delete dialog texts.
		/// </summary>
		private void DeleteSelectedChip(int selectedDG)
		{
			if (MessageBox.Show(Texts.UCPhoneList.DeleteConfirmDialog.Message, Texts.UCPhoneList.DeleteConfirmDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			int i = -1;
			// The view may be sorted, so the slot is read from column 0 of the view row and not
			// taken from the row position. With no row selected, i stays -1, DeleteChip returns at
			// once and the grids are only rebuilt.
			if (selectedDG == 0 && dgChips.CurrentRowIndex >= 0 && dgChips.CurrentRowIndex < dv1.Count) i = (int)dv1[dgChips.CurrentRowIndex][0];
			else if (selectedDG == 1 && dgPenChips.CurrentRowIndex >= 0 && dgPenChips.CurrentRowIndex < dv2.Count) i = (int)dv2[dgPenChips.CurrentRowIndex][0];

			DeleteChip(i);
			Refresh_Grids();
		}

		private void DeleteChip(int index)
		{
			// Slot numbers outside 0 to COUNT_DALLAS - 1 do nothing.
			if (index < 0 || index >= Memory.DallasChips.COUNT_DALLAS) return;

			this.Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.DallasItem_Save]);
			Device.DallasChip_Set(index, new DallasChipItem());
			this.Loader.Hide();

			// The local copy becomes an empty item that keeps its slot number, the same form
			// AddNewChip uses for a new slot, and that item is what gets synced.
			dallasDataCollection[index] = new DallasChipItem(index);
			if (this.device.IsOnline && !this.device.IsError) this.device.Database.SynchronizeDallas((DallasChipItem)dallasDataCollection[index]);
			this.OperationDone();
			AddAppEvent(Memory.Events.AppEventList.APP_CHIP_ERASED);
		}

		private void dgChips_MouseDown(object sender, MouseEventArgs e)
		{
			// A second mouse down within the system double-click time counts as a double click and
			// opens the editor. The timestamp is reset then, so a third quick click starts anew.
			if (DateTime.Now < (gridMouseDownTime.AddMilliseconds(SystemInformation.DoubleClickTime)))
			{
				gridMouseDownTime = DateTime.MinValue;
				EditChip(0);
			}
			else
			{
				gridMouseDownTime = DateTime.Now;
			}
		}

		/// <summary>
		/// Same double-click test as dgChips_MouseDown. Because the timestamp is shared, a quick
		/// click on one grid followed by one on the other counts for the second grid.
		/// </summary>
		private void dgPenChips_MouseDown(object sender, MouseEventArgs e)
		{
			if (DateTime.Now < (gridMouseDownTime.AddMilliseconds(SystemInformation.DoubleClickTime)))
			{
				gridMouseDownTime = DateTime.MinValue;
				EditChip(1);
			}
			else
			{
				gridMouseDownTime = DateTime.Now;
			}
		}

		/// <summary>
		/// Maps the current row of the chosen grid to its slot and edits that slot. The dialog's
		/// starting data comes from device.Database.DallasChips and not from dallasDataCollection.
		/// Saving follows the same path as AddNewChip and logs APP_CHIP_CHANGED.
		/// </summary>
		private void EditChip(int selectedDG)
		{
			int index = -1;
			if (selectedDG == 0 && dgChips.CurrentRowIndex >= 0 && dgChips.CurrentRowIndex < dv1.Count) index = (int)dv1[dgChips.CurrentRowIndex][0];
			else if (selectedDG == 1 && dgPenChips.CurrentRowIndex >= 0 && dgPenChips.CurrentRowIndex < dv2.Count) index = (int)dv2[dgPenChips.CurrentRowIndex][0];
			if (index < 0) return;
			
			FDallasIDChange form = new FDallasIDChange();
			// When the database has no entry for the slot, the dialog keeps its own default
			// ChipItemData.
			if(device.Database.DallasChips[index] != null) form.ChipItemData = device.Database.DallasChips[index];
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				DallasChipItem newChip = form.ChipItemData;
				if (newChip != null)
				{
					this.Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.DallasItem_Save]);
					Device.DallasChip_Set(newChip.Index, newChip);
					if (this.device.IsOnline && !this.device.IsError) this.device.database.SynchronizeDallas(newChip);
					this.Loader.Hide();
				}
				dallasDataCollection[index] = newChip;
				this.OperationDone();
				Refresh_Grids();
				AddAppEvent(Memory.Events.AppEventList.APP_CHIP_CHANGED);
			}
			form.Dispose();
		}

		/// <summary>
		/// ShowChips creates new views sorted by Index, so the previous Sort strings are saved
		/// first and put back on the new views.
		/// </summary>
		private void Refresh_Grids()
		{
			string sort1 = this.dv1.Sort;
			string sort2 = this.dv2.Sort;
			ShowChips(dallasDataCollection);
			this.dv1.Sort = sort1;
			this.dv2.Sort = sort2;
		}

		private void EditFormDone(Control sender)
		{
			this.OperationDone();
		}

		private void butReload_Click(object sender, System.EventArgs e)
		{
			// Rereads every slot from the device, replacing the local collection and both grids.
			Load_Chips();
		}

		#endregion

		#region --- user interface ---

		private void UCDallasList2_Resize(object sender, System.EventArgs e)
		{
			ResizeGridContent();
		}

		/// <summary>
		/// Gives each panel half the control width minus 2: an 800-wide control gets two 398-wide
		/// panels. In each grid that has data, the row header and all columns but the last are
		/// summed, and the last column takes whatever is left of the client width.
		/// </summary>
		private void ResizeGridContent()
		{
			this.pan1.Width = this.pan2.Width = this.Width / 2 - 2;
			int columnsCount, grid1Width, sumColumnsWidth;

			if (this.dgChips.DataSource != null)
			{
				columnsCount = ((DataView)dgChips.DataSource).Table.Columns.Count;
				// Room for the columns is the client width minus a vertical scroll bar and 4. A
				// 394-wide client with a 17-wide scroll bar leaves 373.
				grid1Width = dgChips.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4;
				sumColumnsWidth = dgChips.TableStyles["Chips"].RowHeaderWidth;
				for(int i = 0; i < columnsCount - 1; i++)
					sumColumnsWidth += dgChips.TableStyles["Chips"].GridColumnStyles[i].Width;

				// With a row header of 35, the sum is 35 + 50 + 120 = 205, so Name becomes 168.
				// When the sum is not less than the room, the last column keeps its width.
				if(sumColumnsWidth < grid1Width)
					dgChips.TableStyles["Chips"].GridColumnStyles[columnsCount - 1].Width = grid1Width - sumColumnsWidth;
			}

			if (this.dgPenChips.DataSource != null)
			{
				columnsCount = ((DataView)dgPenChips.DataSource).Table.Columns.Count;
				grid1Width = dgPenChips.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4;
				sumColumnsWidth = dgPenChips.TableStyles["PenChips"].RowHeaderWidth;
				for(int i = 0; i < columnsCount - 1; i++)
					sumColumnsWidth += dgPenChips.TableStyles["PenChips"].GridColumnStyles[i].Width;

				if(sumColumnsWidth < grid1Width)
					dgPenChips.TableStyles["PenChips"].GridColumnStyles[columnsCount - 1].Width = grid1Width - sumColumnsWidth;
			}
		}

		#endregion

		#endregion  //end functions
	}
}
