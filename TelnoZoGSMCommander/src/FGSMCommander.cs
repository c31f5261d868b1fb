/*
 * Main window of a desktop tool that works with a GSM unit, either live over a serial port or
 * offline against a local database file. The constructor loads or builds the configuration,
 * applies it to static helpers and localizes the menus. The Load event then reconnects in the
 * saved mode and restores the window bounds. Menu items open tab pages, each holding one
 * UCBaseControl built by reflection with the shared device and loader. Those controls report back
 * through closing and operation-done events, which feed DispatchError and the status bar. Closing
 * saves the window state and device mode, and Closed disconnects, saves the database and ends the
 * process.
 */
#region using

using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.GSMCommander.Controls;
using TelnoZo.GSMCommander.Device.Database;
using TelnoZo.GSMCommander.Localization;
using TelnoZo.GSMCommander.Settings;

using FGSMCommander_Lng = TelnoZo.GSMCommander.Localization.Texts.FGSMCommander;

#endregion using

namespace TelnoZo.GSMCommander
{
	/// <summary>
	/// Summary description for FGSMCommander.
	/// </summary>
	public class FGSMCommander : FBaseForm
	{
		/// <summary>
		/// Status bar panel for the connection state, written only by SetConnectionInfo.
		/// </summary>
		private System.Windows.Forms.StatusBarPanel sbpDevice;
		/// <summary>
		/// Status bar panel for the current message or error, written only by SetError; it springs
		/// to fill the width left by the device panel.
		/// </summary>
		private System.Windows.Forms.StatusBarPanel sbpMessage;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusBar sbMainStatusBar;
		private System.Windows.Forms.MainMenu mmMainMenu;
        private ImageMenuItem miApplication;
        private ImageMenuItem miAppSettings;
        private ImageMenuItem miAppAbout;
        private ImageMenuItem miAppExit;
        private ImageMenuItem miSeparator1;
        private ImageMenuItem miSeparator2;
        private ImageMenuItem miDevice;
        private ImageMenuItem miDeviceConnect;
        private ImageMenuItem miDevicePhones;
        private ImageMenuItem miDeviceCalendar;
        private ImageMenuItem miDeviceGroups;
        private ImageMenuItem miDeviceDallas;
        private ImageMenuItem miDeviceDatabase;
        private ImageMenuItem miDeviceDatabaseExport;
        private ImageMenuItem miDeviceDatabaseImport;
        private ImageMenuItem miDeviceDatabaseClear;
        private ImageMenuItem miDeviceEvents;
        private ImageMenuItem miDeviceSettings;
		private System.Windows.Forms.ImageList ilMainMenu;
		private System.Windows.Forms.PictureBox pbLogo;
        /// <summary>
        /// Timer for periodic event downloads; its interval and enabled state come from the
        /// configuration in Configuration_Apply, not from the designer value.
        /// </summary>
        private System.Windows.Forms.Timer AutoEventLoader;
        /// <summary>
        /// Each tab page is expected to hold a single UCBaseControl as its first control; the code
        /// in this class casts Controls[0] on that basis, and the whole control is hidden while no
        /// device is connected.
        /// </summary>
        private TabControl tcContent;
		#region Application Management

		/// <summary>
		/// The order matters: the designer controls must exist before Configuration_Apply touches
		/// the tab control and timer, and Localize must build the submenu items before anything
		/// reads their Enabled state.
		/// </summary>
		public FGSMCommander()
        {
            InitializeComponent();
            // When loading the stored configuration reports failure, a default configuration is
            // built in memory so every later Get call has a value.
            if (!Configuration.Load())
            {
                Configuration.BuildDefaultConfig();
            }
            Configuration_Apply();
            Localize(false);
            // The loader is created last; DispatchError checks it for null, so status updates
            // during Localize still work before it exists.
            loader = new Device.FLoader(this);
        }
        /// <summary>
        /// Pushes configuration values into the places that use them: the database location, the
        /// default phone prefix, the tooltip switches and the event timer. It runs at startup and
        /// again from the Settings setter after every change.
        /// </summary>
        private void Configuration_Apply()
        {
            DatabaseHandler.Configure(
                Configuration.GetString(GSMConfigurationItems.App.Database.Folder),
                Configuration.GetString(GSMConfigurationItems.App.Database.DB_Filename),
                Configuration.GetString(GSMConfigurationItems.App.Database.Format));
            
            // PhonePrefix is assigned through the type, so one value applies to every phone item
            // in the program.
            TelnoZo.GSMCommCore.Protocol.PhoneDataItem.PhonePrefix = Configuration.GetString(GSMConfigurationItems.App.DefaultNumberPrefix);
            
            // The chained assignment gives the form base class and the control base class the same
            // tooltip switch.
            FBaseForm.ttDisabled = UCBaseControl.ttDisabled = Configuration.GetBool(GSMConfigurationItems.App.ToolTipsDisabled);
            // Tab pages that are already open get the new tooltip state directly, because their
            // tooltip objects were created before this change; empty pages are skipped.
            foreach(TabPage tp in tcContent.TabPages)
                if(tp.Controls.Count > 0)
                    ((UCBaseControl)tp.Controls[0]).ttBase.Active = !Configuration.GetBool(GSMConfigurationItems.App.ToolTipsDisabled);

            // The setting is in minutes and Timer.Interval is in milliseconds, so 5 minutes
            // becomes 5 * 60 * 1000 = 300000. The stored value must be at least 1, because a
            // WinForms timer rejects an interval of zero.
            AutoEventLoader.Interval = this.Settings.AutoEvLoadingInterval * 60 * 1000;
            AutoEventLoader.Enabled = Configuration.GetBool(GSMConfigurationItems.App.AutoEvLoading.Enabled);

        }

