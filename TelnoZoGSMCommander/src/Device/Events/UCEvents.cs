/*
 * Shows a device's event log in a read-only DataGrid and lets the user reload it from the local
 * database, read new events from the device, filter it and export it. Both load paths fill
 * eventDataCollection and pass it to ShowEvents, which turns each raw event into a row of a
 * DataTable named "Events", picks a localized caption by event code, and binds a DataView over
 * that table to the grid. InitializeMyTableStyle builds the one table style whose MappingName
 * matches that table name, and ResizeGridContent sets the last column to the remaining width; both
 * run again on every Localize call and every resize. The DataView in dvEvents is shared state: the
 * filter dialog sets its RowFilter, export reads it, and a later ShowEvents reuses its sort order.
 * loadedEventsCount supplies the number that Localize writes into the grid caption.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelnoZo.GSMCommander.Localization;
using TelnoZo.GSMCommander.Device;
using TelnoZo.GSMCommander.Device.Database;
using TelnoZo.GSMCommander.Controls;
using TelnoZo.GSMCommCore;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using EventList = TelnoZo.GSMCommCore.Protocol.Memory.Events.EventList;
using AppEventList = TelnoZo.GSMCommCore.Protocol.Memory.Events.AppEventList;

namespace TelnoZo.GSMCommander.Device.Events
{
	/// <summary>
	/// Summary description for UCEvents.
	/// </summary>
	public class UCEvents : UCBaseControl
    {
        #region Controls
        /// <summary>
        /// Container docked to the bottom that holds all five buttons; the grid fills the space
        /// above it.
        /// </summary>
        protected System.Windows.Forms.Panel panButtons;
        protected System.Windows.Forms.Button butClose;
        protected System.Windows.Forms.Button butLoadNew;
        protected System.Windows.Forms.Button butViewAll;
        protected System.Windows.Forms.Button butFilter;
        protected System.Windows.Forms.Button butExport;
        #endregion

        #region Variables
        /// <summary>
        /// Grid bound to dvEvents; once InitializeMyTableStyle has run, its columns and colours
        /// come from MyDGStyle rather than from the designer settings.
        /// </summary>
        private System.Windows.Forms.DataGrid		dgEvents;
        /// <summary>
        /// Rebuilt on every Localize call so column headers follow the current language; its
        /// MappingName must equal the DataTable name "Events" used in ShowEvents, or the grid falls
        /// back to its default columns.
        /// </summary>
        DataGridTableStyle							MyDGStyle;
		/// <summary>
		/// Stays null until ShowEvents has run with at least one event, and butFilter is enabled
		/// only once it is set. Each ShowEvents call replaces it, keeping its Sort string but not
		/// its RowFilter.
		/// </summary>
		private DataView							dvEvents;
		/// <summary>
		/// Raw events of the most recent load, from either the local database or the device; each
		/// load replaces the whole list.
		/// </summary>
		private	ArrayList							eventDataCollection;
		private			System.ComponentModel.Container components = null;
		/// <summary>
		/// Number that Localize appends to the grid caption: the event count of the last database
		/// load, or the visible row count after a filter.
		/// </summary>
		private			int							loadedEventsCount = 0;
		#endregion

		#region Constructors and destructors
		#region UCEvents
		/// <summary>
		/// Parameterless constructor for the designer: no device is attached, so no texts, button
		/// state or data are set up.
		/// </summary>
		public UCEvents()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}//UCEvents
		#endregion
		#region UCEvents
		/// <summary>
		/// Runtime constructor. Device and loader go to the base class. Load New is enabled only
		/// while the device is online, because it reads from the device, whereas View All reads the
		/// local database.
		/// </summary>
		public UCEvents(GSMDevice device, FLoader loader) : base(device, loader)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//Buttons
			this.butLoadNew.Enabled					= device.IsOnline;
			// Replaces the designer's placeholder button texts and builds the table style before
			// any data is bound; the caption shows 0 because nothing has been loaded yet.
			Localize(false);
		}//UCEvents
		#endregion
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are disposed only when called through Dispose(), not on the
			// finalizer path.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// Always reached, so the base control also releases its own resources.
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region Windows Designer defined stuff
		#region InitializeComponent
		/// <summary>
		/// Designer-generated layout in which placeholder texts equal the control names until
		/// Localize replaces them. The grid is added before the button panel, so the panel docks to
		/// the bottom first and the grid fills the remaining 344 pixels above it. Load New, View
		/// All and Filter are anchored bottom-left, and Export and Close bottom-right, so they keep
		/// their corners on resize; butClose also carries DialogResult.Cancel. Button images come
		/// from the resource file, keyed by control name.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UCEvents));
			this.dgEvents = new System.Windows.Forms.DataGrid();
			this.panButtons = new System.Windows.Forms.Panel();
			this.butExport = new System.Windows.Forms.Button();
			this.butFilter = new System.Windows.Forms.Button();
			this.butViewAll = new System.Windows.Forms.Button();
			this.butLoadNew = new System.Windows.Forms.Button();
			this.butClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgEvents)).BeginInit();
			this.panButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgEvents
			// 
			this.dgEvents.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgEvents.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dgEvents.DataMember = "";
			this.dgEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgEvents.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgEvents.Location = new System.Drawing.Point(0, 0);
			this.dgEvents.Name = "dgEvents";
			this.dgEvents.Size = new System.Drawing.Size(792, 344);
			this.dgEvents.TabIndex = 0;
			// 
			// panButtons
			// 
			this.panButtons.Controls.Add(this.butExport);
			this.panButtons.Controls.Add(this.butFilter);
			this.panButtons.Controls.Add(this.butViewAll);
			this.panButtons.Controls.Add(this.butLoadNew);
			this.panButtons.Controls.Add(this.butClose);
			this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panButtons.Location = new System.Drawing.Point(0, 344);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(792, 56);
			this.panButtons.TabIndex = 9;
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
			this.butExport.TabIndex = 604;
			this.butExport.Text = "butExport";
			this.butExport.Click += new System.EventHandler(this.butExport_Click);
			// 
			// butFilter
			// 
			this.butFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butFilter.Image = ((System.Drawing.Image)(resources.GetObject("butFilter.Image")));
			this.butFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butFilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butFilter.Location = new System.Drawing.Point(256, 15);
			this.butFilter.Name = "butFilter";
			this.butFilter.Size = new System.Drawing.Size(104, 26);
			this.butFilter.TabIndex = 603;
			this.butFilter.Text = "butFilter";
			this.butFilter.Click += new System.EventHandler(this.butFilter_Click);
			// 
			// butViewAll
			// 
			this.butViewAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butViewAll.Image = ((System.Drawing.Image)(resources.GetObject("butViewAll.Image")));
			this.butViewAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butViewAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butViewAll.Location = new System.Drawing.Point(136, 15);
			this.butViewAll.Name = "butViewAll";
			this.butViewAll.Size = new System.Drawing.Size(104, 26);
			this.butViewAll.TabIndex = 602;
			this.butViewAll.Text = "butViewAll";
			this.butViewAll.Click += new System.EventHandler(this.butViewAll_Click);
			// 
			// butLoadNew
			// 
			this.butLoadNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butLoadNew.Image = ((System.Drawing.Image)(resources.GetObject("butLoadNew.Image")));
			this.butLoadNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butLoadNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butLoadNew.Location = new System.Drawing.Point(16, 15);
			this.butLoadNew.Name = "butLoadNew";
			this.butLoadNew.Size = new System.Drawing.Size(104, 26);
			this.butLoadNew.TabIndex = 601;
			this.butLoadNew.Text = "butLoadNew";
			this.butLoadNew.Click += new System.EventHandler(this.butLoadNew_Click);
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
			this.butClose.Click += new System.EventHandler(this.butCloseLocal_Click);
			// 
			// UCEvents
			// 
			this.Controls.Add(this.dgEvents);
			this.Controls.Add(this.panButtons);
			this.Name = "UCEvents";
			this.Size = new System.Drawing.Size(792, 400);
			this.Resize += new System.EventHandler(this.UCEvents_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dgEvents)).EndInit();
			this.panButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
        #endregion
        #region Localize
        /// <summary>
        /// Applies the current language to the control name, the button texts, the grid headers and
        /// the tooltips. It runs from the constructor and again after filtering, so text that
        /// depends on state, such as the count in the caption, is derived here from fields rather
        /// than set once.
        /// </summary>
        public override void Localize(bool localizeChildren)
        {
            this.Name                               = Texts.UCEvents.Name;

            this.butClose.Text                      = Texts.Buttons.butClose;
            this.butLoadNew.Text                    = Texts.Buttons.butLoadNew;
            this.butViewAll.Text                    = Texts.Buttons.butViewAll;
            this.butFilter.Text                     = Texts.Buttons.butFilter;
            this.butExport.Text                     = Texts.Buttons.butExport;

			// Rebuilding the style is what changes the column header texts; it also refits the
			// last column.
			InitializeMyTableStyle();

			//DG data grid table style
			dgEvents.CaptionText					= Texts.UCEvents.DGHeaders.dgCaption + loadedEventsCount.ToString();
			// The caption is the localized heading followed by loadedEventsCount; for example,
			// after a filter leaves 12 of 40 rows, the heading is followed by 12.
			dgEvents.Refresh();

			//Tooltips
			ttBase.SetToolTip(this.butLoadNew, Texts.UCEvents.ToolTips.ttLoadNew);
			// Tooltips are set here only for Load New, View All and Filter; this method gives
			// Close and Export none.
			ttBase.SetToolTip(this.butViewAll, Texts.UCEvents.ToolTips.ttViewAll);
			ttBase.SetToolTip(this.butFilter, Texts.UCEvents.ToolTips.ttFilter);
        }
        #endregion
		#region InitializeMyTableStyle
		/// <summary>
		/// Builds a new read-only table style with six columns whose MappingNames match, in the
		/// same order, the columns created in ShowEvents. ResizeGridContent depends on that match:
		/// it takes the DataTable's column count as the number of style columns and stretches the
		/// last one.
		/// </summary>
		private void InitializeMyTableStyle()
		{
			// A new instance each time, so the headers pick up the current language; the old style
			// is removed by the Clear further down.
			MyDGStyle				= new DataGridTableStyle();
			// Must equal the DataTable name in ShowEvents and the key that ResizeGridContent looks
			// up.
			MyDGStyle.MappingName	= "Events";
			MyDGStyle.AlternatingBackColor = System.Drawing.Color.WhiteSmoke;
			MyDGStyle.DataGrid		= dgEvents;
			MyDGStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			// Read-only like the DataView, which also blocks edits, adds and deletes.
			MyDGStyle.ReadOnly		= true;

			//Index
			DataGridNoActiveCellColumn col1			= new DataGridNoActiveCellColumn();
			col1.Format								= "";
			col1.FormatInfo							= null;
			col1.HeaderText							= Texts.UCEvents.DGHeaders.dgvColIndex;
			col1.MappingName						= "Index";
			// Starting widths in pixels; of all the columns, only EventCaption is later changed,
			// by ResizeGridContent.
			col1.Width								= 55;
			MyDGStyle.GridColumnStyles.Add(col1);

			//RTC
			DataGridNoActiveCellColumn col2			= new DataGridNoActiveCellColumn();
			// RTC cells hold DateTime values, so this pattern shows day, month and four-digit year
			// separated by dots, then 24-hour time whose hour has no leading zero.
			col2.Format								= "dd.MM.yyyy H:mm:ss";
			col2.FormatInfo							= null;
			col2.HeaderText							= Texts.UCEvents.DGHeaders.dgvColRTC;
			col2.MappingName						= "RTC";
			col2.Width								= 130;
			MyDGStyle.GridColumnStyles.Add(col2);

			//Number
			DataGridNoActiveCellColumn col3			= new DataGridNoActiveCellColumn();
			col3.Format								= "";
			col3.FormatInfo							= null;
			col3.HeaderText							= Texts.UCEvents.DGHeaders.dgvColNumber;
			col3.MappingName						= "Number";
			col3.Width								= 95;
			MyDGStyle.GridColumnStyles.Add(col3);

			//Name
			DataGridNoActiveCellColumn col4			= new DataGridNoActiveCellColumn();
			col4.Format								= "";
			col4.FormatInfo							= null;
			col4.HeaderText							= Texts.UCEvents.DGHeaders.dgvColName;
			col4.MappingName						= "Name";
			col4.Width								= 180;
			MyDGStyle.GridColumnStyles.Add(col4);

			//EventID
			DataGridNoActiveCellColumn col5			= new DataGridNoActiveCellColumn();
			col5.Format								= "";
			col5.FormatInfo							= null;
			col5.HeaderText							= Texts.UCEvents.DGHeaders.dgvColEventID;
			col5.MappingName						= "EventID";
			col5.Width								= 35;
			MyDGStyle.GridColumnStyles.Add(col5);

			//EventCaption
			DataGridNoActiveCellColumn col6			= new DataGridNoActiveCellColumn();
			col6.Format								= "";
			col6.FormatInfo							= null;
			col6.HeaderText							= Texts.UCEvents.DGHeaders.dgvColEventCaption;
			col6.MappingName						= "EventCaption";
			// 315 is only the starting value; ResizeGridContent overwrites it with the remaining
			// width whenever the other columns leave room.
			col6.Width								= 315;
			MyDGStyle.GridColumnStyles.Add(col6);

			// Clearing first leaves exactly one style mapped to "Events", however often Localize
			// runs.
			dgEvents.TableStyles.Clear();
			dgEvents.TableStyles.Add(MyDGStyle);

			// Runs after the style is attached because it looks up TableStyles["Events"]; it does
			// nothing until a DataSource is bound.
			ResizeGridContent();
		}
		#endregion

        #region Populate
        /// <summary>
        /// Loads from the local database before the base class runs its own populate step.
        /// </summary>
        public override void Populate()
        {
            LoadEvents();
            base.Populate();
        }
        #endregion
		#region LoadEvents
		/// <summary>
		/// Reads the full event history from the device's local database, not from the device
		/// itself. The grid is rebound only when at least one event is found. On an empty result
		/// the grid and its caption keep whatever they showed before, and only loadedEventsCount
		/// becomes 0.
		/// </summary>
		public void LoadEvents()
		{
			// An out argument is always assigned by the callee, so Events_Get supplies the list
			// that is actually used and this empty one is replaced.
			eventDataCollection					= new ArrayList();

            // The progress window covers only the read and is hidden before the grid is rebuilt.
            Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Events_Load]);
			device.database.Events_Get(out eventDataCollection);
			Loader.Hide();

			// Raw event count, which can exceed the number of rows shown because ShowEvents folds
			// password-related events into neighbouring rows.
			loadedEventsCount					= eventDataCollection.Count;
			if(eventDataCollection.Count > 0)
				ShowEvents(eventDataCollection);

			// Filter needs a DataView to work on, and one exists only after ShowEvents has run at
			// least once.
			butFilter.Enabled						= (dvEvents != null);

			// Base-class completion step, reached on both the empty and the non-empty path.
			OperationDone();
		}//LoadEvents
		#endregion
		#region LoadNewEvents
		/// <summary>
		/// Reads the events that are new on the device, merges them into the device database and
		/// writes that database to disk. Unlike LoadEvents, it shows only the batch just read and
		/// leaves loadedEventsCount unchanged; the caption count comes from ShowEvents instead.
		/// </summary>
		private void LoadNewEvents()
		{
			// When the device reports an event overflow, the user is asked first; answering No
			// returns before anything is read, so the grid, the database and the Filter button
			// stay as they were.
			if(device.Events_OverflowTest())
				if(MessageBox.Show(this, Texts.FGSMCommander.EventOverflowDialog.Message, 
					Texts.FGSMCommander.EventOverflowDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
					== DialogResult.No) return;

            Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Events_Load]);
			// Replaces eventDataCollection with the events read from the device.
			device.Events_Get(out eventDataCollection);
			Loader.Hide();

			//Save new data to the device database
			if(!device.IsError && eventDataCollection.Count > 0)
			{
				// Reached only when the device reports no error and at least one event arrived.
				// Otherwise the database is neither merged nor saved, and the grid keeps its rows.
				device.Database.SynchronizeEvents(eventDataCollection);
				// The grid shows only this batch, not the merged history; View All reloads the
				// full list from the database.
				ShowEvents(eventDataCollection);

				//Not to view thick load line
				this.Update();

				//Save updated events DB to disk
				DatabaseHandler.Save(device.Database);
			}

			// Evaluated even when nothing was loaded, in which case it reflects whether an earlier
			// load bound a view.
			butFilter.Enabled						= (dvEvents != null);

			OperationDone();
		}
		#endregion
		#region ShowEvents
		/// <summary>
		/// Turns raw events into rows of a new "Events" DataTable and binds a DataView over it to
		/// the grid. Exact type checks choose one of three branches: OrdinaryEvent, TimeStampEvent
		/// or AppEvent; any other type, including a subclass of these, produces no row. Two
		/// ordinary codes never get a row of their own: PARAMETER_EVENT text is appended to the
		/// previous row, and USING_PASSWORD marks the next standard event.
		/// </summary>
		private void ShowEvents(ArrayList events)
		{
			// The table name "Events" ties it to MyDGStyle and to the TableStyles lookup in
			// ResizeGridContent.
			DataTable eventTable					= new DataTable("Events");

			//Add columns
			eventTable.Columns.Add("Index", typeof(int));
			// RTC is typed DateTime, so sorting is chronological and the style's date format
			// applies.
			eventTable.Columns.Add("RTC", typeof(DateTime));
			eventTable.Columns.Add("Number", typeof(string));
			eventTable.Columns.Add("Name", typeof(string));
			// EventID is stored as text, so sorting this column compares strings; for example,
			// "12" comes before "9".
			eventTable.Columns.Add("EventID", typeof(string));
			eventTable.Columns.Add("EventCaption", typeof(string));
			DataRow		row;
			// Set by a USING_PASSWORD event and cleared by the next standard ordinary event, which
			// gets the password caption as a prefix; TimeStamp and App events in between neither
			// use nor clear it.
			bool		usingPassword			= false;
			// Counts every raw event, including those that add no row, so Index values can skip
			// numbers; for events A, USING_PASSWORD, B the two rows are numbered 1 and 3.
			int			index					= 0;

			foreach(EventBase rawEvent in events)
            {
				// Every event gets a new row, but the row reaches the table only in the branches
				// that call Rows.Add; the rows of merged events and of unknown types are
				// discarded.
				row									= eventTable.NewRow();
				// "index" resolves to the "Index" column because DataTable looks up column names
				// without regard to case when only one column matches.
				row["index"]						= ++index;
				row["RTC"]							= rawEvent.Time_DT;
				// Empty defaults, so time stamp and application events show blank Number and Name
				// cells.
				row["Number"]						= "";
				row["Name"]							= "";

				// An exact type comparison, not is or as, so derived types match none of the
				// branches.
				if(rawEvent.GetType() == typeof(OrdinaryEvent))
				{
					OrdinaryEvent curEvent			= (OrdinaryEvent)rawEvent;

					// PARAMETER_EVENT carries its text in Number, and that text is appended,
					// through the PARAMETER format string, to the caption of the last row already
					// added. If no row exists yet, for example when it is the first event, its
					// text is dropped.
					if(curEvent.EventID == EventList.PARAMETER_EVENT)		//Password is too long
					{
						//Insert the password to the Event caption
						if(eventTable.Rows.Count > 0)
						{
							DataRow lastRow						= eventTable.Rows[eventTable.Rows.Count - 1];
							lastRow["EventCaption"]				= lastRow["EventCaption"] + 
								string.Format(Texts.UCEvents.EventCaptions.PARAMETER, curEvent.Number);
						}
					}//Password is too long
					else if(curEvent.EventID == EventList.USING_PASSWORD)	//password is used
					{
						//So, insert USING_PASSWORD to the next event caption
						usingPassword		= true;
					}//password is used
					else							//Standard event
					{
						row["Number"]					= curEvent.Number;
						row["Name"]						= curEvent.Name;
						// Stored as the decimal code; the caption comes from the switch below.
						row["EventID"]					= curEvent.EventID.ToString();

                        // Case labels must be distinct compile-time constants, so an RE2 or AL2
                        // code built as an RE1 or AL1 code plus an offset must not equal any other
                        // label, or the code will not compile. Codes without a case get the
                        // unknown_event caption but still show their Number, Name and EventID.
                        switch (curEvent.EventID)
                        {
                            case EventList.RING_RE1_OK: //wait time ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_RE1_OK;
                                break;

                            case EventList.RING_RE1_NO_CREDIT: //no credit

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_RE1_NO_CREDIT;
                                break;

                            case EventList.RING_RE1_NO_BLOCKED: //epu blocked

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_RE1_NO_BLOCKED;
                                break;

                            case EventList.RING_RE2_OK: //wait time ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_RE2_OK;
                                break;

                            case EventList.RING_RE2_NO_CREDIT: //no credit

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_RE2_NO_CREDIT;
                                break;

                            case EventList.RING_RE2_NO_BLOCKED: //epu blocked

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_RE2_NO_BLOCKED;
                                break;

                            case EventList.RING_NO_CALENDAR: //no calendar

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_NO_CALENDAR;
                                break;

                            case EventList.RING_NO_RIGHTS: //no id machinery rights

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_NO_RIGHTS;
                                break;

                            case EventList.RING_NO_SAFE_OPEN: //no id machinery rights

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.RING_NO_SAFE_OPEN;
                                break;

                            case EventList.UNKNOWN_NUMBER: //no number, no caller id

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.UNKNOWN_NUMBER;
                                break;

                            // This is the only case that also overwrites the Number column,
                            // putting a localized placeholder in place of whatever the event
                            // carried.
                            case EventList.HIDDEN_NUMBER: //hidden number

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.HIDDEN_NUMBER;
                                row["Number"]           = Texts.UCEvents.EventCaptions.HIDDEN_NUMBER_NR;
                                break;

                            case EventList.ORDINARY_SMS_UNKNOWN: //ordinary SMS - unknown number

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.ORDINARY_SMS_UNKNOWN;
                                break;

                            case EventList.ORDINARY_SMS_KNOWN: //ordinary SMS - known number

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.ORDINARY_SMS_KNOWN;
                                break;

                            case EventList.USING_PASSWORD: //using password

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.USING_PASSWORD;
                                break;

                            case EventList.GETIN_ANSWERED:

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.GETIN_ANSWERED;
                                break;

                            case EventList.GETOUT_ANSWERED:

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.GETOUT_ANSWERED;
                                break;

                            case EventList.GETALSTAT_ANSWERED:

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.GETALSTAT_ANSWERED;
                                break;

                            case EventList.GETRTC_ANSWERED:

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.GETRTC_ANSWERED;
                                break;

                            case EventList.SETRTC_PERFORMED: //time set by sms

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.SETRTC_PERFORMED;
                                break;

                            case EventList.NUM_DEL_OK: //deleted ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_DEL_OK;
                                break;

                            case EventList.NUM_DEL_NOT_FOUND: //not found

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_DEL_NOT_FOUND;
                                break;

                            case EventList.NUM_DEL_WRONG_NUM: //wrong number

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_DEL_WRONG_NUM;
                                break;

                            case EventList.NUM_ADD_OK: //added ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_ADD_OK;
                                break;

                            case EventList.NUM_ADD_ALREADY_IN: //already in

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_ADD_ALREADY_IN;
                                break;

                            case EventList.NUM_ADD_WRONG_RIGHTS: //not allowed

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_ADD_WRONG_RIGHTS;
                                break;

                            case EventList.NUM_ADD_WRONG_NUM: //wrong number

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_ADD_WRONG_NUM;
                                break;

                            case EventList.NUM_ADD_NO_MEMORY: //no memory

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_ADD_NO_MEMORY;
                                break;

                            case EventList.NUM_NO_RIGHTS: //no rights to process request

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_NO_RIGHTS;
                                break;

                            case EventList.NUM_WRONG: //wrong number for adding/deleting number

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_WRONG;
                                break;

                            // Relay setting captions share one format string per outcome; the
                            // relay number is passed as text, "1" here and "2" in the offset
                            // cases.
                            case EventList.SET_RE1_OK: //ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_OK, "1");
                                break;

                            // Relay 2 codes are the relay 1 code plus SET_RE2_OFFSET.
                            case EventList.SET_RE1_OK + EventList.SET_RE2_OFFSET: //ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_OK, "2");
                                break;

                            case EventList.SET_RE1_TIME_OK: //time wait ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_TIME_OK, "1");
                                break;

                            case EventList.SET_RE1_TIME_OK + EventList.SET_RE2_OFFSET: //time wait ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_TIME_OK, "2");
                                break;

                            case EventList.SET_RE1_OFF_OK: //time off ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_OFF_OK, "1");
                                break;

                            case EventList.SET_RE1_OFF_OK + EventList.SET_RE2_OFFSET: //time off ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_OFF_OK, "2");
                                break;

                            case EventList.SET_RE1_ON_OK: //time on ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_ON_OK, "1");
                                break;
                                
                            case EventList.SET_RE1_ON_OK + EventList.SET_RE2_OFFSET: //time on ok

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_ON_OK, "2");
                                break;

                            case EventList.SET_RE1_WRONG_TIME: //wrong time

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_WRONG_TIME, "1");
                                break;

                            case EventList.SET_RE1_WRONG_TIME + EventList.SET_RE2_OFFSET: //wrong time

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_WRONG_TIME, "2");
                                break;

                            case EventList.SET_RE1_NO_CREDIT: //insufficient credit

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_NO_CREDIT, "1");
                                break;

                            case EventList.SET_RE1_NO_CREDIT + EventList.SET_RE2_OFFSET: //insufficient credit

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_NO_CREDIT, "2");
                                break;

                            case EventList.SET_RE1_NO_CALENDAR: //no calendar

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_NO_CALENDAR, "1");
                                break;

                            case EventList.SET_RE1_NO_CALENDAR + EventList.SET_RE2_OFFSET: //no calendar

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_NO_CALENDAR, "2");
                                break;

                            case EventList.SET_RE1_WRONG: //wrong format

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_WRONG, "1");
                                break;

                            case EventList.SET_RE1_WRONG + EventList.SET_RE2_OFFSET: //wrong format

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.SET_REx_WRONG, "2");
                                break;

                            case EventList.AL1_WAITTIME_OK: //time wait ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL1_WAITTIME_OK;
                                break;

                            case EventList.AL1_WAITTIME_NOK: //time wait NOK

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL1_WAITTIME_NOK;
                                break;

                            case EventList.AL2_WAITTIME_OK: //time wait ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL2_WAITTIME_OK;
                                break;

                            case EventList.AL2_WAITTIME_NOK: //time wait NOK

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL2_WAITTIME_NOK;
                                break;

                            case EventList.ALx_WAITTIME_WRONG: //time wait wrong

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.ALx_WAITTIME_WRONG;
                                break;

                            case EventList.AL1_GOTIME_OK: //time wait ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL1_GOTIME_OK;
                                break;

                            case EventList.AL1_GOTIME_NOK: //time wait NOK

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL1_GOTIME_NOK;
                                break;

                            case EventList.AL2_GOTIME_OK: //time wait ok

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL2_GOTIME_OK;
                                break;

                            case EventList.AL2_GOTIME_NOK: //time wait NOK

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.AL2_GOTIME_NOK;
                                break;

                            case EventList.ALx_GOTIME_WRONG: //time wait wrong

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.ALx_GOTIME_WRONG;
                                break;

                            // Input activation captions take two arguments: the alarm number, then
                            // the input number.
                            case EventList.AL1_I1ACT_SMS: //Alarm 1 input 1 activated - SMS

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_SMS, "1", "1");
                                break;

                            case EventList.AL1_I2ACT_SMS: //Alarm 2

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_SMS, "1", "2");
                                break;

                            case EventList.AL1_I3ACT_SMS: //Alarm AL1

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_SMS, "1", "3");
                                break;

                            case EventList.AL1_I1ACT_RING: //Alarm 1 input 1 activated - RING

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_RING, "1", "1");
                                break;

                            case EventList.AL1_I2ACT_RING: //Alarm 2

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_RING, "1", "2");
                                break;

                            case EventList.AL1_I3ACT_RING: //Alarm 1

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_RING, "1", "3");
                                break;

                            case EventList.AL1_ARMED_SMS: //Aliarm 1 input 1 set - SMS

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_ARMED_SMS, "1");
                                break;

                            case EventList.AL1_ARMED_SWITCH: //Aliarm 1 input 1 set - Switch

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_ARMED_SWITCH, "1");
                                break;

                            case EventList.AL1_DISARMED_SMS: //Alarm 1 input 1 reset - SMS

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_DISARMED_SMS, "1");
                                break;

                            case EventList.AL1_DISARMED_CHIP: //Alarm 1 input 1 reset - Switch

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_DISARMED_CHIP, "1");
                                break;

                            case EventList.AL1_SET_ALREADY_DONE: //Alarm 1 set already

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_SET_ALREADY_DONE, "1");
                                break;

                            // Alarm 2 codes are the alarm 1 code plus AL2_OFFSET.
                            case EventList.AL1_I1ACT_SMS + EventList.AL2_OFFSET: //Alarm 2 input 1 activated - SMS

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_SMS, "2", "1");
                                break;

                            case EventList.AL1_I2ACT_SMS + EventList.AL2_OFFSET: //Alarm 2

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_SMS, "2", "2");
                                break;

                            case EventList.AL1_I3ACT_SMS + EventList.AL2_OFFSET: //Alarm AL1

                                // For alarm 2 the third input is shown as "AL1", where the alarm 1
                                // case shows "3".
                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_SMS, "2", "AL1");
                                break;

                            case EventList.AL1_I1ACT_RING + EventList.AL2_OFFSET: //Alarm 1 input 1 activated - RING

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_RING, "2", "1");
                                break;

                            case EventList.AL1_I2ACT_RING + EventList.AL2_OFFSET: //Alarm 2

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_RING, "2", "2");
                                break;

                            case EventList.AL1_I3ACT_RING + EventList.AL2_OFFSET: //Alarm AL1

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_IxACT_RING, "2", "AL1");
                                break;

                            case EventList.AL1_ARMED_SMS + EventList.AL2_OFFSET: //Aliarm 1 input 1 set - SMS

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_ARMED_SMS, "2");
                                break;

                            case EventList.AL1_ARMED_SWITCH + EventList.AL2_OFFSET: //Aliarm 1 input 1 set - Switch

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_ARMED_SWITCH, "2");
                                break;

                            case EventList.AL1_DISARMED_SMS + EventList.AL2_OFFSET: //Alarm 1 input 1 reset - SMS

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_DISARMED_SMS, "2");
                                break;

                            case EventList.AL1_DISARMED_CHIP + EventList.AL2_OFFSET: //Alarm 1 input 1 reset - Switch

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_DISARMED_CHIP, "2");
                                break;

                            // This alarm 2 case uses its own constant rather than the offset form
                            // used above.
                            case EventList.AL2_SET_ALREADY_DONE:

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.ALx_SET_ALREADY_DONE, "2");
                                break;

                            //184 - Alarm 1 reset by alarm state rstABy input - Dallas

                            case EventList.RE1_ACTION_BY_DALLAS:

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.REx_ACTION_BY_DALLAS, "1");
                                break;

                            //186 - Alarm 2

                            case EventList.RE2_ACTION_BY_DALLAS:

                                row["EventCaption"]     = string.Format(Texts.UCEvents.EventCaptions.REx_ACTION_BY_DALLAS, "2");
                                break;

                            case EventList.PEN_ADD_OK: //Penetration code okay

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.PEN_ADD_OK;
                                break;

                            case EventList.TIME_SYNCHRONIZED: //RTC synchronised when deleting monitor

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.TIME_SYNCHRONIZED;
                                break;

                            case EventList.INFO_TURN_ON: //Turn on the device

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.INFO_TURN_ON;
                                break;

                            case EventList.INFO_POWER_DOWN: //Power down

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.INFO_POWER_DOWN;
                                break;

                            case EventList.INFO_TURN_OFF: //Turn off the device

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.INFO_TURN_OFF;
                                break;

                            case EventList.INFO_TURN_OFF_NOW: //Turn off the device in 1 minute

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.INFO_TURN_OFF_NOW;
                                break;

                            case EventList.INFO_POWER_RECOVERY: //Power on

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.INFO_POWER_RECOVERY;
                                break;

                            case EventList.TURN_ON: //Turn on the device from SW

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.TURN_ON;
                                break;

                            case EventList.TURN_OFF: //Turn off the device from SW

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.TURN_OFF;
                                break;

                            case EventList.NUM_VALIDITY_ERASE: //Erased

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NUM_VALIDITY_ERASE;
                                break;

                            case EventList.NO_SIGNAL: //No network signal

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.NO_SIGNAL;
                                break;

                            case EventList.TIME_STAMP: //Time Stamp

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.TIME_STAMP;
                                break;

                            default:

                                row["EventCaption"]     = Texts.UCEvents.EventCaptions.unknown_event;
                                break;
                        }

						//If use of password is occured before
						if(usingPassword)
						{
							//Storage the password after event caption
							row["EventCaption"]				= Texts.UCEvents.EventCaptions.USING_PASSWORD +
																row["EventCaption"];
							// Clearing here means one USING_PASSWORD event prefixes exactly one
							// following row; two in a row still prefix only one row.
							usingPassword					= false;
						}//If use of password is occured before

						// Only standard ordinary events reach this Add; the PARAMETER_EVENT and
						// USING_PASSWORD rows are discarded.
						eventTable.Rows.Add(row);
					}//Standard event
				}//if OrdinaryEvent
				else if(rawEvent.GetType() == typeof(TimeStampEvent))
				{
					// Time stamps show only their code and the TIME_STAMP caption, with Number and
					// Name left empty.
					TimeStampEvent TSEvent			= (TimeStampEvent)rawEvent;
					row["EventID"]					= TSEvent.EventID.ToString();
                    row["EventCaption"]             = Texts.UCEvents.EventCaptions.TIME_STAMP;

					eventTable.Rows.Add(row);
				}//if TimeStampEvent
				else if(rawEvent.GetType() == typeof(AppEvent))
				{
					// Application events put AppID in the EventID column, so their codes share
					// that column with device event codes.
					AppEvent AppEvnt						= (AppEvent)rawEvent;

					row["EventID"]						= AppEvnt.AppID.ToString();

					switch(AppEvnt.AppID)
					{
						case AppEventList.APP_DEVSETTINGS_CHANGED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_DEVSETTINGS_CHANGED;
							break;
						case AppEventList.APP_PASS_CHANGED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_PASS_CHANGED;
							break;
						case AppEventList.APP_PHONE_ADDED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_PHONE_ADDED;
							break;
						case AppEventList.APP_PHONE_CHANGED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_PHONE_CHANGED;
							break;
						case AppEventList.APP_PHONE_ERASED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_PHONE_ERASED;
							break;
						case AppEventList.APP_CALENDAR_CHANGED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_CALENDAR_CHANGED;
							break;
						case AppEventList.APP_CHIP_ADDED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_CHIP_ADDED;
							break;
						case AppEventList.APP_CHIP_CHANGED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_CHIP_CHANGED;
							break;
						case AppEventList.APP_CHIP_ERASED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_CHIP_ERASED;
							break;
						case AppEventList.APP_CONNECTED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_CONNECTED;
							break;
						case AppEventList.APP_DISCONNECTED:
							row["EventCaption"]				= Texts.UCEvents.AppEventCaptions.APP_DISCONNECTED;
							break;
                        case AppEventList.APP_APPSTORE_CHANGE:
                            row["EventCaption"] = Texts.UCEvents.AppEventCaptions.APP_APPSTORE_CHANGE;
                            break;
						default:
                            row["EventCaption"] = Texts.UCEvents.EventCaptions.unknown_event;
							break;
					}
					// The mode text is appended to whichever caption was chosen, unknown_event
					// included; a mode other than Online or Offline appends nothing. += on the
					// object cell value concatenates strings.
					switch(AppEvnt.Mode)
					{
						case EMode.Online:
							row["EventCaption"]				+= Texts.UCEvents.AppEventCaptions.APP_IS_ONLINE;
							break;
						case EMode.Offline:
							row["EventCaption"]				+= Texts.UCEvents.AppEventCaptions.APP_IS_OFFLINE;
							break;
					}
					eventTable.Rows.Add(row);
				}//if AppEvent
            }


			//DataView
			string temp							= "[" + eventTable.Columns[0].ColumnName + "] DESC";

			//If this is new event load, sort settings are lost. So, store them.
			if(dvEvents != null)				temp = dvEvents.Sort;

			// The default order is newest first by Index. When a view already exists, its Sort
			// string is reused, so the user's column sort survives a reload. Its RowFilter is not
			// copied, so the new view shows every row until Filter is used again.
			this.dvEvents							= new System.Data.DataView(eventTable);
			// Edits are blocked at the view level as well as by the read-only style.
			this.dvEvents.AllowEdit					= false;
			this.dvEvents.AllowNew					= false;
			this.dvEvents.AllowDelete				= false;

			//Insert the stored sort settings
			this.dvEvents.Sort						= temp;

			// Binding replaces the previous source. The caption then uses events.Count, the raw
			// event count, which can exceed the number of rows shown.
			this.dgEvents.DataSource				= this.dvEvents;

			//DG data grid table style
			dgEvents.CaptionText					= Texts.UCEvents.DGHeaders.dgCaption + events.Count.ToString();
		}
		#endregion
		#region ResizeGridContent
		/// <summary>
		/// Sets the last grid column to fill whatever width the other columns leave. Available
		/// width is the container width minus a vertical scroll bar and 4 pixels; used width is the
		/// row header plus every column except the last. For example, a 792-pixel container with a
		/// 17-pixel scroll bar gives 771; a 35-pixel row header plus 55+130+95+180+35 gives 530, so
		/// EventCaption becomes 241 wide, narrower than its starting 315.
		/// </summary>
		private void ResizeGridContent()
		{
			// There is nothing to size before the first ShowEvents call binds a source; the cast
			// below expects that source to be a DataView.
			if(this.dgEvents.DataSource != null)
			{
				// The column count comes from the DataTable and is used to index the style's
				// columns, so both must have the same number of columns, six here.
				int colsCount							= ((DataView)dgEvents.DataSource).Table.Columns.Count;
				// The width is taken from the containing control, not from the grid itself.
				Control container						= (Control)dgEvents.GetContainerControl();
				int width								= container.Width - SystemInformation.VerticalScrollBarWidth - 4;
				int used								= dgEvents.TableStyles["Events"].RowHeaderWidth;
				for(int i = 0; i < colsCount - 1; i++)
				{
					used                                += this.dgEvents.TableStyles["Events"].GridColumnStyles[i].Width;
				}
				// When the other columns already take the whole width, the last column keeps its
				// size and the grid scrolls horizontally.
				if(used < width)
				{
					this.dgEvents.TableStyles["Events"].GridColumnStyles[colsCount - 1].Width = 
						width - used;
				}
			}
		}
		#endregion

		#region Events Handling
		#region butLoadNew_Click
		/// <summary>
		/// Reads from the device; the button is enabled only if the device was online when this
		/// control was created.
		/// </summary>
		private void butLoadNew_Click(object sender, System.EventArgs e)
		{
			LoadNewEvents();
		}
		#endregion
		#region butViewAll_Click
		/// <summary>
		/// Reloads the full history from the local database, replacing a Load New batch; when
		/// events exist, the new view also drops any filter.
		/// </summary>
		private void butViewAll_Click(object sender, System.EventArgs e)
		{
			LoadEvents();
		}
		#endregion
		#region butFilter_Click
		/// <summary>
		/// Opens the filter dialog on the current view; the button is enabled only once dvEvents
		/// exists.
		/// </summary>
		private void butFilter_Click(object sender, System.EventArgs e)
		{
			FFilter f								= new FFilter(ref this.dvEvents);
			if(f.ShowDialog() == DialogResult.OK)
			{
				// The criteria string is applied as a DataView RowFilter expression on OK only;
				// Cancel leaves the current filter in place.
				this.dvEvents.RowFilter				= f.CriteriaStr;
				// The caption count becomes the number of rows that pass the filter.
				this.loadedEventsCount				= this.dvEvents.Count;
				// Localize rewrites the caption with the new count and also rebuilds the table
				// style.
				Localize(false);
			}
			// Disposed whatever the dialog result.
			f.Dispose();
		}
		#endregion
		#region butExport_Click
		/// <summary>
		/// Passes the current view, including its filter and sort, to XSVHandler for saving.
		/// </summary>
		private void butExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				SaveFileDialog f					= new SaveFileDialog();
				// Two entries, CSV then TSV; each localized text must be in the
				// description|pattern form for the combined filter string to be valid.
				f.Filter							= Texts.SFDFilters.CSV + "|" + 
														Texts.SFDFilters.TSV;
                                                    
				// FileDialog's FilterIndex is 1-based, so after the dialog it holds 1 for the
				// first entry and 2 for the second; that number is cast directly to EFileFormat.
				f.FilterIndex						= 0;
				if(f.ShowDialog() == DialogResult.OK)
				{
					XSVHandler.SaveEvents(f.FileName, (EFileFormat)f.FilterIndex, this.dvEvents);
				}
			}
			catch
			{
				// Any exception from the dialog or from the save ends up here and is shown with
				// the phone list export texts; nothing is rethrown.
				MessageBox.Show(Texts.UCPhoneList.ExportFailedDialog.Message, 
					Texts.UCPhoneList.ExportFailedDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		#region butCloseLocal_Click
		/// <summary>
		/// Forwards the Close click, wired up in InitializeComponent, to the base class close
		/// handler.
		/// </summary>
		protected void butCloseLocal_Click(object sender, System.EventArgs e)
		{
			butClose_Click(sender, e);
		}
		#endregion
		#region UCEvents_Resize
		/// <summary>
		/// Keeps the last column filling the grid width as the control changes size.
		/// </summary>
		private void UCEvents_Resize(object sender, System.EventArgs e)
		{
			ResizeGridContent();
		}
		#endregion
		#endregion
    }
}
