namespace TelnoZo.GSMCommander
{
    using System;
    using System.Windows.Forms;

    using TelnoZo.GSMCommander.Controls;
    using TelnoZo.GSMCommander.Device;
    using TelnoZo.GSMCommander.Settings;
    using TelnoZo.GSMCommander.Localization;

    using TelnoZo.GSMCommCore;
    using TelnoZo.GSMCommCore.Device;
    using TelnoZo.GSMCommCore.Protocol;


    public class UCBaseControl : UserControl, ILocalizable
    {

        public static bool ttDisabled;

        #region Events
        public delegate void TabCloseEvent(Control sender);
        public event TabCloseEvent TabClosing;

        public delegate void DeviceOperationDoneEvent(Control sender);
        public event DeviceOperationDoneEvent DeviceOperationDone;
        #endregion

        #region Class fields
        /// <summary>
        /// Represents communication channel for communication with GSM device
        /// </summary>
        protected GSMDevice device;

        public ToolTip ttBase;

        /// <summary>
        /// Switches change detection of used controls on and off
        /// </summary>
        protected bool ChangeBySystem = true;

        /// <summary>
        /// True if changes were made to the loaded form
        /// </summary>
        protected bool ChangesMade;

        private System.ComponentModel.IContainer components;

        protected FLoader loader;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public UCBaseControl()
        {
            InitializeComponent();
            // Tooltip visibility is read from the static flag only here, so changing ttDisabled
            // later affects only panels created after the change.
            ttBase.Active = !ttDisabled;
        }

        public UCBaseControl(GSMDevice device, FLoader loader)
            : this()
        {
            this.device = device;
            // This constructor needs a non-null device, because it subscribes to its progress
            // reports before anything else can run.
            this.device.ProgressReport += new GSMDevice.ProgressReportDelegate(ProgressReport);
            this.loader = loader;
        }
        #endregion

        #region Clean-up
        /// <summary>
        /// Releases the resources used by the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && device != null)
                device.ProgressReport -= new GSMDevice.ProgressReportDelegate(ProgressReport);
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttBase = new System.Windows.Forms.ToolTip(components);
            this.ttBase.AutoPopDelay = 10000; // Time the toolip is displayed for
            this.ttBase.InitialDelay = 400; // Time taken until the toolip is shown
            this.ttBase.ReshowDelay = 100; // Time taken, when moving between two toolips
            //
            // UCBaseControl
            //
            this.Name = "UCBaseControl";
            this.Size = new System.Drawing.Size(768, 496);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the Form Title
        /// </summary>
        /// <value>String containing form title</value>
        public virtual string Title
        {
            get
            {
                return this.Name;
            }
        }

        protected FLoader Loader
        {
            get
            {
                return loader;
            }
        }