		private void FGSMCommander_Load(object sender, System.EventArgs e)
		{
            // DeviceMode is stored as the enum name written on closing. Online reconnects over
            // the last port, and Offline opens the local database only. Any other value leaves
            // the tool disconnected.
            if (Configuration.GetString(GSMConfigurationItems.App.DeviceMode) == Convert.ToString(EMode.Online))
            {
				// Device_Connect returns at once when the stored port is 0, so a configuration
				// without a saved port stays disconnected.
				Device_Connect(
					Configuration.GetInt(GSMConfigurationItems.Device.LastUsedPort),
					Datagram.DEFAULT_ADDRESS);
			}
            if (Configuration.GetString(GSMConfigurationItems.App.DeviceMode) == Convert.ToString(EMode.Offline))
            {
                // The offline branch passes the port as well, so it also does nothing when the
                // stored port is 0, even though offline mode never opens the port.
                Device_Connect(
                    Configuration.GetInt(GSMConfigurationItems.Device.LastUsedPort),
                    Datagram.DEFAULT_ADDRESS,
                    false);
            }
            // The bounds read below are written only when the window closes in the normal state.
            // After a maximized close they are the bounds from an earlier normal close.
            this.WindowState = Configuration.GetBool(GSMConfigurationItems.App.Window.Maximized) ? FormWindowState.Maximized : FormWindowState.Normal;
			this.Location = new Point(
				Configuration.GetInt(GSMConfigurationItems.App.Window.PositionX),
				Configuration.GetInt(GSMConfigurationItems.App.Window.PositionY));
			this.Width = Configuration.GetInt(GSMConfigurationItems.App.Window.Width);
			this.Height = Configuration.GetInt(GSMConfigurationItems.App.Window.Height);
		}


