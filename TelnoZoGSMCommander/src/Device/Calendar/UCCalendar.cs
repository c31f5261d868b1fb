/*
 * Calendar editor with one tab per user group, each holding a UCWeek and seven day labels.
 * Populate reads a CalendarDataArray from the device behind the progress loader and copies it into
 * the local database when online without error. It then fills every week. Save collects all weeks
 * into a new array and writes it to the device and, when online, to the database. The group index
 * g serves as both the tab index and the group slot in the array, so tabs and weeks must stay in
 * the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelnoZo.GSMCommander.Localization;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;

namespace TelnoZo.GSMCommander.Device.Calendar
{
	/// <summary>
	/// Calendar tab: one week of half-hours for each of the four user groups.
	/// </summary>
	public class UCCalendar : TelnoZo.GSMCommander.UCBaseControl
	{
		private System.Windows.Forms.TabControl tcGroups;
		private System.Windows.Forms.Panel panButtons;
		private System.Windows.Forms.Button butSaveAll;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butReload;
		private System.Windows.Forms.Button butClose;
		/// <summary>
		/// Each group gets one week control and seven day labels. InitializeComponent creates them
		/// before Localize reads them.
		/// </summary>
		private UCWeek[] weeks = new UCWeek[Memory.Calendar.COUNT_GROUPS];
		private Label[,] labDays = new Label[Memory.Calendar.COUNT_GROUPS, 7];

		public UCCalendar(GSMDevice device, FLoader loader) : base(device, loader)
		{
			InitializeComponent();
			Localize(false);
		}

		public override string Title
		{
			get { return Texts.UCCalendar.Name; }
		}

		public override void Localize(bool localizeChildren)
		{
			LocalizedText[] days = { Texts.UCCalendar.Days.labDay0, Texts.UCCalendar.Days.labDay1, Texts.UCCalendar.Days.labDay2,
				Texts.UCCalendar.Days.labDay3, Texts.UCCalendar.Days.labDay4, Texts.UCCalendar.Days.labDay5, Texts.UCCalendar.Days.labDay6 };
			this.Name = Texts.UCCalendar.Name;
			for (int g = 0; g < weeks.Length; g++)
			{
				// This assumes tab page g was built for group g in InitializeComponent.
				tcGroups.TabPages[g].Text = GetGroupName(g);
				for (int d = 0; d < 7; d++)
					labDays[g, d].Text = days[d];
				ttBase.SetToolTip(weeks[g], Texts.UCCalendar.ToolTips.ttTP);
			}
			ttBase.SetToolTip(tcGroups, Texts.UCCalendar.ToolTips.ttTC);
			butSaveAll.Text = Texts.Buttons.butSaveAll;
			butSave.Text = Texts.Buttons.butSave;
			butReload.Text = Texts.Buttons.butReload;
			butClose.Text = Texts.Buttons.butClose;
		}

		/// <summary>
		/// Loads the calendar and shows each group's week.
		/// </summary>
		public override void Populate()
		{
			CalendarDataArray calendar;
			Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Calendar_Load]);
			this.Device.Calendar_Get(out calendar);
			// when working with device, then save changes made in database
			if (device.IsOnline && !device.IsError)
				device.database.Calendar = calendar.Data;
			Loader.Hide();

			if (!device.IsError)
			{
				// ChangeBySystem is true only while the weeks are filled from loaded data and is
				// reset right after, so these fills are flagged as system changes.
				ChangeBySystem = true;
				for (int g = 0; g < weeks.Length; g++)
					weeks[g].Set_Hours(calendar, g);
				ChangeBySystem = false;
			}
			// base.Populate and OperationDone run even when loading failed; in that case the weeks
			// keep their old hours.
			base.Populate();
			OperationDone();
		}

		public override void Save()
		{
			CalendarDataArray calendar = new CalendarDataArray();
			for (int g = 0; g < weeks.Length; g++)
				weeks[g].Get_Hours(ref calendar, g);

			Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Calendar_Save]);
			this.Device.Calendar_Set(calendar);
			// when working with device, then save changes made in database
			if (device.IsOnline)
				device.database.Calendar_Set(calendar);
			Loader.Hide();

			if (!device.IsError)
			{
				// The app event and base.Save run only when the device reports no error.
				AddAppEvent(Memory.Events.AppEventList.APP_CALENDAR_CHANGED);
				base.Save();
			}
			OperationDone();
		}

		private void week_ChangePerformed()
		{
			UCBase_ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Copies the shown group's week to all groups.
		/// </summary>
		private void butSaveAll_Click(object sender, EventArgs e)
		{
			CalendarDataArray calendar = new CalendarDataArray();
			// Reads the shown group's hours into slot 0 of a new array, then writes slot 0 into
			// every week, so all groups get the same hours. Nothing reaches the device until Save.
			weeks[tcGroups.SelectedIndex].Get_Hours(ref calendar, 0);
			foreach (UCWeek week in weeks)
				week.Set_Hours(calendar, 0);
			UCBase_ValueChanged(this, EventArgs.Empty);
		}

		private void butReload_Click(object sender, EventArgs e)
		{
			// ChangesCheck must run before Populate overwrites the weeks with loaded data.
			ChangesCheck();
			Populate();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Day label d is placed at y = 8 + d·Height/7 + 18, computed left to right in integers.
		/// With a 140-pixel week, d = 3 gives 8 + 60 + 18 = 86. Buttons sit at x = 384 + i·96 (384,
		/// 480, 576, 672) and stay anchored to the bottom right.
		/// </summary>
		private void InitializeComponent()
		{
			this.tcGroups = new System.Windows.Forms.TabControl();
			this.panButtons = new System.Windows.Forms.Panel();
			this.butSaveAll = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butReload = new System.Windows.Forms.Button();
			this.butClose = new System.Windows.Forms.Button();
			this.panButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tcGroups
			//
			for (int g = 0; g < weeks.Length; g++)
			{
				TabPage page = new TabPage();
				page.AutoScroll = true;
				weeks[g] = new UCWeek();
				weeks[g].Location = new Point(40, 8);
				weeks[g].ChangePerformed += new UCWeek.ChangePerformedDelegate(this.week_ChangePerformed);
				page.Controls.Add(weeks[g]);
				for (int d = 0; d < 7; d++)
				{
					labDays[g, d] = new Label();
					labDays[g, d].Font = new Font(labDays[g, d].Font, FontStyle.Bold);
					labDays[g, d].Location = new Point(8, 8 + d * weeks[g].Height / 7 + 18);
					labDays[g, d].Size = new Size(30, 16);
					page.Controls.Add(labDays[g, d]);
				}
				this.tcGroups.TabPages.Add(page);
			}
			this.tcGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcGroups.Name = "tcGroups";
			this.tcGroups.TabIndex = 0;
			//
			// panButtons
			//
			this.panButtons.Controls.Add(this.butSaveAll);
			this.panButtons.Controls.Add(this.butSave);
			this.panButtons.Controls.Add(this.butReload);
			this.panButtons.Controls.Add(this.butClose);
			this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(768, 56);
			this.panButtons.TabIndex = 1;
			Button[] buttons = { butSaveAll, butSave, butReload, butClose };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
				buttons[i].Location = new System.Drawing.Point(384 + i * 96, 16);
				buttons[i].Size = new System.Drawing.Size(84, 26);
				buttons[i].TabIndex = i;
			}
			this.butSaveAll.Click += new System.EventHandler(this.butSaveAll_Click);
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			this.butReload.Click += new System.EventHandler(this.butReload_Click);
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			//
			// UCCalendar
			//
			this.Controls.Add(this.tcGroups);
			this.Controls.Add(this.panButtons);
			this.Name = "UCCalendar";
			this.panButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