        /// <summary>
        /// When the device is offline, callers get device.database through the same IGSMDevice
        /// interface, so panels work the same against the live device or the stored data.
        /// </summary>
        protected IGSMDevice Device 
        {
            get
            {
                if (device.IsOnline)
                {
                    return device;
                }
                return device.database;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Localizes the child controls that support localization
        /// </summary>
        /// <param name="localizeChildren"></param>
        public virtual void Localize(bool localizeChildren)
        {
            // Only direct children are visited. Children that do not implement ILocalizable throw
            // on the cast and are skipped, and each child is always asked to localize its own
            // children.
            foreach (Control c in this.Controls)
            {
                try
                {
                    ((ILocalizable)c).Localize(true);
                }
                catch (System.InvalidCastException)
                {
                }
            }
        }

        protected virtual void ProgressReport(int val, int max, GSMDevice.EProgressingOperation op)
        {
            if (Loader.Visible)
            {
                // Progress is shown as a whole percentage, for example val 30 of max 120 gives 30
                // * 100 / 120 = 25. Multiplying before dividing keeps the integer result from
                // rounding to zero.
                Loader.Value = val * 100 / max;
                Loader.Caption = Texts.ProgressOperationCaption[(int)op];
            }
            // This runs even when the loader is hidden, so the window keeps repainting and
            // handling input during long device operations.
            Application.DoEvents();
        }

        /// <summary>
        /// Called by this control when a device operation has finished
        /// </summary>
        public void OperationDone()
        {
            // The null check is needed because no handler may be attached.
            if (DeviceOperationDone != null)
            {
                DeviceOperationDone(this);
            }
        }

        /// <summary>
        /// Called from UCbaseControl if save was requested (context save picture box save button or confirm save dialogue)
        /// </summary>
        public virtual void Save()
        {
            // Overrides should call this base method so the unsaved-changes flag is cleared after
            // saving.
            ChangesMade = false;
        }
        /// <summary>
        /// Called from UCBaseControl if close was requested (context close button)
        /// </summary>
        public virtual void Close()
        {
            if (TabClosing != null)
            {
                TabClosing(this);
            }
        }

        /// <summary>
        /// Does nothing unless overridden by descendant
        /// </summary>
        public virtual void Populate()
        {
        }

        protected void butSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        protected void butClose_Click(object sender, EventArgs e)
        {
            // The save prompt comes before TabClosing is raised, so unsaved edits can still be
            // saved while the panel exists.
            ChangesCheck();
            Close();
        }

        #region Controls

        /// <summary>
        /// Checks the restricted TextBoxes if they they contain proper value
        /// </summary>
        /// <returns></returns>
        protected bool ValidateControls()
        {
            return ValidateControls(this.Controls);
        }

        /// <summary>
        /// Checks the restricted TextBoxes if they they contain proper value
        /// </summary>
        /// <returns></returns>
        protected bool ValidateControls(Control.ControlCollection contr)
        {
            foreach (Control c in contr)
            {
                // Controls with children are treated as containers and searched recursively. Only
                // controls without children are tested as TBRestricted.
                if (c.Controls.Count > 0)
                {
                    // The check stops at the first invalid field anywhere in the tree.
                    if (ValidateControls(c.Controls) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    TBRestricted tbR;
                    try
                    {
                        tbR = (TBRestricted)c;
                    }
                    catch (System.InvalidCastException)
                    {
                        // Controls that are not TBRestricted have no rule to check and count as
                        // valid.
                        continue;
                    }

                    if (tbR.IsOK() == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Gets the name of group from database if available,
        /// otherwise from associated FGroups text array depended on language used
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetGroupName(int index)
        {
            // A null or empty stored name falls back to the translated default label. The index
            // must be valid for both arrays.
            if (device.Database.GroupNames[index] != null && 
                device.Database.GroupNames[index] != "")
            {
                return device.Database.GroupNames[index];
            }
            else
            {
                return Texts.FGroups.labGroups[index];
            }
        }

        #endregion
        #endregion

        #region Event handlers
        protected void UCBase_ValueChanged(object sender, EventArgs e)
        {
            // ChangeBySystem starts as true, so values filled in by code do not mark the panel as
            // changed. A panel must set it to false once loading is done for user edits to count.
            if (ChangeBySystem == false)
            {
                ChangesMade = true;
            }
        }
        #endregion

        #region Underlying methods
        protected void ChangesCheck()
        {
            // The dialog appears only if something changed.
            if (ChangesMade && ChangeSaveConfirmDialogShow())
            {
                Save();
            }
            // The flag is cleared even when the user answers No, so the same edits do not prompt
            // again.
            ChangesMade = false;
        }

        protected bool ChangeSaveConfirmDialogShow()
        {
            DialogResult dr =
                    MessageBox.Show(
                        Texts.UCBaseControl.SaveConfirmDialog.Message,
                        Texts.UCBaseControl.SaveConfirmDialog.Title,
                        MessageBoxButtons.YesNo
                    );
            return (dr == DialogResult.Yes);
        }

        protected void AddAppEvent(ushort AI)
        {
            // Events are stored only when a device exists and the StoreAppEvents setting is on.
            // The event records the time and the current device mode.
            if (device != null && Configuration.GetBool(GSMConfigurationItems.App.StoreAppEvents))
            {
                AppEvent e = new AppEvent(DateTime.Now, AI, device.Mode);
                device.Database.Events_AddAppEvent(e);
            }
        }

        #endregion
    }
}