		/// <summary>
		/// Disposes the designer container, which owns the timer and image list, before the base
		/// form releases the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FGSMCommander));
            this.components = new System.ComponentModel.Container();
            this.sbMainStatusBar = new System.Windows.Forms.StatusBar();
            this.sbpMessage = new System.Windows.Forms.StatusBarPanel();
            this.sbpDevice = new System.Windows.Forms.StatusBarPanel();
            this.mmMainMenu = new System.Windows.Forms.MainMenu();
            this.miApplication = new TelnoZo.GSMCommander.Controls.ImageMenuItem();
            this.miDevice = new TelnoZo.GSMCommander.Controls.ImageMenuItem();
            this.tcContent = new System.Windows.Forms.TabControl();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.AutoEventLoader = new System.Windows.Forms.Timer(this.components);
            this.ilMainMenu = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sbpMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // sbMainStatusBar
            // 
            this.sbMainStatusBar.AccessibleDescription = resources.GetString("sbMainStatusBar.AccessibleDescription");
            this.sbMainStatusBar.AccessibleName = resources.GetString("sbMainStatusBar.AccessibleName");
            this.sbMainStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sbMainStatusBar.Anchor")));
            this.sbMainStatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbMainStatusBar.BackgroundImage")));
            this.sbMainStatusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sbMainStatusBar.Dock")));
            this.sbMainStatusBar.Enabled = ((bool)(resources.GetObject("sbMainStatusBar.Enabled")));
            this.sbMainStatusBar.Font = ((System.Drawing.Font)(resources.GetObject("sbMainStatusBar.Font")));
            this.sbMainStatusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sbMainStatusBar.ImeMode")));
            this.sbMainStatusBar.Location = ((System.Drawing.Point)(resources.GetObject("sbMainStatusBar.Location")));
            this.sbMainStatusBar.Name = "sbMainStatusBar";
            this.sbMainStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbpMessage,
            this.sbpDevice});
            this.sbMainStatusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sbMainStatusBar.RightToLeft")));
            this.sbMainStatusBar.ShowPanels = true;
            this.sbMainStatusBar.Size = ((System.Drawing.Size)(resources.GetObject("sbMainStatusBar.Size")));
            this.sbMainStatusBar.SizingGrip = false;
            this.sbMainStatusBar.TabIndex = ((int)(resources.GetObject("sbMainStatusBar.TabIndex")));
            this.sbMainStatusBar.Text = resources.GetString("sbMainStatusBar.Text");
            this.ttBase.SetToolTip(this.sbMainStatusBar, resources.GetString("sbMainStatusBar.ToolTip"));
            this.sbMainStatusBar.Visible = ((bool)(resources.GetObject("sbMainStatusBar.Visible")));
            // 
            // sbpMessage
            // 
            this.sbpMessage.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpMessage.Alignment")));
            this.sbpMessage.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbpMessage.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpMessage.Icon")));
            this.sbpMessage.MinWidth = ((int)(resources.GetObject("sbpMessage.MinWidth")));
            this.sbpMessage.Text = resources.GetString("sbpMessage.Text");
            this.sbpMessage.ToolTipText = resources.GetString("sbpMessage.ToolTipText");
            this.sbpMessage.Width = ((int)(resources.GetObject("sbpMessage.Width")));
            // 
            // sbpDevice
            // 
            this.sbpDevice.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpDevice.Alignment")));
            this.sbpDevice.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpDevice.Icon")));
            this.sbpDevice.MinWidth = ((int)(resources.GetObject("sbpDevice.MinWidth")));
            this.sbpDevice.Text = resources.GetString("sbpDevice.Text");
            this.sbpDevice.ToolTipText = resources.GetString("sbpDevice.ToolTipText");
            this.sbpDevice.Width = ((int)(resources.GetObject("sbpDevice.Width")));
            // 
            // mmMainMenu
            // 
            this.mmMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miApplication,
            this.miDevice});
            this.mmMainMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mmMainMenu.RightToLeft")));
            // 
            // miApplication
            // 
            this.miApplication.Cursor = null;
            this.miApplication.Enabled = ((bool)(resources.GetObject("miApplication.Enabled")));
            this.miApplication.Font = new System.Drawing.Font("Tahoma", 8F);
            this.miApplication.ForeColor = System.Drawing.Color.Empty;
            this.miApplication.Image = null;
            this.miApplication.Index = 0;
            this.miApplication.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miApplication.Shortcut")));
            this.miApplication.ShowShortcut = ((bool)(resources.GetObject("miApplication.ShowShortcut")));
            this.miApplication.Text = resources.GetString("miApplication.Text");
            this.miApplication.Visible = ((bool)(resources.GetObject("miApplication.Visible")));
            // 
            // miDevice
            // 
            this.miDevice.Cursor = null;
            this.miDevice.Enabled = ((bool)(resources.GetObject("miDevice.Enabled")));
            this.miDevice.Font = new System.Drawing.Font("Tahoma", 8F);
            this.miDevice.ForeColor = System.Drawing.Color.Empty;
            this.miDevice.Image = null;
            this.miDevice.Index = 1;
            this.miDevice.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miDevice.Shortcut")));
            this.miDevice.ShowShortcut = ((bool)(resources.GetObject("miDevice.ShowShortcut")));
            this.miDevice.Text = resources.GetString("miDevice.Text");
            this.miDevice.Visible = ((bool)(resources.GetObject("miDevice.Visible")));
            // 
            // tcContent
            // 
            this.tcContent.AccessibleDescription = resources.GetString("tcContent.AccessibleDescription");
            this.tcContent.AccessibleName = resources.GetString("tcContent.AccessibleName");
            this.tcContent.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tcContent.Alignment")));
            this.tcContent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tcContent.Anchor")));
            this.tcContent.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tcContent.Appearance")));
            this.tcContent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tcContent.BackgroundImage")));
            this.tcContent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tcContent.Dock")));
            this.tcContent.Enabled = ((bool)(resources.GetObject("tcContent.Enabled")));
            this.tcContent.Font = ((System.Drawing.Font)(resources.GetObject("tcContent.Font")));
            this.tcContent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tcContent.ImeMode")));
            this.tcContent.ItemSize = ((System.Drawing.Size)(resources.GetObject("tcContent.ItemSize")));
            this.tcContent.Location = ((System.Drawing.Point)(resources.GetObject("tcContent.Location")));
            this.tcContent.Name = "tcContent";
            this.tcContent.Padding = ((System.Drawing.Point)(resources.GetObject("tcContent.Padding")));
            this.tcContent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tcContent.RightToLeft")));
            this.tcContent.SelectedIndex = 0;
            this.tcContent.ShowToolTips = ((bool)(resources.GetObject("tcContent.ShowToolTips")));
            this.tcContent.Size = ((System.Drawing.Size)(resources.GetObject("tcContent.Size")));
            this.tcContent.TabIndex = ((int)(resources.GetObject("tcContent.TabIndex")));
            this.tcContent.Text = resources.GetString("tcContent.Text");
            this.ttBase.SetToolTip(this.tcContent, resources.GetString("tcContent.ToolTip"));
            this.tcContent.Visible = ((bool)(resources.GetObject("tcContent.Visible")));
            // 
            // pbLogo
            // 
            this.pbLogo.AccessibleDescription = resources.GetString("pbLogo.AccessibleDescription");
            this.pbLogo.AccessibleName = resources.GetString("pbLogo.AccessibleName");
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLogo.Anchor")));
            this.pbLogo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLogo.BackgroundImage")));
            this.pbLogo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLogo.Dock")));
            this.pbLogo.Enabled = ((bool)(resources.GetObject("pbLogo.Enabled")));
            this.pbLogo.Font = ((System.Drawing.Font)(resources.GetObject("pbLogo.Font")));
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLogo.ImeMode")));
            this.pbLogo.Location = ((System.Drawing.Point)(resources.GetObject("pbLogo.Location")));
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLogo.RightToLeft")));
            this.pbLogo.Size = ((System.Drawing.Size)(resources.GetObject("pbLogo.Size")));
            this.pbLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLogo.SizeMode")));
            this.pbLogo.TabIndex = ((int)(resources.GetObject("pbLogo.TabIndex")));
            this.pbLogo.TabStop = false;
            this.pbLogo.Text = resources.GetString("pbLogo.Text");
            this.ttBase.SetToolTip(this.pbLogo, resources.GetString("pbLogo.ToolTip"));
            this.pbLogo.Visible = ((bool)(resources.GetObject("pbLogo.Visible")));
            // 
            // AutoEventLoader
            // 
            this.AutoEventLoader.Interval = 60000;
            this.AutoEventLoader.Tick += new System.EventHandler(this.AutoEventLoader_Tick);
            // 
            // ilMainMenu
            // 
            this.ilMainMenu.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilMainMenu.ImageSize")));
            this.ilMainMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMainMenu.ImageStream")));
            this.ilMainMenu.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FGSMCommander
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.tcContent);
            this.Controls.Add(this.sbMainStatusBar);
            this.Controls.Add(this.pbLogo);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.Menu = this.mmMainMenu;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FGSMCommander";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ttBase.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Resize += new System.EventHandler(this.FGSMCommander_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FGSMCommander_Closing);
            this.Load += new System.EventHandler(this.FGSMCommander_Load);
            this.Closed += new System.EventHandler(this.FGSMCommander_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.sbpMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpDevice)).EndInit();
            this.ResumeLayout(false);
        }		
		#endregion

		/// <summary>
		/// WinForms and its common file dialogs need a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            Application.Run(new FGSMCommander());
		}
		#endregion Application Management

		#region Main Menu
		/// <summary>
		/// Rebuilds both submenus from scratch with the current language texts, so it can run again
		/// after a language change. New item objects replace the old ones, which resets their
		/// Enabled state; callers must run SetConnectionInfo afterwards, as Localize does.
		/// </summary>
		private void InitializeMainMenuSubItems()
		{
            // Icons are picked by position in ilMainMenu, so the indices depend on the order of
            // images in the designer image stream.
            miAppSettings = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miAppSettings, ilMainMenu.Images[18]);
            miAppSettings.Click += new System.EventHandler(this.miAppSettings_Click);

            miAppAbout = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miAppAbout, ilMainMenu.Images[0]);
            miAppAbout.Click += new System.EventHandler(this.miAppAbout_Click);

            // A menu item whose text is "-" is drawn by WinForms as a separator line.
            miSeparator1 = new ImageMenuItem("-");

            miAppExit = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miAppExit, ilMainMenu.Images[21]);
            miAppExit.Click += new System.EventHandler(this.miAppExit_Click);

            // Clearing first stops repeated Localize calls from appending a second copy of every
            // item.
            this.miApplication.MenuItems.Clear();
            this.miApplication.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.miAppSettings,
                this.miAppAbout,
                this.miSeparator1,
                this.miAppExit});

            miDeviceConnect = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceConnect, ilMainMenu.Images[5]);
            miDeviceConnect.Click += new System.EventHandler(this.miDeviceConnect_Click);

            miSeparator2 = new ImageMenuItem("-");

            miDeviceEvents = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceEvents, ilMainMenu.Images[10]);
            miDeviceEvents.Click += new System.EventHandler(this.miDeviceEvents_Click);

            miDevicePhones = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDevicePhones, ilMainMenu.Images[13]);
            miDevicePhones.Click += new System.EventHandler(this.miDevicePhones_Click);

            miDeviceCalendar = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceCalendar, ilMainMenu.Images[3]);
            miDeviceCalendar.Click += new System.EventHandler(this.miDeviceCalendar_Click);

            miDeviceGroups = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceGroups, ilMainMenu.Images[12]);
            miDeviceGroups.Click += new System.EventHandler(this.miDeviceGroups_Click);

            miDeviceDallas = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceDallas, ilMainMenu.Images[20]);
            miDeviceDallas.Click += new System.EventHandler(this.miDeviceDallas_Click);

            // The database item has no click handler of its own; it only opens the export, import
            // and clear submenu.
            miDeviceDatabase = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceDatabase, ilMainMenu.Images[6]);
            miDeviceDatabaseExport = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceDatabaseExport, ilMainMenu.Images[8]);
            miDeviceDatabaseExport.Click += new System.EventHandler(this.miDeviceDatabaseExport_Click);
            miDeviceDatabaseImport = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceDatabaseImport, ilMainMenu.Images[9]);
            miDeviceDatabaseImport.Click += new System.EventHandler(this.miDeviceDatabaseImport_Click);
            miDeviceDatabaseClear = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceDatabaseClear, ilMainMenu.Images[7]);
            miDeviceDatabaseClear.Click += new System.EventHandler(this.miDeviceDatabaseClear_Click);
            miDeviceDatabase.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.miDeviceDatabaseExport,
                this.miDeviceDatabaseImport,
                this.miDeviceDatabaseClear });
            miDeviceSettings = new ImageMenuItem(FGSMCommander_Lng.MainMenu.miDeviceSettings, ilMainMenu.Images[18]);
            miDeviceSettings.Click += new System.EventHandler(this.miDeviceSettings_Click);

            // Cleared for the same reason as the application menu. The Connect item comes first
            // because its caption switches between connect and disconnect.
            this.miDevice.MenuItems.Clear();
            this.miDevice.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.miDeviceConnect,
                this.miSeparator2,
                this.miDeviceEvents,
                this.miDevicePhones,
                this.miDeviceGroups,
                this.miDeviceCalendar,
                this.miDeviceDallas,
                this.miDeviceDatabase,
                this.miDeviceSettings
            });
		}
		#endregion Main Menu

		#region Localization
		/// <summary>
		/// Applies the current language to the form. The submenus are rebuilt first, then
		/// connection info and the status message are redrawn, which restores menu enablement and
		/// texts lost in the rebuild. Finally the base class runs and each open tab takes its title
		/// from its control.
		/// </summary>
		public override void Localize(bool localizeChildren)
		{
			// The localized title is a format string; the product version fills its placeholder.
			this.Text = String.Format(FGSMCommander_Lng.Title, Application.ProductVersion);

            miDevice.Text = FGSMCommander_Lng.MainMenu.miDevice;
            miApplication.Text = FGSMCommander_Lng.MainMenu.miApplication;
            InitializeMainMenuSubItems();
            SetConnectionInfo();
            SetError("");
			
            base.Localize(localizeChildren);
            // This assumes every tab page has at least one control that implements ILocalizable;
            // an empty page would make the index throw.
            foreach (TabPage tp in tcContent.TabPages)
                tp.Text = ((ILocalizable)tp.Controls[0]).Title;
        }
		#endregion Localization

		#region Event Handlers

        /// <summary>
        /// Tabs are closed before anything is saved, so their controls get a chance to finish. The
        /// window bounds are written only in the normal state, so a maximized window does not
        /// overwrite the last normal bounds. The device mode is written for the Load event to read
        /// back on the next start.
        /// </summary>
        private void FGSMCommander_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            CloseAllTabs();
            if (this.WindowState == FormWindowState.Maximized)
                Configuration.Set(GSMConfigurationItems.App.Window.Maximized, true);
            else
            {
                Configuration.Set(GSMConfigurationItems.App.Window.Maximized, false);
                Configuration.Set(GSMConfigurationItems.App.Window.PositionX, this.Location.X);
                Configuration.Set(GSMConfigurationItems.App.Window.PositionY, this.Location.Y);
                Configuration.Set(GSMConfigurationItems.App.Window.Width, this.Width);
                Configuration.Set(GSMConfigurationItems.App.Window.Height, this.Height);
            }
            if(device != null)
                Configuration.Set(GSMConfigurationItems.App.DeviceMode, device.Mode);
            Configuration.Save();
		}
        /// <summary>
        /// Closes the controls of all tabs
        /// </summary>
        private void CloseAllTabs()
        {
            // The loop runs over a copy so that pages removed while it runs, as Control_Closing
            // does, do not invalidate the enumeration. Pages that do not hold exactly one control
            // are skipped.
            foreach (TabPage tp in new ArrayList(this.tcContent.TabPages))
                if (tp.Controls.Count == 1)
                    ((UCBaseControl)tp.Controls[0]).Close();
        }


		/// <summary>
		/// Disconnecting here records the disconnect event and saves the database. Kill then ends
		/// the process at once, so no code after this handler runs, including the normal return
		/// from Application.Run.
		/// </summary>
		private void FGSMCommander_Closed(object sender, System.EventArgs e)
		{
			Device_Disconnect();

            Process.GetCurrentProcess().Kill();
		}
		#endregion Event Handlers

		#region Status Change
		/// <summary>
		/// An empty text means no error; the status message is then chosen from the device state.
		/// </summary>
		private void SetError()
		{
			SetError("");
		}
		private void SetError(String text)
		{
			// With no error text, the message shows the unit serial number and firmware when
			// online, or the database file path when offline. For example, folder "data", file
			// "db" and extension "xml" give "data\db.xml" on Windows. With no device, or in any
			// other mode, a plain OK text is shown.
			if (text == "")
            {
                if (device != null && device.Mode == EMode.Online)
                {
                    sbpMessage.Text = String.Format(FGSMCommander_Lng.StatusBar.sbDeviceOnline, device.SerialNumber, device.FW_Version);
                }
                else if (device != null && device.Mode == EMode.Offline)
                {
                    sbpMessage.Text = String.Format(FGSMCommander_Lng.StatusBar.sbDeviceOffline, DatabaseHandler.Dir + Path.DirectorySeparatorChar + DatabaseHandler.DB_Filename + "." + DatabaseHandler.Ext);
                }
                else
                {
                    sbpMessage.Text = FGSMCommander_Lng.StatusBar.sbOK;
                }
			}
			else
            {
				sbpMessage.Text = FGSMCommander_Lng.StatusBar.sbError + ": " + text;
			}
            // Every status change also redraws the device panel and menu enablement, so the two
            // panels never disagree.
            SetConnectionInfo();
		}
		/// <summary>
		/// A null device is treated the same as a disconnected one. The online text includes the
		/// serial port number taken from the device's data layer.
		/// </summary>
		private void SetConnectionInfo()
		{
            if (device != null && device.Mode == EMode.Online)
            {
                sbpDevice.Text = String.Format(FGSMCommander_Lng.StatusBar.Device.sbConnected, device.DataLayer.Port);
                SetMenuDependence(device.Mode);
            }
            else if (device != null && device.Mode == EMode.Offline)
            {
                sbpDevice.Text = FGSMCommander_Lng.StatusBar.Device.sbConnectedOffline;
                SetMenuDependence(device.Mode);
            }
			else
            {
				sbpDevice.Text = FGSMCommander_Lng.StatusBar.Device.sbDisconnected;
                SetMenuDependence(EMode.Disconnected);
			}
		}
        /// <summary>
        /// Database-backed items work both online and offline. Device settings need a live unit, so
        /// they are enabled only online. The tab area is hidden while disconnected so that no open
        /// control can act without a device.
        /// </summary>
        private void SetMenuDependence(EMode mode)
        {
            miDeviceGroups.Enabled = (mode != EMode.Disconnected);
            miDeviceEvents.Enabled = (mode != EMode.Disconnected);
            miDevicePhones.Enabled = (mode != EMode.Disconnected);
            miDeviceCalendar.Enabled = (mode != EMode.Disconnected);
            miDeviceDallas.Enabled = (mode != EMode.Disconnected);
            miDeviceDatabase.Enabled = (mode != EMode.Disconnected);
            miDeviceSettings.Enabled = (mode == EMode.Online);
            this.tcContent.Visible = (mode != EMode.Disconnected);
            // menu
            miDeviceConnect.Text = (mode == EMode.Disconnected ? FGSMCommander_Lng.MainMenu.miDeviceConnect : FGSMCommander_Lng.MainMenu.miDeviceDisconnect);
        }

		#endregion Status Change

		#region Device manipulation
        /// <summary>
        /// Defaults to online mode; startup and the connect dialog use the three-argument form when
        /// the mode is chosen explicitly.
        /// </summary>
        private void Device_Connect(int port, byte address)
        {
            Device_Connect(port, address, true);
        }
		/// <summary>
		/// A port of 0 returns before anything changes, so any previous device object stays in
		/// place. Online mode builds a serial device with the default serial settings, and offline
		/// mode builds one with no connection. The local database is then loaded, and when it is
		/// missing or unreadable the user may create a fresh one or abandon the connection.
		/// </summary>
		private void Device_Connect(int port, byte address, bool online)
		{
			if(port == 0)
				return;
            if (online)
                device = new TelnoZo.GSMCommCore.Device.GSMDevice(port, TelnoZo.SerialBase.SerialDevice.DefaultSerialConfig, address);
            else
                device = new TelnoZo.GSMCommCore.Device.GSMDevice();
			
            // Shows any error from opening the device before deciding whether to go on.
            DispatchError();
			if (device.IsError)
			{
                Device_Disconnect();

				// The failed port is not kept; -1 is stored in its place.
				Configuration.Set(GSMConfigurationItems.Device.LastUsedPort, -1);

                return;
			}
			// Load returns an error code and fills the device database through its out parameter.
			// SyncError copies that code into the device, so the checks below read it from
			// device.Error.
			device.SyncError(DatabaseHandler.Load(out device.database));
            if (device.Error == Errors.DB_FILE_NOT_FOUND)
            {
                // The user can choose to start a fresh database; refusing abandons the connection.
                if (MessageBox.Show(FGSMCommander_Lng.NewConfigDialog.Message, FGSMCommander_Lng.NewConfigDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    device.SyncError(device.Database_Init());
                else
                {
                    device.SyncError(1);
                    Device_Disconnect();
                    return;
                }
            }
            else if (device.Error == Errors.DB_FILE_IO 
                  || device.Error == Errors.DB_FILE_XML)
            {
                if (MessageBox.Show(FGSMCommander_Lng.CorruptedConfigDialog.Message, FGSMCommander_Lng.CorruptedConfigDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    device.SyncError(device.Database_Init());
                else
                {
                    Device_Disconnect();
                    return;
                }
            }

            // The progress handler is attached only after the database is ready. Each connect
            // creates a new device object, so it receives exactly one subscription.
            device.ProgressReport += new TelnoZo.GSMCommCore.Device.GSMDevice.ProgressReportDelegate(ProgressReport);
            DispatchError();
            // The connect event is recorded only after a successful setup; early returns skip it.
            AddAppEvent(Memory.Events.AppEventList.APP_CONNECTED);
		}
		/// <summary>
		/// The disconnect event is added before the save so that it is written to the database
		/// file. The device object is kept afterwards, and its Mode is read by SetConnectionInfo
		/// and the menu handlers.
		/// </summary>
		private void Device_Disconnect()
		{
            if (device == null)
                return;
            AddAppEvent(Memory.Events.AppEventList.APP_DISCONNECTED);
            DatabaseHandler.Save(device.Database);
            device.Disconnect();
            DispatchError();
            // Open tabs are closed last, after the database they work on has been saved.
            CloseAllTabs();
		}
		#endregion Device manipulation

        #region Device Messages
        /// <summary>
        /// Displays messages based on actual device error
        /// </summary>
        private void DispatchError()
        {
            // Requires a non-null device. The callers run only after Device_Connect has assigned
            // one, or from menu items that are enabled only while connected.
            DispatchError(device.Error);
        }
        /// <summary>
        /// Displays messages based on specified device error
        /// </summary>
        /// <param name="error">Device error to be dispatched</param>
        private void DispatchError(int error)
        {
            // Known error codes map to localized status texts, and any other error shows the
            // default text with its number. The loader is hidden so that a progress display does
            // not stay open over a failed operation.
            if (Errors.IsError(error))
            {
                switch (error)
                {
                    case Errors.DB_FILE_IO:
                        SetError(FGSMCommander_Lng.Errors.SBMessages.DB_FILE_IO);
                        break;
                    case Errors.DEVICE_IO:
                        SetError(FGSMCommander_Lng.Errors.SBMessages.DEVICE_IO);
                        break;
                    case Errors.DEVICE_PROTOCOL:
                        SetError(FGSMCommander_Lng.Errors.SBMessages.PROTOCOL);
                        break;
                    case Errors.DEVICE_DATA:
                        SetError(FGSMCommander_Lng.Errors.SBMessages.DATA);
                        break;
                    case Errors.DEVICE_TIMEOUT:
                        SetError(FGSMCommander_Lng.Errors.SBMessages.TIMEOUT);
                        break;
                    case Errors.DEVICE_CONNECT:
                        SetError(FGSMCommander_Lng.Errors.SBMessages.DEVICE_CONNECT);
                        break;
                    default:
                        SetError(FGSMCommander_Lng.Errors.SBMessages.DEFAULT + " (" + device.Error.ToString() + ")");
                        break;
                }
                if(loader != null)
                    loader.Hide();

            }
            else
                SetError("");
        }
        #endregion Device Messages

        #region Tab Management
        /// <summary>
        /// Gets new extra tabpage based on control type provided. If the particular page exists, it acts as a switch
        /// </summary>
        private TabPage GetNewTabPage(Type controlType)
        {
            TabPage tp;
            foreach (TabPage c_tp in this.tcContent.TabPages)
            {
                if (c_tp.Controls.Count == 1 && c_tp.Controls[0].GetType() == controlType)
                {
                    return c_tp;
                }
            }
            tp = new TabPage();
            UCBaseControl c = null;
            try
            {
                c = (UCBaseControl)Activator.CreateInstance(controlType, new object[] { device, Loader });
            }
            catch (TargetInvocationException t_ex)
            {
                MessageBox.Show("Ex.Message: " + t_ex.Message + "\n\nEx.StackTrace: " + t_ex.StackTrace + "\n\nEx.InnerException.Message: " + t_ex.InnerException.Message + "\n\nEx.InnerException.StackTrace:" + t_ex.InnerException.StackTrace);
                return null;
            }
            // The events are wired before Populate, so a closing request or operation result
            // raised while the control fills itself still reaches this form.
            c.TabClosing += new UCBaseControl.TabCloseEvent(Control_Closing);
            c.DeviceOperationDone += new UCBaseControl.DeviceOperationDoneEvent(this.DeviceOperationResult);
            c.Populate();
            // The control is registered in localizableControls so that it can be dropped again in
            // Control_Closing.
            localizableControls.Add(c);
            tp.Controls.Add(c);
            tp.Text = c.Title;
            tcContent.TabPages.Add(tp);
            this.tcContent.PerformLayout();
            // Docking is set after the page has been added and laid out, so the control fills the
            // page at its final size.
            c.Dock = DockStyle.Fill;
            return tp;
        }
        /// <summary>
        /// Disposes child controls of the tab page holding the specified control and removes the tab page itself.
        /// </summary>
        /// <param name="sender">Closing control, the first child of its tab page</param>
        private void Control_Closing(System.Windows.Forms.Control sender)
        {
            // Matches the page by its first control. The break is required, because the page has
            // just been removed from the collection being enumerated and continuing would throw.
            // The database is saved on every tab close, so edits are kept even when the program
            // later ends through Kill.
            foreach (TabPage tp in this.tcContent.TabPages)
                if (tp.Controls[0] == sender)
                {
                    foreach (Control c in tp.Controls)
                        c.Dispose();
                    localizableControls.Remove(sender);
                    tcContent.TabPages.Remove(tp);
                    if(device != null && device.Database != null)
                        DatabaseHandler.Save(device.Database);
                    break;
                }
        }
        /// <summary>
        /// Shows error in statusbar.
        /// </summary>
        private void DeviceOperationResult(System.Windows.Forms.Control sender)
        {
            // The sender is ignored; the status always reflects the device's latest error,
            // whichever tab finished.
            DispatchError(device.Error);
        }
        #endregion Tab Management

        #region Menu Events
        private void miDevicePhones_Click(object sender, System.EventArgs e)
        {
            // Opens the phone list tab or switches to it when it is already open; the other tab
            // menu items follow the same pattern.
            TabPage tp = GetNewTabPage(typeof(Device.PhoneNumbers.UCPhoneList));
            if (tp != null)
                tcContent.SelectedTab = tp;
        }

		private void miAppExit_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing and then Closed, which ends in Kill.
			this.Close();
		}

		private void miAppSettings_Click(object sender, System.EventArgs e)
		{
			// Configure Settings dialog
			FSettings fsa = new FSettings();
			// The dialog gets a fresh snapshot built from the configuration, so cancelling it
			// leaves the configuration untouched.
			fsa.Settings = this.Settings;

            // The option for storing application events can be changed only while a device is
            // present in a mode other than Disconnected.
            fsa.AllowChangeAppEventStoring = false;
			if(device != null)
                fsa.AllowChangeAppEventStoring = !(device.Mode == EMode.Disconnected);

			if (fsa.ShowDialog() == DialogResult.OK)
			{
				// The comparison must come before the assignment, because the getter reads the
				// configuration and both sides would otherwise be equal.
				if(fsa.Settings.StoreAppEvents != this.Settings.StoreAppEvents)
					AddAppEvent(Memory.Events.AppEventList.APP_APPSTORE_CHANGE);

				// The setter writes every value to the configuration and runs Configuration_Apply.
				this.Settings = fsa.Settings;
				Configuration.Save();

				DatabaseHandler.Configure(
                    Configuration.GetString(GSMConfigurationItems.App.Database.Folder),
                    Configuration.GetString(GSMConfigurationItems.App.Database.DB_Filename),
                    Configuration.GetString(GSMConfigurationItems.App.Database.Format));
				
				// Localizing with children picks up a possible language change in open tabs as
				// well.
				Localize(true);
			}
		}

        private void miDeviceConnect_Click(object sender, System.EventArgs e)
		{
            // The same menu item connects when there is no device or its mode is Disconnected, and
            // disconnects otherwise.
            if (device == null || device.Mode == EMode.Disconnected)
            {
                Device.FConnectDialog fcd = new Device.FConnectDialog();
                // The dialog is seeded with the last port; the chosen port is stored before
                // connecting, and a failed connect replaces it with -1.
                fcd.Port = Configuration.GetInt(GSMConfigurationItems.Device.LastUsedPort);
                if (fcd.ShowDialog(this) != DialogResult.OK)
                    return;
                Configuration.Set(GSMConfigurationItems.Device.LastUsedPort, fcd.Port);
                Device_Connect(
                    fcd.Port,
                    Datagram.DEFAULT_ADDRESS,
                    fcd.Online);
            }
            else
                Device_Disconnect();
		}

        private void miDeviceCalendar_Click(object sender, System.EventArgs e)
        {
            TabPage tp = GetNewTabPage(typeof(Device.Calendar.UCCalendar));
            if (tp != null)
                tcContent.SelectedTab = tp;
        }

        /// <summary>
        /// The group names are edited in a dialog and written back into the database. Open phone
        /// lists are then told to reload their group lists, and a failure in one list is ignored so
        /// the others still update. A device must be present; the item is enabled only while
        /// connected.
        /// </summary>
        private void miDeviceGroups_Click(object sender, System.EventArgs e)
        {
            Device.FGroups fg = new Device.FGroups();
            fg.GroupNames = device.Database.GroupNames;
            if (fg.ShowDialog(this) == DialogResult.OK)
            {
                device.Database.GroupNames = fg.GroupNames;
                foreach (TabPage tp in this.tcContent.TabPages)
                    if (tp.Controls.Count > 0 && tp.Controls[0].GetType() == typeof(Device.PhoneNumbers.UCPhoneList))
                        try
                        {
                            ((Device.PhoneNumbers.UCPhoneList)tp.Controls[0]).UpdateGroupList();
                        }
                        catch { }
            }
        }

        private void miDeviceDallas_Click(object sender, System.EventArgs e)
        {
            TabPage tp = GetNewTabPage(typeof(Device.Dallas.UCDallasList2));
            if (tp != null)
                tcContent.SelectedTab = tp;
        }

        private void miDeviceDatabaseExport_Click(object sender, System.EventArgs e)
        {
            // Online, every section is first read from the unit into the database, so the file
            // reflects the unit; offline, the local database is exported as it is.
            if (device.Mode == EMode.Online)
            {
                this.Loader.Show(0, 100, 0, "");
                device.Device_Fill_DB(TelnoZo.GSMCommCore.Device.Database.EDatabaseSection.All);
                Loader.Hide();
            }
            // If reading from the unit failed, nothing is exported and the error is shown instead.
            if (!device.IsError)
            {
                SaveFileDialog sd = new SaveFileDialog();
                sd.InitialDirectory = DatabaseHandler.Dir;
                sd.FileName = DatabaseHandler.DB_Filename;
                sd.Filter = "XML|*.xml|bdb|*.bdb";
                // FilterIndex is 1-based, so 1 is the XML entry and any other choice saves in
                // binary format.
                if (sd.ShowDialog() == DialogResult.OK)
                    DatabaseHandler.Save(device.Database, sd.FileName, sd.FilterIndex == 1 ? DatabaseHandler.DatabaseMode.XML : DatabaseHandler.DatabaseMode.Binary);
            }
            else
                DispatchError();
            DeviceOperationResult(this);
        }

        private void miDeviceDatabaseImport_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.InitialDirectory = DatabaseHandler.Dir;
            od.FileName = DatabaseHandler.DB_Filename;
            od.Filter = "XML|*.xml|bdb|*.bdb";
            if (od.ShowDialog() == DialogResult.OK)
            {
                // The format comes from the last three characters of the path, compared without
                // case: "backup.XML" gives XML, and "backup.bdb" or any other ending gives binary.
                DatabaseHandler.DatabaseMode dbMode = (od.FileName.Substring(od.FileName.Length - 3, 3).ToLower() == "xml") ? DatabaseHandler.DatabaseMode.XML : DatabaseHandler.DatabaseMode.Binary;
                // warning 
                if (MessageBox.Show(FGSMCommander_Lng.ImportConfirmDialog.Message, FGSMCommander_Lng.ImportConfirmDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // The imported file replaces the database in memory before anything is sent to the
                // unit. In online mode it is then written to the unit in full. A file that does not
                // load leaves the database as it was and nothing is written.
                TelnoZo.GSMCommCore.Device.Database.GSMDeviceDatabase imported;
                device.SyncError(DatabaseHandler.Load(out imported, od.FileName, dbMode));
                // The loaded database replaces the device database only when the load succeeded.
                if (!device.IsError) device.database = imported;
                if (!device.IsError && device.Mode == EMode.Online)
                {
                    this.Loader.Show(0, 100, 0, "");
                    device.DB_Fill_Device(TelnoZo.GSMCommCore.Device.Database.EDatabaseSection.All);
                    Loader.Hide();
                }
                if (device.IsError)
                {
                    DispatchError();
                }
                // The status is always refreshed, so a successful import clears an earlier error
                // message.
                DeviceOperationResult(this);
            }
        }

        private void miDeviceDatabaseClear_Click(object sender, System.EventArgs e)
        {
            // The dialog starts with no sections selected and returns the chosen sections as
            // flags.
            FDatabaseClearSelect dcs = new FDatabaseClearSelect();
            dcs.Flags = 0;
            if (dcs.ShowDialog() != DialogResult.OK)
                return;
            // warning 
            if (MessageBox.Show(FGSMCommander_Lng.DatabaseClearConfirmDialog.Message, FGSMCommander_Lng.DatabaseClearConfirmDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The local database is cleared first. When online, the same sections are then written
            // to the unit, so the unit matches the cleared database.
            device.database.Clear(dcs.Flags);
            if (device.IsOnline)
            {
                this.Loader.Show(0, 100, 0, "");
                device.DB_Fill_Device(dcs.Flags);
                Loader.Hide();
                if (device.IsError)
                {
                    DispatchError();
                }
            }
            DeviceOperationResult(this);
        }

        private void miDeviceEvents_Click(object sender, System.EventArgs e)
        {
            TabPage tp = GetNewTabPage(typeof(Device.Events.UCEvents));
            if (tp != null)
                tcContent.SelectedTab = tp;
        }

        private void miAppAbout_Click(object sender, System.EventArgs e)
        {
            FAbout fa = new FAbout();
            // The about form is shown modeless, so the main window stays usable while it is open.
            fa.Show();
        }

        private void miDeviceSettings_Click(object sender, System.EventArgs e)
        {
            // This item is enabled only online, because the settings tab works on the live unit.
            TabPage tp = GetNewTabPage(typeof(Device.Settings.UCDeviceSettings));
            if (tp != null)
                tcContent.SelectedTab = tp;
        }
        #endregion Menu Events

        private void FGSMCommander_Resize(object sender, System.EventArgs e)
        {
            // The logo is centred horizontally and placed with a fixed 64-pixel offset vertically.
            // For example, a window of 800 by 600 with a 200 by 100 logo gives x = (800 - 200) / 2
            // = 300 and y = (600 - 64 - 100) / 2 = 218.
            this.pbLogo.Location = new Point((this.Width - this.pbLogo.Width) / 2, (this.Height - 64 - this.pbLogo.Height) / 2);
        }

        private void AutoEventLoader_Tick(object sender, System.EventArgs e)
        {
            // Ticks do nothing offline or without a device, but the timer keeps running.
            if (device == null || device.Mode != EMode.Online)
                return;
            // The timer is stopped while the events load, since the progress reports pump messages
            // and a tick must not start a second load; it runs again as the settings say.
            AutoEventLoader.Enabled = false;
            // This list is replaced through the out parameter of Events_Get.
            ArrayList ar = new ArrayList();
            Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Events_Load]);
            device.Events_Get(out ar);
            Loader.Hide();
            // Downloaded events are merged into the database and saved before any open event tabs
            // reload, so the tabs read the merged data. A failure in one tab is ignored.
            device.Database.SynchronizeEvents(ar);
            DatabaseHandler.Save(device.Database);
            foreach (TabPage tp in this.tcContent.TabPages)
                if (tp.Controls.Count > 0 && tp.Controls[0].GetType() == typeof(Device.Events.UCEvents))
                    try
                    {
                        ((Device.Events.UCEvents)tp.Controls[0]).LoadEvents();
                    }
                    catch { }
            // Re-enabling follows the current setting, so a download switched off in the meantime
            // stays off. Re-enabling also starts a full interval from now.
            AutoEventLoader.Enabled = Configuration.GetBool(GSMConfigurationItems.App.AutoEvLoading.Enabled);

        }

        #region Static Members

		/// <summary>
		/// Each read builds a new snapshot from the configuration, so changing the returned object
		/// has no effect until it is assigned back.
		/// </summary>
		public BOSettings Settings
		{
			get
			{
				BOSettings lSettings = new BOSettings();

                lSettings.Language = Configuration.GetInt(GSMConfigurationItems.App.ActiveLanguage);
                
                lSettings.DB_Filename = Configuration.GetString(GSMConfigurationItems.App.Database.DB_Filename);
                // An empty stored value falls back to the current DatabaseHandler value; the
                // folder and format entries below follow the same rule.
                if (lSettings.DB_Filename == "")
                    lSettings.DB_Filename = DatabaseHandler.DB_Filename;
                
                lSettings.Folder = Configuration.GetString(GSMConfigurationItems.App.Database.Folder);
                if (lSettings.Folder == "")
                    lSettings.Folder = DatabaseHandler.Dir;
                
                lSettings.Format = Configuration.GetString(GSMConfigurationItems.App.Database.Format);
                if (lSettings.Format == "")
                    lSettings.Format = DatabaseHandler.Ext;
                
                lSettings.NumberPrefix = Configuration.GetString(GSMConfigurationItems.App.DefaultNumberPrefix);
                
                lSettings.ToolTipsDisabled = Configuration.GetBool(GSMConfigurationItems.App.ToolTipsDisabled);
				
				lSettings.StoreAppEvents = Configuration.GetBool(GSMConfigurationItems.App.StoreAppEvents);

                lSettings.AutoEvLoadingEnabled = Configuration.GetBool(GSMConfigurationItems.App.AutoEvLoading.Enabled);
                lSettings.AutoEvLoadingInterval = Configuration.GetInt(GSMConfigurationItems.App.AutoEvLoading.Interval);

				return lSettings;
			}
			set
			{
                // Every field is written before Configuration_Apply runs, so it sees the complete
                // new settings. The values are not saved to disk here; callers call
                // Configuration.Save themselves.
                Configuration.Set(GSMConfigurationItems.App.ActiveLanguage, value.Language);
                Configuration.Set(GSMConfigurationItems.App.Database.DB_Filename, value.DB_Filename);
                Configuration.Set(GSMConfigurationItems.App.Database.Folder, value.Folder);
                Configuration.Set(GSMConfigurationItems.App.Database.Format, value.Format);
                Configuration.Set(GSMConfigurationItems.App.DefaultNumberPrefix, value.NumberPrefix);
                Configuration.Set(GSMConfigurationItems.App.ToolTipsDisabled, value.ToolTipsDisabled);
                Configuration.Set(GSMConfigurationItems.App.StoreAppEvents, value.StoreAppEvents);
                Configuration.Set(GSMConfigurationItems.App.AutoEvLoading.Enabled, value.AutoEvLoadingEnabled);
                Configuration.Set(GSMConfigurationItems.App.AutoEvLoading.Interval, value.AutoEvLoadingInterval);
                Configuration_Apply();
			}
		}

		#endregion Static Members
	};
}
