/*
 * Shows and edits a GSM device's settings block as one page of controls. Populate and the Reload
 * button call LoadSettings, which reads a DeviceSettings struct from the device and hands it to
 * the Settings setter; the setter scales and clamps the raw bytes, unpacks the alarm bit fields
 * into checkboxes and radio pairs, then recomputes which panels are enabled. Save goes the other
 * way: the Settings getter packs the controls back into bytes and the struct is written to the
 * device. The CheckedChanged handlers enforce the rules between controls, such as alarm 2 and
 * guest-house mode excluding each other and taking IN3 from alarm 1. The field bBitSettings
 * carries the unedited bit byte from a load to the next save, and the Localize override sets every
 * caption and tooltip.
 */
using TelnoZo.GSMCommander.Localization;
using TelnoZo.GSMCommander.Settings;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelnoZo.GSMCommander.Device.Settings
{
  /// <summary>
  /// Page control that works through the device and Loader members of UCBaseControl. The designer
  /// sets the control ranges, and the byte conversions in Settings depend on them.
  /// </summary>
  public class UCDeviceSettings : UCBaseControl
  {
    #region Designer fields
    /// <summary>
    /// The button panel and its buttons are protected, unlike the other controls, so a derived page
    /// can reach them.
    /// </summary>
    protected System.Windows.Forms.Panel panButtons;
    protected System.Windows.Forms.Button butClose;
    protected System.Windows.Forms.Button butReload;
    protected System.Windows.Forms.Button butSave;
    private System.Windows.Forms.GroupBox gbOutputRelays;
    private System.Windows.Forms.NumericUpDown nudRe2;
    private System.Windows.Forms.NumericUpDown nudRe1;
    private System.Windows.Forms.Label labS2;
    private System.Windows.Forms.Label labRe2;
    private System.Windows.Forms.Label labRe1;
    private System.Windows.Forms.Label labS1;
    private System.Windows.Forms.GroupBox gbAlarm1;
    private System.Windows.Forms.CheckBox chbAl1Enabled;
    private System.Windows.Forms.Panel panAl1;
    private System.Windows.Forms.Label labAl1NH;
    private System.Windows.Forms.Label labAl1SH;
    private System.Windows.Forms.NumericUpDown nudAl1waitTime;
    private System.Windows.Forms.NumericUpDown nudAl1goTime;
    private System.Windows.Forms.CheckBox chbAl1In1;
    private System.Windows.Forms.Panel pan1_3;
    /// <summary>
    /// In each radio pair only the _on button is read into the alarm byte; the _off button only
    /// holds the complement.
    /// </summary>
    private System.Windows.Forms.RadioButton rbAl1In3_off;
    private System.Windows.Forms.RadioButton rbAl1In3_on;
    private System.Windows.Forms.Label labGoTime1;
    private System.Windows.Forms.CheckBox chbAl1In2;
    private System.Windows.Forms.Label labActiv1;
    private System.Windows.Forms.CheckBox chbAl1In3;
    /// <summary>
    /// Hidden and disabled from the designer on. The Settings setter writes the alarm byte here in
    /// hex, and nothing in this class reads it back.
    /// </summary>
    private System.Windows.Forms.TextBox tbAl1;
    private System.Windows.Forms.Panel pan1_1;
    private System.Windows.Forms.RadioButton rbAl1In1_off;
    private System.Windows.Forms.RadioButton rbAl1In1_on;
    private System.Windows.Forms.Panel pan1_2;
    private System.Windows.Forms.RadioButton rbAl1In2_off;
    private System.Windows.Forms.RadioButton rbAl1In2_on;
    private System.Windows.Forms.Label labWaitTime1;
    private System.Windows.Forms.GroupBox gbAlarm2;
    private System.Windows.Forms.CheckBox chbAl2Penzion;
    private System.Windows.Forms.CheckBox chbAl2Enabled;
    private System.Windows.Forms.Panel panAl2;
    private System.Windows.Forms.Label labGoTime2;
    private System.Windows.Forms.Label labWaitTime2;
    private System.Windows.Forms.CheckBox chbAl2In1;
    private System.Windows.Forms.NumericUpDown nudAl2goTime;
    private System.Windows.Forms.TextBox tbAl2;
    private System.Windows.Forms.Label labAl2SH;
    private System.Windows.Forms.Label labAl2NH;
    private System.Windows.Forms.Panel pan2_2;
    private System.Windows.Forms.RadioButton rbAl2In2_off;
    private System.Windows.Forms.RadioButton rbAl2In2_on;
    private System.Windows.Forms.NumericUpDown nudAl2waitTime;
    private System.Windows.Forms.CheckBox chbAl2In2;
    private System.Windows.Forms.Panel pan2_1;
    private System.Windows.Forms.RadioButton rbAl2In1_off;
    private System.Windows.Forms.RadioButton rbAl2In1_on;
    private System.Windows.Forms.Label labActiv2;
    /// <summary>
    /// Drives bit 0x04 of Alarm2Settings. Turning alarm 1 off clears and disables it.
    /// </summary>
    private System.Windows.Forms.CheckBox chbAl2Al1;
    private System.Windows.Forms.GroupBox gbAlarmCommon;
    private System.Windows.Forms.NumericUpDown nudAlRingBack;
    private System.Windows.Forms.NumericUpDown nudAlRecovery;
    private System.Windows.Forms.Label labAlRingBack;
    private System.Windows.Forms.Label labAlRecovery;
    private System.Windows.Forms.Label lbDays;
    private System.Windows.Forms.Button butMP;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The designer range is 1 to 255, and its Value is cast straight to the PensionDefaultValidity
    /// byte.
    /// </summary>
    private TelnoZo.GSMCommander.Controls.UCSelectableNumericUpDown snudValidity;
    private System.Windows.Forms.Panel panPenzion;
    private System.Windows.Forms.Label labPermissions;
    private System.Windows.Forms.Button butSyncTime;
    private System.Windows.Forms.CheckBox chbTimeOnSMS;
    private System.Windows.Forms.CheckBox chbSMSOnPowerDown;
    private System.Windows.Forms.CheckBox chbSMSOnTurnOff;
    private System.Windows.Forms.CheckBox chbSMSOnPowerRecovery;
    private System.Windows.Forms.CheckBox chbSMSOnTurnOn;
    private System.Windows.Forms.Label labTurnOffVoltage;
    /// <summary>
    /// Two decimals in 0.05 steps up to 12.75, which matches the 0.05 V per unit byte scaling in
    /// Settings.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nudTurnOffVoltage;
    private System.Windows.Forms.Label labOutput1;
    private System.Windows.Forms.Label labOutputs;
    private System.Windows.Forms.CheckBox chbPerm2;
    private System.Windows.Forms.CheckBox chbPerm0;
    private System.Windows.Forms.CheckBox chbPerm1;
    private System.Windows.Forms.CheckBox chbPerm3;
    private System.Windows.Forms.Label labOutput2;
    private System.Windows.Forms.Label labGroup;
    /// <summary>
    /// UpdateGroupList rebuilds the items. The selected index becomes bits 4 and 5 of
    /// PensionPermission.
    /// </summary>
    private System.Windows.Forms.ComboBox cbGroup;
    private System.Windows.Forms.Panel panTurnOffVoltage;
    private System.Windows.Forms.Panel panTurnOffTime;
    private System.Windows.Forms.Panel panPowerDownTime;
    /// <summary>
    /// Counts in steps of 2 up to 510 because the device byte holds half the value.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nudTurnOffTimeout;
    private System.Windows.Forms.NumericUpDown nudPowerDownTimeout;
    private System.Windows.Forms.Label labTurnOffTimeout;
    private System.Windows.Forms.Label labPowerDownTimeout;
    private System.Windows.Forms.GroupBox gbBackupSettings;
    private System.Windows.Forms.GroupBox gbOtherSettings;
    private System.Windows.Forms.CheckBox chbAl1Notify;
    private System.Windows.Forms.CheckBox chbAl2Notify;
    protected System.Windows.Forms.Button butFactory;
    private System.Windows.Forms.Panel panPowerDownRing;
    /// <summary>
    /// Starts disabled and is enabled only while chbSMSOnPowerDown is checked.
    /// </summary>
    private System.Windows.Forms.CheckBox chbRingOnPowerDown;
    /// <summary>
    /// chbRingOnPowerDown_CheckedChanged switches its Minimum between 0 and 5 at run time.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nudPowerDownRingInterval;
    private System.Windows.Forms.Label labPowerDownRingInterval;
    private System.Windows.Forms.CheckBox chbHostileMode;
    private System.Windows.Forms.CheckBox chbDisarmAlarmByOpen;
    private System.Windows.Forms.CheckBox chbSafeRe2Only;
    #endregion

    /// <summary>
    /// Starts at 0x00, so reading Settings before any load or set sends a zero bit byte.
    /// </summary>
    private byte bBitSettings = 0x00;
    /// <summary>
    /// Collects the characters typed while the Save button has focus. Only butSave_KeyPress reads
    /// it.
    /// </summary>
    private string keyBuff = "";

    /// <summary>
    /// Designer-only path that passes no device or loader to the base class.
    /// </summary>
    public UCDeviceSettings()
    {
      InitializeComponent();
      // Runs after InitializeComponent because it writes into the controls created there. It also
      // fills the group combo that the PensionPermission setter selects from.
      Localize(false);
    }

    /// <summary>
    /// Same setup as the parameterless constructor, after the base class receives the device and
    /// loader that the load, save and button handlers use.
    /// </summary>
    public UCDeviceSettings(TelnoZo.GSMCommCore.Device.GSMDevice device, FLoader loader)
      : base(device, loader)
    {
      InitializeComponent();
      Localize(false);
    }

    /// <summary>
    /// Releases the designer container's components before the base control disposes its own
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Builds the layout and wires the CheckedChanged, Click and KeyPress handlers. It also sets
    /// the control ranges that keep the Settings conversions within a byte, such as the 25.0
    /// maximum for tenths, 510 for halved timeouts and 12.75 for the voltage.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UCDeviceSettings));
      this.panButtons = new System.Windows.Forms.Panel();
      this.butFactory = new System.Windows.Forms.Button();
      this.butClose = new System.Windows.Forms.Button();
      this.butReload = new System.Windows.Forms.Button();
      this.butSave = new System.Windows.Forms.Button();
      this.gbOutputRelays = new System.Windows.Forms.GroupBox();
      this.nudRe2 = new System.Windows.Forms.NumericUpDown();
      this.nudRe1 = new System.Windows.Forms.NumericUpDown();
      this.labS2 = new System.Windows.Forms.Label();
      this.labRe2 = new System.Windows.Forms.Label();
      this.labRe1 = new System.Windows.Forms.Label();
      this.labS1 = new System.Windows.Forms.Label();
      this.gbAlarm1 = new System.Windows.Forms.GroupBox();
      this.chbAl1Enabled = new System.Windows.Forms.CheckBox();
      this.panAl1 = new System.Windows.Forms.Panel();
      this.labAl1NH = new System.Windows.Forms.Label();
      this.labAl1SH = new System.Windows.Forms.Label();
      this.nudAl1waitTime = new System.Windows.Forms.NumericUpDown();
      this.nudAl1goTime = new System.Windows.Forms.NumericUpDown();
      this.chbAl1In1 = new System.Windows.Forms.CheckBox();
      this.pan1_3 = new System.Windows.Forms.Panel();
      this.rbAl1In3_off = new System.Windows.Forms.RadioButton();
      this.rbAl1In3_on = new System.Windows.Forms.RadioButton();
      this.labGoTime1 = new System.Windows.Forms.Label();
      this.chbAl1In2 = new System.Windows.Forms.CheckBox();
      this.labActiv1 = new System.Windows.Forms.Label();
      this.chbAl1In3 = new System.Windows.Forms.CheckBox();
      this.chbAl1Notify = new System.Windows.Forms.CheckBox();
      this.tbAl1 = new System.Windows.Forms.TextBox();
      this.pan1_1 = new System.Windows.Forms.Panel();
      this.rbAl1In1_off = new System.Windows.Forms.RadioButton();
      this.rbAl1In1_on = new System.Windows.Forms.RadioButton();
      this.pan1_2 = new System.Windows.Forms.Panel();
      this.rbAl1In2_off = new System.Windows.Forms.RadioButton();
      this.rbAl1In2_on = new System.Windows.Forms.RadioButton();
      this.labWaitTime1 = new System.Windows.Forms.Label();
      this.gbAlarm2 = new System.Windows.Forms.GroupBox();
      this.panPenzion = new System.Windows.Forms.Panel();
      this.cbGroup = new System.Windows.Forms.ComboBox();
      this.labGroup = new System.Windows.Forms.Label();
      this.labPermissions = new System.Windows.Forms.Label();
      this.snudValidity = new TelnoZo.GSMCommander.Controls.UCSelectableNumericUpDown();
      this.lbDays = new System.Windows.Forms.Label();
      this.labOutputs = new System.Windows.Forms.Label();
      this.chbPerm2 = new System.Windows.Forms.CheckBox();
      this.chbPerm0 = new System.Windows.Forms.CheckBox();
      this.chbPerm1 = new System.Windows.Forms.CheckBox();
      this.labOutput1 = new System.Windows.Forms.Label();
      this.chbPerm3 = new System.Windows.Forms.CheckBox();
      this.labOutput2 = new System.Windows.Forms.Label();
      this.chbAl2Penzion = new System.Windows.Forms.CheckBox();
      this.chbAl2Enabled = new System.Windows.Forms.CheckBox();
      this.panAl2 = new System.Windows.Forms.Panel();
      this.labGoTime2 = new System.Windows.Forms.Label();
      this.labWaitTime2 = new System.Windows.Forms.Label();
      this.chbAl2In1 = new System.Windows.Forms.CheckBox();
      this.nudAl2goTime = new System.Windows.Forms.NumericUpDown();
      this.tbAl2 = new System.Windows.Forms.TextBox();
      this.labAl2SH = new System.Windows.Forms.Label();
      this.labAl2NH = new System.Windows.Forms.Label();
      this.pan2_2 = new System.Windows.Forms.Panel();
      this.rbAl2In2_off = new System.Windows.Forms.RadioButton();
      this.rbAl2In2_on = new System.Windows.Forms.RadioButton();
      this.nudAl2waitTime = new System.Windows.Forms.NumericUpDown();
      this.chbAl2In2 = new System.Windows.Forms.CheckBox();
      this.pan2_1 = new System.Windows.Forms.Panel();
      this.rbAl2In1_off = new System.Windows.Forms.RadioButton();
      this.rbAl2In1_on = new System.Windows.Forms.RadioButton();
      this.chbAl2Notify = new System.Windows.Forms.CheckBox();
      this.labActiv2 = new System.Windows.Forms.Label();
      this.chbAl2Al1 = new System.Windows.Forms.CheckBox();
      this.gbAlarmCommon = new System.Windows.Forms.GroupBox();
      this.nudAlRingBack = new System.Windows.Forms.NumericUpDown();
      this.nudAlRecovery = new System.Windows.Forms.NumericUpDown();
      this.labAlRingBack = new System.Windows.Forms.Label();
      this.labAlRecovery = new System.Windows.Forms.Label();
      this.gbBackupSettings = new System.Windows.Forms.GroupBox();
      this.chbRingOnPowerDown = new System.Windows.Forms.CheckBox();
      this.panTurnOffVoltage = new System.Windows.Forms.Panel();
      this.nudTurnOffVoltage = new System.Windows.Forms.NumericUpDown();
      this.labTurnOffVoltage = new System.Windows.Forms.Label();
      this.panTurnOffTime = new System.Windows.Forms.Panel();
      this.nudTurnOffTimeout = new System.Windows.Forms.NumericUpDown();
      this.labTurnOffTimeout = new System.Windows.Forms.Label();
      this.panPowerDownRing = new System.Windows.Forms.Panel();
      this.nudPowerDownRingInterval = new System.Windows.Forms.NumericUpDown();
      this.labPowerDownRingInterval = new System.Windows.Forms.Label();
      this.chbSMSOnTurnOn = new System.Windows.Forms.CheckBox();
      this.chbSMSOnPowerRecovery = new System.Windows.Forms.CheckBox();
      this.chbSMSOnTurnOff = new System.Windows.Forms.CheckBox();
      this.panPowerDownTime = new System.Windows.Forms.Panel();
      this.nudPowerDownTimeout = new System.Windows.Forms.NumericUpDown();
      this.labPowerDownTimeout = new System.Windows.Forms.Label();
      this.chbSMSOnPowerDown = new System.Windows.Forms.CheckBox();
      this.chbTimeOnSMS = new System.Windows.Forms.CheckBox();
      this.butSyncTime = new System.Windows.Forms.Button();
      this.butMP = new System.Windows.Forms.Button();
      this.gbOtherSettings = new System.Windows.Forms.GroupBox();
      this.chbHostileMode = new System.Windows.Forms.CheckBox();
      this.chbDisarmAlarmByOpen = new System.Windows.Forms.CheckBox();
      this.chbSafeRe2Only = new System.Windows.Forms.CheckBox();
      this.panButtons.SuspendLayout();
      this.gbOutputRelays.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudRe2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudRe1)).BeginInit();
      this.gbAlarm1.SuspendLayout();
      this.panAl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudAl1waitTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAl1goTime)).BeginInit();
      this.pan1_3.SuspendLayout();
      this.pan1_1.SuspendLayout();
      this.pan1_2.SuspendLayout();
      this.gbAlarm2.SuspendLayout();
      this.panPenzion.SuspendLayout();
      this.panAl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudAl2goTime)).BeginInit();
      this.pan2_2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudAl2waitTime)).BeginInit();
      this.pan2_1.SuspendLayout();
      this.gbAlarmCommon.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudAlRingBack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAlRecovery)).BeginInit();
      this.gbBackupSettings.SuspendLayout();
      this.panTurnOffVoltage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudTurnOffVoltage)).BeginInit();
      this.panTurnOffTime.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudTurnOffTimeout)).BeginInit();
      this.panPowerDownRing.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPowerDownRingInterval)).BeginInit();
      this.panPowerDownTime.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPowerDownTimeout)).BeginInit();
      this.gbOtherSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // panButtons
      // 
      this.panButtons.Controls.Add(this.butFactory);
      this.panButtons.Controls.Add(this.butClose);
      this.panButtons.Controls.Add(this.butReload);
      this.panButtons.Controls.Add(this.butSave);
      this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panButtons.Location = new System.Drawing.Point(0, 480);
      this.panButtons.Name = "panButtons";
      this.panButtons.Size = new System.Drawing.Size(792, 56);
      this.panButtons.TabIndex = 9;
      // 
      // butFactory
      // 
      this.butFactory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butFactory.Image = ((System.Drawing.Image)(resources.GetObject("butFactory.Image")));
      this.butFactory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.butFactory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.butFactory.Location = new System.Drawing.Point(8, 16);
      this.butFactory.Name = "butFactory";
      this.butFactory.Size = new System.Drawing.Size(168, 26);
      this.butFactory.TabIndex = 601;
      this.butFactory.Text = "butFactory";
      this.butFactory.Click += new System.EventHandler(this.butFactory_Click);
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
      this.butReload.Location = new System.Drawing.Point(592, 16);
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
      this.butSave.Location = new System.Drawing.Point(496, 16);
      this.butSave.Name = "butSave";
      this.butSave.Size = new System.Drawing.Size(84, 26);
      this.butSave.TabIndex = 400;
      this.butSave.Text = "butSave";
      this.butSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.butSave_KeyPress);
      this.butSave.Click += new System.EventHandler(this.butSave_Click);
      // 
      // gbOutputRelays
      // 
      this.gbOutputRelays.Controls.Add(this.nudRe2);
      this.gbOutputRelays.Controls.Add(this.nudRe1);
      this.gbOutputRelays.Controls.Add(this.labS2);
      this.gbOutputRelays.Controls.Add(this.labRe2);
      this.gbOutputRelays.Controls.Add(this.labRe1);
      this.gbOutputRelays.Controls.Add(this.labS1);
      this.gbOutputRelays.Location = new System.Drawing.Point(308, 4);
      this.gbOutputRelays.Name = "gbOutputRelays";
      this.gbOutputRelays.Size = new System.Drawing.Size(292, 52);
      this.gbOutputRelays.TabIndex = 603;
      this.gbOutputRelays.TabStop = false;
      this.gbOutputRelays.Text = "gbOutputRelays";
      // 
      // nudRe2
      // 
      this.nudRe2.DecimalPlaces = 1;
      this.nudRe2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.nudRe2.Location = new System.Drawing.Point(204, 20);
      this.nudRe2.Maximum = new decimal(new int[] { 250, 0, 0, 65536 });
      this.nudRe2.Name = "nudRe2";
      this.nudRe2.Size = new System.Drawing.Size(48, 20);
      this.nudRe2.TabIndex = 2;
      // 
      // nudRe1
      // 
      this.nudRe1.DecimalPlaces = 1;
      this.nudRe1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.nudRe1.Location = new System.Drawing.Point(60, 20);
      this.nudRe1.Maximum = new decimal(new int[] { 250, 0, 0, 65536 });
      this.nudRe1.Name = "nudRe1";
      this.nudRe1.Size = new System.Drawing.Size(48, 20);
      this.nudRe1.TabIndex = 1;
      // 
      // labS2
      // 
      this.labS2.AutoSize = true;
      this.labS2.Location = new System.Drawing.Point(252, 24);
      this.labS2.Name = "labS2";
      this.labS2.Size = new System.Drawing.Size(22, 16);
      this.labS2.TabIndex = 3;
      this.labS2.Text = "sec";
      // 
      // labRe2
      // 
      this.labRe2.AutoSize = true;
      this.labRe2.Location = new System.Drawing.Point(152, 24);
      this.labRe2.Name = "labRe2";
      this.labRe2.Size = new System.Drawing.Size(40, 16);
      this.labRe2.TabIndex = 1;
      this.labRe2.Text = "labRe2";
      // 
      // labRe1
      // 
      this.labRe1.AutoSize = true;
      this.labRe1.Location = new System.Drawing.Point(8, 24);
      this.labRe1.Name = "labRe1";
      this.labRe1.Size = new System.Drawing.Size(40, 16);
      this.labRe1.TabIndex = 0;
      this.labRe1.Text = "labRe1";
      // 
      // labS1
      // 
      this.labS1.AutoSize = true;
      this.labS1.Location = new System.Drawing.Point(108, 24);
      this.labS1.Name = "labS1";
      this.labS1.Size = new System.Drawing.Size(22, 16);
      this.labS1.TabIndex = 1;
      this.labS1.Text = "sec";
      // 
      // gbAlarm1
      // 
      this.gbAlarm1.Controls.Add(this.chbAl1Enabled);
      this.gbAlarm1.Controls.Add(this.panAl1);
      this.gbAlarm1.Location = new System.Drawing.Point(8, 4);
      this.gbAlarm1.Name = "gbAlarm1";
      this.gbAlarm1.Size = new System.Drawing.Size(292, 156);
      this.gbAlarm1.TabIndex = 606;
      this.gbAlarm1.TabStop = false;
      this.gbAlarm1.Text = "gbAlarm1";
      // 
      // chbAl1Enabled
      // 
      this.chbAl1Enabled.Location = new System.Drawing.Point(8, 20);
      this.chbAl1Enabled.Name = "chbAl1Enabled";
      this.chbAl1Enabled.Size = new System.Drawing.Size(280, 16);
      this.chbAl1Enabled.TabIndex = 12;
      this.chbAl1Enabled.Text = "povolit";
      this.chbAl1Enabled.CheckedChanged += new System.EventHandler(this.chbAl1Enabled_CheckedChanged);
      // 
      // panAl1
      // 
      this.panAl1.Controls.Add(this.nudAl1waitTime);
      this.panAl1.Controls.Add(this.nudAl1goTime);
      this.panAl1.Controls.Add(this.chbAl1In1);
      this.panAl1.Controls.Add(this.pan1_3);
      this.panAl1.Controls.Add(this.labGoTime1);
      this.panAl1.Controls.Add(this.chbAl1In2);
      this.panAl1.Controls.Add(this.chbAl1In3);
      this.panAl1.Controls.Add(this.chbAl1Notify);
      this.panAl1.Controls.Add(this.tbAl1);
      this.panAl1.Controls.Add(this.pan1_1);
      this.panAl1.Controls.Add(this.pan1_2);
      this.panAl1.Controls.Add(this.labWaitTime1);
      this.panAl1.Controls.Add(this.labAl1NH);
      this.panAl1.Controls.Add(this.labAl1SH);
      this.panAl1.Controls.Add(this.labActiv1);
      this.panAl1.Location = new System.Drawing.Point(4, 36);
      this.panAl1.Name = "panAl1";
      this.panAl1.Size = new System.Drawing.Size(284, 116);
      this.panAl1.TabIndex = 607;
      // 
      // labAl1NH
      // 
      this.labAl1NH.AutoSize = true;
      this.labAl1NH.Location = new System.Drawing.Point(16, 24);
      this.labAl1NH.Name = "labAl1NH";
      this.labAl1NH.Size = new System.Drawing.Size(99, 16);
      this.labAl1NH.TabIndex = 22;
      this.labAl1NH.Text = "nástupnou hranou:";
      // 
      // labAl1SH
      // 
      this.labAl1SH.AutoSize = true;
      this.labAl1SH.Location = new System.Drawing.Point(16, 44);
      this.labAl1SH.Name = "labAl1SH";
      this.labAl1SH.Size = new System.Drawing.Size(98, 16);
      this.labAl1SH.TabIndex = 23;
      this.labAl1SH.Text = "sestupnou hranou:";
      // 
      // nudAl1waitTime
      // 
      this.nudAl1waitTime.DecimalPlaces = 1;
      this.nudAl1waitTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.nudAl1waitTime.Location = new System.Drawing.Point(72, 92);
      this.nudAl1waitTime.Maximum = new decimal(new int[] { 250, 0, 0, 65536 });
      this.nudAl1waitTime.Name = "nudAl1waitTime";
      this.nudAl1waitTime.Size = new System.Drawing.Size(48, 20);
      this.nudAl1waitTime.TabIndex = 3;
      // 
      // nudAl1goTime
      // 
      this.nudAl1goTime.Location = new System.Drawing.Point(232, 92);
      this.nudAl1goTime.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
      this.nudAl1goTime.Name = "nudAl1goTime";
      this.nudAl1goTime.Size = new System.Drawing.Size(48, 20);
      this.nudAl1goTime.TabIndex = 5;
      // 
      // chbAl1In1
      // 
      this.chbAl1In1.Location = new System.Drawing.Point(124, 4);
      this.chbAl1In1.Name = "chbAl1In1";
      this.chbAl1In1.Size = new System.Drawing.Size(48, 16);
      this.chbAl1In1.TabIndex = 13;
      this.chbAl1In1.Text = "IN1";
      this.chbAl1In1.CheckedChanged += new System.EventHandler(this.chbAl1In1_CheckedChanged);
      // 
      // pan1_3
      // 
      this.pan1_3.Controls.Add(this.rbAl1In3_off);
      this.pan1_3.Controls.Add(this.rbAl1In3_on);
      this.pan1_3.Location = new System.Drawing.Point(224, 20);
      this.pan1_3.Name = "pan1_3";
      this.pan1_3.Size = new System.Drawing.Size(52, 44);
      this.pan1_3.TabIndex = 20;
      // 
      // rbAl1In3_off
      // 
      this.rbAl1In3_off.Location = new System.Drawing.Point(4, 22);
      this.rbAl1In3_off.Name = "rbAl1In3_off";
      this.rbAl1In3_off.Size = new System.Drawing.Size(44, 20);
      this.rbAl1In3_off.TabIndex = 23;
      this.rbAl1In3_off.Text = "c-on";
      // 
      // rbAl1In3_on
      // 
      this.rbAl1In3_on.Location = new System.Drawing.Point(4, 2);
      this.rbAl1In3_on.Name = "rbAl1In3_on";
      this.rbAl1In3_on.Size = new System.Drawing.Size(44, 20);
      this.rbAl1In3_on.TabIndex = 16;
      this.rbAl1In3_on.Text = "c-off";
      // 
      // labGoTime1
      // 
      this.labGoTime1.AutoSize = true;
      this.labGoTime1.Location = new System.Drawing.Point(132, 96);
      this.labGoTime1.Name = "labGoTime1";
      this.labGoTime1.Size = new System.Drawing.Size(41, 16);
      this.labGoTime1.TabIndex = 10;
      this.labGoTime1.Text = "go time";
      // 
      // chbAl1In2
      // 
      this.chbAl1In2.Location = new System.Drawing.Point(176, 4);
      this.chbAl1In2.Name = "chbAl1In2";
      this.chbAl1In2.Size = new System.Drawing.Size(48, 16);
      this.chbAl1In2.TabIndex = 14;
      this.chbAl1In2.Text = "IN2";
      this.chbAl1In2.CheckedChanged += new System.EventHandler(this.chbAl1In2_CheckedChanged);
      // 
      // labActiv1
      // 
      this.labActiv1.AutoSize = true;
      this.labActiv1.Location = new System.Drawing.Point(4, 4);
      this.labActiv1.Name = "labActiv1";
      this.labActiv1.Size = new System.Drawing.Size(85, 16);
      this.labActiv1.TabIndex = 16;
      this.labActiv1.Text = "aktivace vstupy:";
      // 
      // chbAl1In3
      // 
      this.chbAl1In3.Location = new System.Drawing.Point(228, 4);
      this.chbAl1In3.Name = "chbAl1In3";
      this.chbAl1In3.Size = new System.Drawing.Size(48, 16);
      this.chbAl1In3.TabIndex = 15;
      this.chbAl1In3.Text = "IN3";
      this.chbAl1In3.CheckedChanged += new System.EventHandler(this.chbAl1In3_CheckedChanged);
      // 
      // chbAl1Notify
      // 
      this.chbAl1Notify.Location = new System.Drawing.Point(4, 72);
      this.chbAl1Notify.Name = "chbAl1Notify";
      this.chbAl1Notify.Size = new System.Drawing.Size(248, 16);
      this.chbAl1Notify.TabIndex = 17;
      this.chbAl1Notify.Text = "zasílat SMS při alarmu";
      // 
      // tbAl1
      // 
      this.tbAl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbAl1.Enabled = false;
      this.tbAl1.Location = new System.Drawing.Point(256, 68);
      this.tbAl1.Name = "tbAl1";
      this.tbAl1.Size = new System.Drawing.Size(24, 20);
      this.tbAl1.TabIndex = 0;
      this.tbAl1.Text = "";
      this.tbAl1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbAl1.Visible = false;
      // 
      // pan1_1
      // 
      this.pan1_1.Controls.Add(this.rbAl1In1_off);
      this.pan1_1.Controls.Add(this.rbAl1In1_on);
      this.pan1_1.Location = new System.Drawing.Point(120, 20);
      this.pan1_1.Name = "pan1_1";
      this.pan1_1.Size = new System.Drawing.Size(52, 44);
      this.pan1_1.TabIndex = 18;
      // 
      // rbAl1In1_off
      // 
      this.rbAl1In1_off.Location = new System.Drawing.Point(4, 22);
      this.rbAl1In1_off.Name = "rbAl1In1_off";
      this.rbAl1In1_off.Size = new System.Drawing.Size(44, 20);
      this.rbAl1In1_off.TabIndex = 21;
      this.rbAl1In1_off.Text = "c-on";
      // 
      // rbAl1In1_on
      // 
      this.rbAl1In1_on.Location = new System.Drawing.Point(4, 2);
      this.rbAl1In1_on.Name = "rbAl1In1_on";
      this.rbAl1In1_on.Size = new System.Drawing.Size(44, 20);
      this.rbAl1In1_on.TabIndex = 14;
      this.rbAl1In1_on.Text = "c-off";
      // 
      // pan1_2
      // 
      this.pan1_2.Controls.Add(this.rbAl1In2_off);
      this.pan1_2.Controls.Add(this.rbAl1In2_on);
      this.pan1_2.Location = new System.Drawing.Point(172, 20);
      this.pan1_2.Name = "pan1_2";
      this.pan1_2.Size = new System.Drawing.Size(52, 44);
      this.pan1_2.TabIndex = 19;
      // 
      // rbAl1In2_off
      // 
      this.rbAl1In2_off.Location = new System.Drawing.Point(4, 22);
      this.rbAl1In2_off.Name = "rbAl1In2_off";
      this.rbAl1In2_off.Size = new System.Drawing.Size(44, 20);
      this.rbAl1In2_off.TabIndex = 22;
      this.rbAl1In2_off.Text = "c-on";
      // 
      // rbAl1In2_on
      // 
      this.rbAl1In2_on.Location = new System.Drawing.Point(4, 2);
      this.rbAl1In2_on.Name = "rbAl1In2_on";
      this.rbAl1In2_on.Size = new System.Drawing.Size(44, 20);
      this.rbAl1In2_on.TabIndex = 15;
      this.rbAl1In2_on.Text = "c-off";
      // 
      // labWaitTime1
      // 
      this.labWaitTime1.AutoSize = true;
      this.labWaitTime1.Location = new System.Drawing.Point(4, 96);
      this.labWaitTime1.Name = "labWaitTime1";
      this.labWaitTime1.Size = new System.Drawing.Size(49, 16);
      this.labWaitTime1.TabIndex = 9;
      this.labWaitTime1.Text = "wait time";
      // 
      // gbAlarm2
      // 
      this.gbAlarm2.Controls.Add(this.panPenzion);
      this.gbAlarm2.Controls.Add(this.chbAl2Penzion);
      this.gbAlarm2.Controls.Add(this.chbAl2Enabled);
      this.gbAlarm2.Controls.Add(this.panAl2);
      this.gbAlarm2.Location = new System.Drawing.Point(8, 164);
      this.gbAlarm2.Name = "gbAlarm2";
      this.gbAlarm2.Size = new System.Drawing.Size(592, 156);
      this.gbAlarm2.TabIndex = 607;
      this.gbAlarm2.TabStop = false;
      this.gbAlarm2.Text = "gbAlarm2";
      // 
      // panPenzion
      // 
      this.panPenzion.Controls.Add(this.cbGroup);
      this.panPenzion.Controls.Add(this.labGroup);
      this.panPenzion.Controls.Add(this.labPermissions);
      this.panPenzion.Controls.Add(this.snudValidity);
      this.panPenzion.Controls.Add(this.lbDays);
      this.panPenzion.Controls.Add(this.labOutputs);
      this.panPenzion.Controls.Add(this.chbPerm2);
      this.panPenzion.Controls.Add(this.chbPerm0);
      this.panPenzion.Controls.Add(this.chbPerm1);
      this.panPenzion.Controls.Add(this.labOutput1);
      this.panPenzion.Controls.Add(this.chbPerm3);
      this.panPenzion.Controls.Add(this.labOutput2);
      this.panPenzion.Location = new System.Drawing.Point(304, 36);
      this.panPenzion.Name = "panPenzion";
      this.panPenzion.Size = new System.Drawing.Size(284, 116);
      this.panPenzion.TabIndex = 609;
      // 
      // cbGroup
      // 
      this.cbGroup.Location = new System.Drawing.Point(8, 48);
      this.cbGroup.Name = "cbGroup";
      this.cbGroup.Size = new System.Drawing.Size(121, 21);
      this.cbGroup.TabIndex = 617;
      // 
      // labGroup
      // 
      this.labGroup.AutoSize = true;
      this.labGroup.Location = new System.Drawing.Point(4, 32);
      this.labGroup.Name = "labGroup";
      this.labGroup.Size = new System.Drawing.Size(51, 16);
      this.labGroup.TabIndex = 615;
      this.labGroup.Text = "labGroup";
      // 
      // labPermissions
      // 
      this.labPermissions.AutoSize = true;
      this.labPermissions.Location = new System.Drawing.Point(4, 4);
      this.labPermissions.Name = "labPermissions";
      this.labPermissions.TabIndex = 23;
      this.labPermissions.Text = "Výchozí oprávnění:";
      // 
      // snudValidity
      // 
      this.snudValidity.Caption = "snudValidity";
      this.snudValidity.Hexadecimal = false;
      this.snudValidity.Location = new System.Drawing.Point(4, 92);
      this.snudValidity.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
      this.snudValidity.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
      this.snudValidity.MultiplicatedValue = 0;
      this.snudValidity.Multiplicator = 1;
      this.snudValidity.Name = "snudValidity";
      this.snudValidity.Size = new System.Drawing.Size(236, 20);
      this.snudValidity.TabIndex = 18;
      this.snudValidity.UncheckedValue = 0;
      this.snudValidity.Value = 0;
      // 
      // lbDays
      // 
      this.lbDays.AutoSize = true;
      this.lbDays.Location = new System.Drawing.Point(240, 96);
      this.lbDays.Name = "lbDays";
      this.lbDays.Size = new System.Drawing.Size(39, 16);
      this.lbDays.TabIndex = 17;
      this.lbDays.Text = "lbDays";
      // 
      // labOutputs
      // 
      this.labOutputs.AutoSize = true;
      this.labOutputs.Location = new System.Drawing.Point(148, 4);
      this.labOutputs.Name = "labOutputs";
      this.labOutputs.Size = new System.Drawing.Size(59, 16);
      this.labOutputs.TabIndex = 614;
      this.labOutputs.Text = "labOutputs";
      // 
      // chbPerm2
      // 
      this.chbPerm2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chbPerm2.Location = new System.Drawing.Point(168, 36);
      this.chbPerm2.Name = "chbPerm2";
      this.chbPerm2.Size = new System.Drawing.Size(104, 16);
      this.chbPerm2.TabIndex = 613;
      this.chbPerm2.Text = "chbPerm2";
      // 
      // chbPerm0
      // 
      this.chbPerm0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chbPerm0.Location = new System.Drawing.Point(168, 20);
      this.chbPerm0.Name = "chbPerm0";
      this.chbPerm0.Size = new System.Drawing.Size(104, 16);
      this.chbPerm0.TabIndex = 610;
      this.chbPerm0.Text = "chbPerm0";
      // 
      // chbPerm1
      // 
      this.chbPerm1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chbPerm1.Location = new System.Drawing.Point(168, 52);
      this.chbPerm1.Name = "chbPerm1";
      this.chbPerm1.Size = new System.Drawing.Size(104, 16);
      this.chbPerm1.TabIndex = 611;
      this.chbPerm1.Text = "chbPerm1";
      // 
      // labOutput1
      // 
      this.labOutput1.AutoSize = true;
      this.labOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labOutput1.Location = new System.Drawing.Point(152, 20);
      this.labOutput1.Name = "labOutput1";
      this.labOutput1.Size = new System.Drawing.Size(14, 16);
      this.labOutput1.TabIndex = 616;
      this.labOutput1.Text = "1:";
      this.labOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // chbPerm3
      // 
      this.chbPerm3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chbPerm3.Location = new System.Drawing.Point(168, 68);
      this.chbPerm3.Name = "chbPerm3";
      this.chbPerm3.Size = new System.Drawing.Size(104, 16);
      this.chbPerm3.TabIndex = 612;
      this.chbPerm3.Text = "chbPerm3";
      // 
      // labOutput2
      // 
      this.labOutput2.AutoSize = true;
      this.labOutput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labOutput2.Location = new System.Drawing.Point(152, 52);
      this.labOutput2.Name = "labOutput2";
      this.labOutput2.Size = new System.Drawing.Size(14, 16);
      this.labOutput2.TabIndex = 615;
      this.labOutput2.Text = "2:";
      this.labOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // chbAl2Penzion
      // 
      this.chbAl2Penzion.Location = new System.Drawing.Point(308, 20);
      this.chbAl2Penzion.Name = "chbAl2Penzion";
      this.chbAl2Penzion.Size = new System.Drawing.Size(280, 16);
      this.chbAl2Penzion.TabIndex = 21;
      this.chbAl2Penzion.Text = "režim penzion";
      this.chbAl2Penzion.CheckedChanged += new System.EventHandler(this.chbAl2Penzion_CheckedChanged);
      // 
      // chbAl2Enabled
      // 
      this.chbAl2Enabled.Location = new System.Drawing.Point(8, 20);
      this.chbAl2Enabled.Name = "chbAl2Enabled";
      this.chbAl2Enabled.Size = new System.Drawing.Size(280, 16);
      this.chbAl2Enabled.TabIndex = 13;
      this.chbAl2Enabled.Text = "povolit";
      this.chbAl2Enabled.CheckedChanged += new System.EventHandler(this.chbAl2Enabled_CheckedChanged);
      // 
      // panAl2
      // 
      this.panAl2.Controls.Add(this.labGoTime2);
      this.panAl2.Controls.Add(this.labWaitTime2);
      this.panAl2.Controls.Add(this.chbAl2In1);
      this.panAl2.Controls.Add(this.nudAl2goTime);
      this.panAl2.Controls.Add(this.tbAl2);
      this.panAl2.Controls.Add(this.pan2_2);
      this.panAl2.Controls.Add(this.nudAl2waitTime);
      this.panAl2.Controls.Add(this.chbAl2In2);
      this.panAl2.Controls.Add(this.pan2_1);
      this.panAl2.Controls.Add(this.chbAl2Notify);
      this.panAl2.Controls.Add(this.chbAl2Al1);
      this.panAl2.Controls.Add(this.labAl2NH);
      this.panAl2.Controls.Add(this.labAl2SH);
      this.panAl2.Controls.Add(this.labActiv2);
      this.panAl2.Location = new System.Drawing.Point(4, 36);
      this.panAl2.Name = "panAl2";
      this.panAl2.Size = new System.Drawing.Size(284, 116);
      this.panAl2.TabIndex = 608;
      // 
      // labGoTime2
      // 
      this.labGoTime2.AutoSize = true;
      this.labGoTime2.Location = new System.Drawing.Point(132, 96);
      this.labGoTime2.Name = "labGoTime2";
      this.labGoTime2.Size = new System.Drawing.Size(41, 16);
      this.labGoTime2.TabIndex = 11;
      this.labGoTime2.Text = "go time";
      // 
      // labWaitTime2
      // 
      this.labWaitTime2.AutoSize = true;
      this.labWaitTime2.Location = new System.Drawing.Point(4, 96);
      this.labWaitTime2.Name = "labWaitTime2";
      this.labWaitTime2.Size = new System.Drawing.Size(49, 16);
      this.labWaitTime2.TabIndex = 10;
      this.labWaitTime2.Text = "wait time";
      // 
      // chbAl2In1
      // 
      this.chbAl2In1.Location = new System.Drawing.Point(124, 4);
      this.chbAl2In1.Name = "chbAl2In1";
      this.chbAl2In1.Size = new System.Drawing.Size(48, 16);
      this.chbAl2In1.TabIndex = 13;
      this.chbAl2In1.Text = "IN1";
      this.chbAl2In1.CheckedChanged += new System.EventHandler(this.chbAl2In1_CheckedChanged);
      // 
      // nudAl2goTime
      // 
      this.nudAl2goTime.Location = new System.Drawing.Point(232, 92);
      this.nudAl2goTime.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
      this.nudAl2goTime.Name = "nudAl2goTime";
      this.nudAl2goTime.Size = new System.Drawing.Size(48, 20);
      this.nudAl2goTime.TabIndex = 6;
      // 
      // tbAl2
      // 
      this.tbAl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbAl2.Enabled = false;
      this.tbAl2.Location = new System.Drawing.Point(256, 68);
      this.tbAl2.Name = "tbAl2";
      this.tbAl2.Size = new System.Drawing.Size(24, 20);
      this.tbAl2.TabIndex = 1;
      this.tbAl2.Text = "";
      this.tbAl2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbAl2.Visible = false;
      // 
      // labAl2SH
      // 
      this.labAl2SH.AutoSize = true;
      this.labAl2SH.Location = new System.Drawing.Point(16, 44);
      this.labAl2SH.Name = "labAl2SH";
      this.labAl2SH.Size = new System.Drawing.Size(98, 16);
      this.labAl2SH.TabIndex = 25;
      this.labAl2SH.Text = "sestupnou hranou:";
      // 
      // labAl2NH
      // 
      this.labAl2NH.AutoSize = true;
      this.labAl2NH.Location = new System.Drawing.Point(16, 24);
      this.labAl2NH.Name = "labAl2NH";
      this.labAl2NH.Size = new System.Drawing.Size(99, 16);
      this.labAl2NH.TabIndex = 24;
      this.labAl2NH.Text = "nástupnou hranou:";
      // 
      // pan2_2
      // 
      this.pan2_2.Controls.Add(this.rbAl2In2_off);
      this.pan2_2.Controls.Add(this.rbAl2In2_on);
      this.pan2_2.Location = new System.Drawing.Point(172, 20);
      this.pan2_2.Name = "pan2_2";
      this.pan2_2.Size = new System.Drawing.Size(52, 44);
      this.pan2_2.TabIndex = 23;
      // 
      // rbAl2In2_off
      // 
      this.rbAl2In2_off.Location = new System.Drawing.Point(4, 22);
      this.rbAl2In2_off.Name = "rbAl2In2_off";
      this.rbAl2In2_off.Size = new System.Drawing.Size(44, 20);
      this.rbAl2In2_off.TabIndex = 23;
      this.rbAl2In2_off.Text = "c-on";
      // 
      // rbAl2In2_on
      // 
      this.rbAl2In2_on.Location = new System.Drawing.Point(4, 2);
      this.rbAl2In2_on.Name = "rbAl2In2_on";
      this.rbAl2In2_on.Size = new System.Drawing.Size(44, 20);
      this.rbAl2In2_on.TabIndex = 18;
      this.rbAl2In2_on.Text = "c-off";
      // 
      // nudAl2waitTime
      // 
      this.nudAl2waitTime.DecimalPlaces = 1;
      this.nudAl2waitTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.nudAl2waitTime.Location = new System.Drawing.Point(72, 92);
      this.nudAl2waitTime.Maximum = new decimal(new int[] { 250, 0, 0, 65536 });
      this.nudAl2waitTime.Name = "nudAl2waitTime";
      this.nudAl2waitTime.Size = new System.Drawing.Size(48, 20);
      this.nudAl2waitTime.TabIndex = 4;
      // 
      // chbAl2In2
      // 
      this.chbAl2In2.Location = new System.Drawing.Point(176, 4);
      this.chbAl2In2.Name = "chbAl2In2";
      this.chbAl2In2.Size = new System.Drawing.Size(48, 16);
      this.chbAl2In2.TabIndex = 17;
      this.chbAl2In2.Text = "IN2";
      this.chbAl2In2.CheckedChanged += new System.EventHandler(this.chbAl2In2_CheckedChanged);
      // 
      // pan2_1
      // 
      this.pan2_1.Controls.Add(this.rbAl2In1_off);
      this.pan2_1.Controls.Add(this.rbAl2In1_on);
      this.pan2_1.Location = new System.Drawing.Point(120, 20);
      this.pan2_1.Name = "pan2_1";
      this.pan2_1.Size = new System.Drawing.Size(52, 44);
      this.pan2_1.TabIndex = 22;
      // 
      // rbAl2In1_off
      // 
      this.rbAl2In1_off.Location = new System.Drawing.Point(4, 22);
      this.rbAl2In1_off.Name = "rbAl2In1_off";
      this.rbAl2In1_off.Size = new System.Drawing.Size(44, 20);
      this.rbAl2In1_off.TabIndex = 22;
      this.rbAl2In1_off.Text = "c-on";
      // 
      // rbAl2In1_on
      // 
      this.rbAl2In1_on.Location = new System.Drawing.Point(4, 2);
      this.rbAl2In1_on.Name = "rbAl2In1_on";
      this.rbAl2In1_on.Size = new System.Drawing.Size(44, 20);
      this.rbAl2In1_on.TabIndex = 14;
      this.rbAl2In1_on.Text = "c-off";
      // 
      // chbAl2Notify
      // 
      this.chbAl2Notify.Location = new System.Drawing.Point(4, 72);
      this.chbAl2Notify.Name = "chbAl2Notify";
      this.chbAl2Notify.Size = new System.Drawing.Size(248, 16);
      this.chbAl2Notify.TabIndex = 20;
      this.chbAl2Notify.Text = "zasílat SMS při alarmu";
      // 
      // labActiv2
      // 
      this.labActiv2.AutoSize = true;
      this.labActiv2.Location = new System.Drawing.Point(4, 4);
      this.labActiv2.Name = "labActiv2";
      this.labActiv2.Size = new System.Drawing.Size(85, 16);
      this.labActiv2.TabIndex = 19;
      this.labActiv2.Text = "aktivace vstupy:";
      // 
      // chbAl2Al1
      // 
      this.chbAl2Al1.Location = new System.Drawing.Point(228, 4);
      this.chbAl2Al1.Name = "chbAl2Al1";
      this.chbAl2Al1.Size = new System.Drawing.Size(48, 16);
      this.chbAl2Al1.TabIndex = 18;
      this.chbAl2Al1.Text = "AL1";
      // 
      // gbAlarmCommon
      // 
      this.gbAlarmCommon.Controls.Add(this.nudAlRingBack);
      this.gbAlarmCommon.Controls.Add(this.nudAlRecovery);
      this.gbAlarmCommon.Controls.Add(this.labAlRingBack);
      this.gbAlarmCommon.Controls.Add(this.labAlRecovery);
      this.gbAlarmCommon.Location = new System.Drawing.Point(308, 60);
      this.gbAlarmCommon.Name = "gbAlarmCommon";
      this.gbAlarmCommon.Size = new System.Drawing.Size(292, 64);
      this.gbAlarmCommon.TabIndex = 608;
      this.gbAlarmCommon.TabStop = false;
      this.gbAlarmCommon.Text = "gbAlarmCommon";
      // 
      // nudAlRingBack
      // 
      this.nudAlRingBack.Location = new System.Drawing.Point(236, 36);
      this.nudAlRingBack.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
      this.nudAlRingBack.Name = "nudAlRingBack";
      this.nudAlRingBack.Size = new System.Drawing.Size(48, 20);
      this.nudAlRingBack.TabIndex = 14;
      // 
      // nudAlRecovery
      // 
      this.nudAlRecovery.Location = new System.Drawing.Point(236, 16);
      this.nudAlRecovery.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
      this.nudAlRecovery.Name = "nudAlRecovery";
      this.nudAlRecovery.Size = new System.Drawing.Size(48, 20);
      this.nudAlRecovery.TabIndex = 13;
      // 
      // labAlRingBack
      // 
      this.labAlRingBack.AutoSize = true;
      this.labAlRingBack.Location = new System.Drawing.Point(8, 40);
      this.labAlRingBack.Name = "labAlRingBack";
      this.labAlRingBack.Size = new System.Drawing.Size(78, 16);
      this.labAlRingBack.TabIndex = 12;
      this.labAlRingBack.Text = "labAlRingBack";
      // 
      // labAlRecovery
      // 
      this.labAlRecovery.AutoSize = true;
      this.labAlRecovery.Location = new System.Drawing.Point(8, 20);
      this.labAlRecovery.Name = "labAlRecovery";
      this.labAlRecovery.Size = new System.Drawing.Size(77, 16);
      this.labAlRecovery.TabIndex = 11;
      this.labAlRecovery.Text = "labAlRecovery";
      // 
      // gbBackupSettings
      // 
      this.gbBackupSettings.Controls.Add(this.chbRingOnPowerDown);
      this.gbBackupSettings.Controls.Add(this.panTurnOffVoltage);
      this.gbBackupSettings.Controls.Add(this.panTurnOffTime);
      this.gbBackupSettings.Controls.Add(this.panPowerDownRing);
      this.gbBackupSettings.Controls.Add(this.chbSMSOnTurnOn);
      this.gbBackupSettings.Controls.Add(this.chbSMSOnPowerRecovery);
      this.gbBackupSettings.Controls.Add(this.chbSMSOnTurnOff);
      this.gbBackupSettings.Controls.Add(this.panPowerDownTime);
      this.gbBackupSettings.Controls.Add(this.chbSMSOnPowerDown);
      this.gbBackupSettings.Location = new System.Drawing.Point(8, 324);
      this.gbBackupSettings.Name = "gbBackupSettings";
      this.gbBackupSettings.Size = new System.Drawing.Size(592, 140);
      this.gbBackupSettings.TabIndex = 609;
      this.gbBackupSettings.TabStop = false;
      this.gbBackupSettings.Text = "gbBackupSettings";
      // 
      // chbRingOnPowerDown
      // 
      this.chbRingOnPowerDown.Enabled = false;
      this.chbRingOnPowerDown.Location = new System.Drawing.Point(24, 60);
      this.chbRingOnPowerDown.Name = "chbRingOnPowerDown";
      this.chbRingOnPowerDown.Size = new System.Drawing.Size(264, 16);
      this.chbRingOnPowerDown.TabIndex = 36;
      this.chbRingOnPowerDown.Text = "chbRingOnPowerDown";
      this.chbRingOnPowerDown.CheckedChanged += new System.EventHandler(this.chbRingOnPowerDown_CheckedChanged);
      // 
      // panTurnOffVoltage
      // 
      this.panTurnOffVoltage.Controls.Add(this.nudTurnOffVoltage);
      this.panTurnOffVoltage.Controls.Add(this.labTurnOffVoltage);
      this.panTurnOffVoltage.Location = new System.Drawing.Point(304, 96);
      this.panTurnOffVoltage.Name = "panTurnOffVoltage";
      this.panTurnOffVoltage.Size = new System.Drawing.Size(284, 22);
      this.panTurnOffVoltage.TabIndex = 34;
      // 
      // nudTurnOffVoltage
      // 
      this.nudTurnOffVoltage.DecimalPlaces = 2;
      this.nudTurnOffVoltage.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
      this.nudTurnOffVoltage.Location = new System.Drawing.Point(216, 0);
      this.nudTurnOffVoltage.Maximum = new decimal(new int[] { 1275, 0, 0, 131072 });
      this.nudTurnOffVoltage.Name = "nudTurnOffVoltage";
      this.nudTurnOffVoltage.Size = new System.Drawing.Size(64, 20);
      this.nudTurnOffVoltage.TabIndex = 33;
      // 
      // labTurnOffVoltage
      // 
      this.labTurnOffVoltage.AutoSize = true;
      this.labTurnOffVoltage.Location = new System.Drawing.Point(4, 4);
      this.labTurnOffVoltage.Name = "labTurnOffVoltage";
      this.labTurnOffVoltage.Size = new System.Drawing.Size(96, 16);
      this.labTurnOffVoltage.TabIndex = 32;
      this.labTurnOffVoltage.Text = "labTurnOffVoltage";
      // 
      // panTurnOffTime
      // 
      this.panTurnOffTime.Controls.Add(this.nudTurnOffTimeout);
      this.panTurnOffTime.Controls.Add(this.labTurnOffTimeout);
      this.panTurnOffTime.Location = new System.Drawing.Point(304, 76);
      this.panTurnOffTime.Name = "panTurnOffTime";
      this.panTurnOffTime.Size = new System.Drawing.Size(284, 22);
      this.panTurnOffTime.TabIndex = 29;
      // 
      // nudTurnOffTimeout
      // 
      this.nudTurnOffTimeout.Increment = new decimal(new int[] { 2, 0, 0, 0 });
      this.nudTurnOffTimeout.Location = new System.Drawing.Point(232, 0);
      this.nudTurnOffTimeout.Maximum = new decimal(new int[] { 510, 0, 0, 0 });
      this.nudTurnOffTimeout.Name = "nudTurnOffTimeout";
      this.nudTurnOffTimeout.Size = new System.Drawing.Size(48, 20);
      this.nudTurnOffTimeout.TabIndex = 7;
      // 
      // labTurnOffTimeout
      // 
      this.labTurnOffTimeout.AutoSize = true;
      this.labTurnOffTimeout.Location = new System.Drawing.Point(4, 4);
      this.labTurnOffTimeout.Name = "labTurnOffTimeout";
      this.labTurnOffTimeout.Size = new System.Drawing.Size(99, 16);
      this.labTurnOffTimeout.TabIndex = 26;
      this.labTurnOffTimeout.Text = "labTurnOffTimeout";
      // 
      // panPowerDownRing
      // 
      this.panPowerDownRing.Controls.Add(this.nudPowerDownRingInterval);
      this.panPowerDownRing.Controls.Add(this.labPowerDownRingInterval);
      this.panPowerDownRing.Enabled = false;
      this.panPowerDownRing.Location = new System.Drawing.Point(304, 56);
      this.panPowerDownRing.Name = "panPowerDownRing";
      this.panPowerDownRing.Size = new System.Drawing.Size(284, 22);
      this.panPowerDownRing.TabIndex = 35;
      // 
      // nudPowerDownRingInterval
      // 
      this.nudPowerDownRingInterval.Location = new System.Drawing.Point(232, 0);
      this.nudPowerDownRingInterval.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.nudPowerDownRingInterval.Name = "nudPowerDownRingInterval";
      this.nudPowerDownRingInterval.Size = new System.Drawing.Size(48, 20);
      this.nudPowerDownRingInterval.TabIndex = 33;
      // 
      // labPowerDownRingInterval
      // 
      this.labPowerDownRingInterval.AutoSize = true;
      this.labPowerDownRingInterval.Location = new System.Drawing.Point(4, 4);
      this.labPowerDownRingInterval.Name = "labPowerDownRingInterval";
      this.labPowerDownRingInterval.Size = new System.Drawing.Size(141, 16);
      this.labPowerDownRingInterval.TabIndex = 32;
      this.labPowerDownRingInterval.Text = "labPowerDownRingInterval";
      // 
      // chbSMSOnTurnOn
      // 
      this.chbSMSOnTurnOn.Location = new System.Drawing.Point(8, 20);
      this.chbSMSOnTurnOn.Name = "chbSMSOnTurnOn";
      this.chbSMSOnTurnOn.Size = new System.Drawing.Size(280, 16);
      this.chbSMSOnTurnOn.TabIndex = 31;
      this.chbSMSOnTurnOn.Text = "chbSMSOnTurnOn";
      // 
      // chbSMSOnPowerRecovery
      // 
      this.chbSMSOnPowerRecovery.Location = new System.Drawing.Point(8, 100);
      this.chbSMSOnPowerRecovery.Name = "chbSMSOnPowerRecovery";
      this.chbSMSOnPowerRecovery.Size = new System.Drawing.Size(280, 16);
      this.chbSMSOnPowerRecovery.TabIndex = 30;
      this.chbSMSOnPowerRecovery.Text = "chbSMSOnPowerRecovery";
      // 
      // chbSMSOnTurnOff
      // 
      this.chbSMSOnTurnOff.Location = new System.Drawing.Point(8, 80);
      this.chbSMSOnTurnOff.Name = "chbSMSOnTurnOff";
      this.chbSMSOnTurnOff.Size = new System.Drawing.Size(280, 16);
      this.chbSMSOnTurnOff.TabIndex = 28;
      this.chbSMSOnTurnOff.Text = "chbSMSOnTurnOff";
      // 
      // panPowerDownTime
      // 
      this.panPowerDownTime.Controls.Add(this.nudPowerDownTimeout);
      this.panPowerDownTime.Controls.Add(this.labPowerDownTimeout);
      this.panPowerDownTime.Location = new System.Drawing.Point(304, 36);
      this.panPowerDownTime.Name = "panPowerDownTime";
      this.panPowerDownTime.Size = new System.Drawing.Size(284, 22);
      this.panPowerDownTime.TabIndex = 27;
      // 
      // nudPowerDownTimeout
      // 
      this.nudPowerDownTimeout.Increment = new decimal(new int[] { 2, 0, 0, 0 });
      this.nudPowerDownTimeout.Location = new System.Drawing.Point(232, 0);
      this.nudPowerDownTimeout.Maximum = new decimal(new int[] { 510, 0, 0, 0 });
      this.nudPowerDownTimeout.Name = "nudPowerDownTimeout";
      this.nudPowerDownTimeout.Size = new System.Drawing.Size(48, 20);
      this.nudPowerDownTimeout.TabIndex = 7;
      // 
      // labPowerDownTimeout
      // 
      this.labPowerDownTimeout.AutoSize = true;
      this.labPowerDownTimeout.Location = new System.Drawing.Point(4, 4);
      this.labPowerDownTimeout.Name = "labPowerDownTimeout";
      this.labPowerDownTimeout.Size = new System.Drawing.Size(121, 16);
      this.labPowerDownTimeout.TabIndex = 26;
      this.labPowerDownTimeout.Text = "labPowerDownTimeout";
      // 
      // chbSMSOnPowerDown
      // 
      this.chbSMSOnPowerDown.Location = new System.Drawing.Point(8, 40);
      this.chbSMSOnPowerDown.Name = "chbSMSOnPowerDown";
      this.chbSMSOnPowerDown.Size = new System.Drawing.Size(280, 16);
      this.chbSMSOnPowerDown.TabIndex = 2;
      this.chbSMSOnPowerDown.Text = "chbSMSOnPowerDown";
      this.chbSMSOnPowerDown.CheckedChanged += new System.EventHandler(this.chbSMSOnPowerDown_CheckedChanged);
      // 
      // chbTimeOnSMS
      // 
      this.chbTimeOnSMS.Location = new System.Drawing.Point(8, 20);
      this.chbTimeOnSMS.Name = "chbTimeOnSMS";
      this.chbTimeOnSMS.Size = new System.Drawing.Size(164, 16);
      this.chbTimeOnSMS.TabIndex = 0;
      this.chbTimeOnSMS.Text = "chbTimeOnSMS";
      // 
      // butSyncTime
      // 
      this.butSyncTime.Location = new System.Drawing.Point(460, 132);
      this.butSyncTime.Name = "butSyncTime";
      this.butSyncTime.Size = new System.Drawing.Size(140, 28);
      this.butSyncTime.TabIndex = 1;
      this.butSyncTime.Text = "butSyncTime";
      this.butSyncTime.Click += new System.EventHandler(this.butSyncTime_Click);
      // 
      // butMP
      // 
      this.butMP.Location = new System.Drawing.Point(308, 132);
      this.butMP.Name = "butMP";
      this.butMP.Size = new System.Drawing.Size(140, 28);
      this.butMP.TabIndex = 0;
      this.butMP.Text = "butMP";
      this.butMP.Click += new System.EventHandler(this.butMP_Click);
      // 
      // gbOtherSettings
      // 
      this.gbOtherSettings.Controls.Add(this.chbSafeRe2Only);
      this.gbOtherSettings.Controls.Add(this.chbDisarmAlarmByOpen);
      this.gbOtherSettings.Controls.Add(this.chbHostileMode);
      this.gbOtherSettings.Controls.Add(this.chbTimeOnSMS);
      this.gbOtherSettings.Location = new System.Drawing.Point(608, 4);
      this.gbOtherSettings.Name = "gbOtherSettings";
      this.gbOtherSettings.Size = new System.Drawing.Size(176, 460);
      this.gbOtherSettings.TabIndex = 610;
      this.gbOtherSettings.TabStop = false;
      this.gbOtherSettings.Text = "gbOtherSettings";
      // 
      // chbHostileMode
      // 
      this.chbHostileMode.Location = new System.Drawing.Point(8, 222);
      this.chbHostileMode.Name = "chbHostileMode";
      this.chbHostileMode.Size = new System.Drawing.Size(164, 16);
      this.chbHostileMode.TabIndex = 1;
      this.chbHostileMode.Text = "chbHostileMode";
      // 
      // chbDisarmAlarmByOpen
      // 
      this.chbDisarmAlarmByOpen.Location = new System.Drawing.Point(8, 244);
      this.chbDisarmAlarmByOpen.Name = "chbDisarmAlarmByOpen";
      this.chbDisarmAlarmByOpen.Size = new System.Drawing.Size(164, 16);
      this.chbDisarmAlarmByOpen.TabIndex = 2;
      this.chbDisarmAlarmByOpen.Text = "chbDisarmAlarmByOpen";
      // 
      // chbSafeRe2Only
      // 
      this.chbSafeRe2Only.Location = new System.Drawing.Point(8, 264);
      this.chbSafeRe2Only.Name = "chbSafeRe2Only";
      this.chbSafeRe2Only.Size = new System.Drawing.Size(164, 16);
      this.chbSafeRe2Only.TabIndex = 3;
      this.chbSafeRe2Only.Text = "chbSafeRe2Only";
      // 
      // UCDeviceSettings
      // 
      this.Controls.Add(this.gbOtherSettings);
      this.Controls.Add(this.gbBackupSettings);
      this.Controls.Add(this.gbAlarmCommon);
      this.Controls.Add(this.gbAlarm2);
      this.Controls.Add(this.gbAlarm1);
      this.Controls.Add(this.gbOutputRelays);
      this.Controls.Add(this.panButtons);
      this.Controls.Add(this.butMP);
      this.Controls.Add(this.butSyncTime);
      this.Name = "UCDeviceSettings";
      this.Size = new System.Drawing.Size(792, 536);
      this.panButtons.ResumeLayout(false);
      this.gbOutputRelays.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudRe2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudRe1)).EndInit();
      this.gbAlarm1.ResumeLayout(false);
      this.panAl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudAl1waitTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAl1goTime)).EndInit();
      this.pan1_3.ResumeLayout(false);
      this.pan1_1.ResumeLayout(false);
      this.pan1_2.ResumeLayout(false);
      this.gbAlarm2.ResumeLayout(false);
      this.panPenzion.ResumeLayout(false);
      this.panAl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudAl2goTime)).EndInit();
      this.pan2_2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudAl2waitTime)).EndInit();
      this.pan2_1.ResumeLayout(false);
      this.gbAlarmCommon.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudAlRingBack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAlRecovery)).EndInit();
      this.gbBackupSettings.ResumeLayout(false);
      this.panTurnOffVoltage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudTurnOffVoltage)).EndInit();
      this.panTurnOffTime.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudTurnOffTimeout)).EndInit();
      this.panPowerDownRing.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudPowerDownRingInterval)).EndInit();
      this.panPowerDownTime.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudPowerDownTimeout)).EndInit();
      this.gbOtherSettings.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #region Properties
    /// <summary>
    /// Converts between the device's raw byte settings and the controls. The getter builds a new
    /// struct from the current control values on each read. The setter loads a struct into the
    /// controls and fires their change handlers along the way.
    /// </summary>
    public TelnoZo.GSMCommCore.Protocol.DeviceSettings Settings
    {
      get
      {
        TelnoZo.GSMCommCore.Protocol.DeviceSettings s = new TelnoZo.GSMCommCore.Protocol.DeviceSettings();
        // Seconds with one decimal are sent as tenths in one byte: 2.5 s becomes 25, and the 25.0
        // s maximum becomes 250, which still fits in a byte.
        s.Re1SwTime = (byte)(nudRe1.Value * 10);
        s.Re2SwTime = (byte)(nudRe2.Value * 10);
        s.Alarm1WaitTime = (byte)(nudAl1waitTime.Value * 10);
        s.Alarm2WaitTime = (byte)(nudAl2waitTime.Value * 10);
        // Go times are whole units up to 250, sent without scaling.
        s.Alarm1GoTime = (byte)nudAl1goTime.Value;
        s.Alarm2GoTime = (byte)nudAl2goTime.Value;
        // The raw bit byte read from the device is sent back unchanged, so flags this page does
        // not edit keep their device values.
        s.BitSettings = bBitSettings;
        // Each of these flags mirrors one checkbox directly.
        s.SmsOnPowerDown = chbSMSOnPowerDown.Checked;
        s.SmsOnTurnOff = chbSMSOnTurnOff.Checked;
        s.SmsOnPowerRecovery = chbSMSOnPowerRecovery.Checked;
        s.SmsOnTurnOn = chbSMSOnTurnOn.Checked;
        s.SyncOnSMS = chbTimeOnSMS.Checked;
        s.HostileMode = chbHostileMode.Checked;
        s.DisarmAlarmByOpen = chbDisarmAlarmByOpen.Checked;
        s.SafeRe2Only = chbSafeRe2Only.Checked;
        // Starts from zero, so only the bits ORed in below are present.
        s.Alarm1Settings = 0x00;
        // Bit layout of Alarm1Settings: 0x80 enabled, 0x40/0x20/0x10 rising-edge choice for
        // IN3/IN2/IN1, 0x08 SMS notify, 0x04/0x02/0x01 IN3/IN2/IN1 used. The setter decodes the
        // same bits, so both sides must change together.
        s.Alarm1Settings |= (byte)(chbAl1Enabled.Checked ? 0x80 : 0x00);
        s.Alarm1Settings |= (byte)(rbAl1In3_on.Checked ? 0x40 : 0x00);
        s.Alarm1Settings |= (byte)(rbAl1In2_on.Checked ? 0x20 : 0x00);
        s.Alarm1Settings |= (byte)(rbAl1In1_on.Checked ? 0x10 : 0x00);
        s.Alarm1Settings |= (byte)(chbAl1Notify.Checked ? 0x08 : 0x00);
        s.Alarm1Settings |= (byte)(chbAl1In3.Checked ? 0x04 : 0x00);
        s.Alarm1Settings |= (byte)(chbAl1In2.Checked ? 0x02 : 0x00);
        // Example: enabled, IN1 used with its _on radio, and SMS notify on gives 0x80 | 0x10 |
        // 0x08 | 0x01 = 0x99.
        s.Alarm1Settings |= (byte)(chbAl1In1.Checked ? 0x01 : 0x00);
        // Example: alarm 2 enabled with IN1 used and notify on gives 0x80 | 0x08 | 0x01 = 0x89.
        s.Alarm2Settings = 0x00;
        // Alarm2Settings reuses the slots: 0x40 is guest-house mode instead of IN3 edge, and 0x04
        // is the link to alarm 1 instead of IN3. Alarm 2 has only two inputs.
        s.Alarm2Settings |= (byte)(chbAl2Enabled.Checked ? 0x80 : 0x00);
        s.Alarm2Settings |= (byte)(chbAl2Penzion.Checked ? 0x40 : 0x00);
        s.Alarm2Settings |= (byte)(rbAl2In2_on.Checked ? 0x20 : 0x00);
        s.Alarm2Settings |= (byte)(rbAl2In1_on.Checked ? 0x10 : 0x00);
        s.Alarm2Settings |= (byte)(chbAl2Notify.Checked ? 0x08 : 0x00);
        s.Alarm2Settings |= (byte)(chbAl2Al1.Checked ? 0x04 : 0x00);
        s.Alarm2Settings |= (byte)(chbAl2In2.Checked ? 0x02 : 0x00);
        s.Alarm2Settings |= (byte)(chbAl2In1.Checked ? 0x01 : 0x00);
        // Recovery and ring-back are whole units, capped at 250 by their controls, and are sent
        // unscaled.
        s.AlarmRecoveryTime = (byte)nudAlRecovery.Value;
        s.AlarmRingBackDuration = (byte)nudAlRingBack.Value;
        // The control counts in steps of 2 up to 510, and the device byte holds half of that: 510
        // is sent as 255. An odd value typed by hand loses its low bit, so 7 is sent as 3.
        s.SmsOnPowerDownTimeout = (byte)(nudPowerDownTimeout.Value / 2);
        // Sent as is. It is 0 whenever ringing is unchecked, because the checkbox handler resets
        // the value and disables its panel.
        s.RingOnPowerDownInterval = (byte)nudPowerDownRingInterval.Value;
        // Same halving as the power-down timeout: 120 is sent as 60.
        s.SmsBeforeTurnOffTimeout = (byte)(nudTurnOffTimeout.Value / 2);
        // Voltage is sent in 0.05 V units: 11.50 V times 20 gives 230, and the 12.75 maximum gives
        // 255, the byte limit.
        s.TurnOffVoltage = (byte)(nudTurnOffVoltage.Value * 20);
        // A value up to the control's 255 maximum fits the byte unchanged.
        s.PensionDefaultValidity = (byte)snudValidity.Value;
        // Permissions and group are packed as the PensionPermission property describes.
        s.PensionDefaultPermission = PensionPermission;
        return s;
      }
      set
      {
        // Device stores tenths of a second: a raw 37 shows as 3.7 s. Raw values above 250 would
        // exceed the 25.0 s maximum of the control and make the Value assignment throw, so they
        // are clamped to 25.
        nudRe1.Value = (value.Re1SwTime > 250 ? 25 : (decimal)value.Re1SwTime / 10);
        nudRe2.Value = (value.Re2SwTime > 250 ? 25 : (decimal)value.Re2SwTime / 10);
        nudAl1waitTime.Value = (value.Alarm1WaitTime > 250 ? 25 : (decimal)value.Alarm1WaitTime / 10);
        nudAl2waitTime.Value = (value.Alarm2WaitTime > 250 ? 25 : (decimal)value.Alarm2WaitTime / 10);
        // Go times are shown unscaled and clamped at 250, the control maximum, so a larger raw
        // byte does not throw.
        nudAl1goTime.Value = (value.Alarm1GoTime > 250 ? 250 : (decimal)value.Alarm1GoTime);
        nudAl2goTime.Value = (value.Alarm2GoTime > 250 ? 250 : (decimal)value.Alarm2GoTime);
        // Kept so the getter can send back the unedited bits.
        bBitSettings = value.BitSettings;
        // Its handler runs only when the checked state changes. It enables the ringing checkbox
        // while checked and clears ringing when unchecked, and the next line then sets ringing
        // from the interval.
        chbSMSOnPowerDown.Checked = value.SmsOnPowerDown;
        // There is no separate flag for ringing; a nonzero interval means ringing is on. This line
        // runs before the interval value is set, and its CheckedChanged handler overwrites the
        // interval with 5 or 0, so the real interval must be assigned after it.
        chbRingOnPowerDown.Checked = value.RingOnPowerDownInterval > 0;
        chbSMSOnTurnOff.Checked = value.SmsOnTurnOff;
        chbSMSOnPowerRecovery.Checked = value.SmsOnPowerRecovery;
        chbSMSOnTurnOn.Checked = value.SmsOnTurnOn;
        chbTimeOnSMS.Checked = value.SyncOnSMS;
        chbHostileMode.Checked = value.HostileMode;
        chbDisarmAlarmByOpen.Checked = value.DisarmAlarmByOpen;
        chbSafeRe2Only.Checked = value.SafeRe2Only;
        // Each bit test below is the inverse of the OR step in the getter for the same mask, so a
        // byte read and then saved unchanged comes back with the same bits.
        chbAl1Enabled.Checked = (value.Alarm1Settings & 0x80) > 0;
        // Each on/off radio pair is set explicitly. Radio buttons in the same panel would uncheck
        // each other on their own, but setting both keeps the pair consistent even before the
        // control is shown.
        rbAl1In3_on.Checked = (value.Alarm1Settings & 0x40) > 0;
        rbAl1In2_on.Checked = (value.Alarm1Settings & 0x20) > 0;
        rbAl1In1_on.Checked = (value.Alarm1Settings & 0x10) > 0;
        // The _off buttons take the complement, so one button of each pair ends up checked.
        rbAl1In3_off.Checked = (value.Alarm1Settings & 0x40) == 0;
        rbAl1In2_off.Checked = (value.Alarm1Settings & 0x20) == 0;
        rbAl1In1_off.Checked = (value.Alarm1Settings & 0x10) == 0;
        chbAl1Notify.Checked = (value.Alarm1Settings & 0x08) > 0;
        chbAl1In3.Checked = (value.Alarm1Settings & 0x04) > 0;
        chbAl1In2.Checked = (value.Alarm1Settings & 0x02) > 0;
        chbAl1In1.Checked = (value.Alarm1Settings & 0x01) > 0;
        // IN3 of alarm 1 was set above. When this box changes to checked, its handler clears and
        // locks IN3 again. If the byte has both 0x80 and 0x40 set, the next line checks
        // guest-house mode, whose handler unchecks alarm 2 again, so guest-house mode wins.
        chbAl2Enabled.Checked = (value.Alarm2Settings & 0x80) > 0;
        chbAl2Penzion.Checked = (value.Alarm2Settings & 0x40) > 0;
        rbAl2In2_on.Checked = (value.Alarm2Settings & 0x20) > 0;
        rbAl2In1_on.Checked = (value.Alarm2Settings & 0x10) > 0;
        rbAl2In2_off.Checked = (value.Alarm2Settings & 0x20) == 0;
        rbAl2In1_off.Checked = (value.Alarm2Settings & 0x10) == 0;
        chbAl2Notify.Checked = (value.Alarm2Settings & 0x08) > 0;
        chbAl2Al1.Checked = (value.Alarm2Settings & 0x04) > 0;
        chbAl2In2.Checked = (value.Alarm2Settings & 0x02) > 0;
        chbAl2In1.Checked = (value.Alarm2Settings & 0x01) > 0;
        // Clamped to 250, the control maximum, so a raw byte above it does not throw.
        nudAlRecovery.Value = value.AlarmRecoveryTime > 250 ? 250 : (decimal)value.AlarmRecoveryTime;
        nudAlRingBack.Value = value.AlarmRingBackDuration > 250 ? 250 : (decimal)value.AlarmRingBackDuration;
        // The device stores half the timeout, so a raw 60 shows as 120. No clamp is needed: 255
        // times 2 equals the 510 maximum.
        nudPowerDownTimeout.Value = value.SmsOnPowerDownTimeout * 2;
        // The minimum is 5 while ringing is on and 0 while it is off. A raw value below the
        // current minimum is raised to it instead of throwing.
        nudPowerDownRingInterval.Value = (decimal)value.RingOnPowerDownInterval < nudPowerDownRingInterval.Minimum ? nudPowerDownRingInterval.Minimum : (decimal)value.RingOnPowerDownInterval;
        // Same doubling as the power-down timeout: a raw 30 shows as 60.
        nudTurnOffTimeout.Value = value.SmsBeforeTurnOffTimeout * 2;
        // Raw 255 divided by 20 gives 12.75, the exact maximum, so no clamp is needed.
        nudTurnOffVoltage.Value = (decimal)value.TurnOffVoltage / 20;
        snudValidity.Value = value.PensionDefaultValidity;
        // Needs the group items that the constructors add through Localize and UpdateGroupList,
        // because the setter selects a group by index.
        PensionPermission = value.PensionDefaultPermission;
        // Panel enabling is recomputed at the end because CheckedChanged handlers fired while the
        // fields above were assigned, and the order of those events can leave panels out of step.
        SetFormDependency();
        // Hidden text boxes keep the raw alarm bytes in hex, for example 0x85 shows as "85".
        tbAl1.Text = value.Alarm1Settings.ToString("X2");
        tbAl2.Text = value.Alarm2Settings.ToString("X2");
      }
    }

    /// <summary>
    /// Bits 0 to 3 are the four output permissions. Bits 4 and 5 are the group index, 0 to 3.
    /// </summary>
    byte PensionPermission
    {
      get
      {
        byte p = 0;
        if (chbPerm0.Checked) p |= 0x01;
        if (chbPerm1.Checked) p |= 0x02;
        if (chbPerm2.Checked) p |= 0x04;
        if (chbPerm3.Checked) p |= 0x08;
        // With no group selected (-1), the group bits stay 0, which reads back as the first group.
        if (cbGroup.SelectedIndex >= 0 && cbGroup.SelectedIndex < Memory.Calendar.COUNT_GROUPS)
        {
          // Group 2 gives 0x20. Together with permissions 0 and 2 (0x05), the byte becomes 0x25.
          p |= (byte)(cbGroup.SelectedIndex << 4);
        }
        return p;
      }
      set
      {
        // Example: 0x25 checks permissions 0 and 2 and selects group 2, the reverse of the
        // getter's example.
        chbPerm0.Checked = (value & 0x01) != 0;
        chbPerm1.Checked = (value & 0x02) != 0;
        chbPerm2.Checked = (value & 0x04) != 0;
        chbPerm3.Checked = (value & 0x08) != 0;
        // Masking with 0x03 keeps the index within the four items that UpdateGroupList adds. Bits
        // 6 and 7 are ignored.
        cbGroup.SelectedIndex = ((value >> 4) & 0x03);
      }
    }
    #endregion

    #region Overrides
    /// <summary>
    /// Reapplies every caption and tooltip for the current language and rebuilds the group names.
    /// It can be called again after a language change.
    /// </summary>
    public override void Localize(bool localizeChildren)
    {
      // The control's Name is set to the localized page name.
      this.Name = Localization.Texts.UCDeviceSettings.Name;
      //buttons
      this.butSave.Text = Localization.Texts.Buttons.butSave;
      this.butReload.Text = Localization.Texts.Buttons.butReload;
      this.butClose.Text = Localization.Texts.Buttons.butClose;
      this.butFactory.Text = Localization.Texts.Buttons.butFactory;
      //groupboxes
      this.gbOutputRelays.Text = Localization.Texts.UCDeviceSettings.gbOutputRelays;
      this.gbAlarm1.Text = Localization.Texts.UCDeviceSettings.gbAlarm1Settings;
      this.gbAlarm2.Text = Localization.Texts.UCDeviceSettings.gbAlarm2Settings;
      this.gbAlarmCommon.Text = Localization.Texts.UCDeviceSettings.gbAlarmCommon;
      this.gbBackupSettings.Text = Localization.Texts.UCDeviceSettings.gbBackupSettings;
      this.gbOtherSettings.Text = Localization.Texts.UCDeviceSettings.gbOtherSettings;
      //checkboxes
      this.chbAl1Enabled.Text = Localization.Texts.UCDeviceSettings.chbAl1Enabled;
      this.chbAl2Enabled.Text = Localization.Texts.UCDeviceSettings.chbAl2Enabled;
      // ativace vstupy
      this.labActiv1.Text = this.labActiv2.Text = Localization.Texts.UCDeviceSettings.labActivX;
      // nástupnou hranou
      this.labAl1NH.Text = this.labAl2NH.Text = Localization.Texts.UCDeviceSettings.labNH;
      // sestupnou hranou
      this.labAl1SH.Text = this.labAl2SH.Text = Localization.Texts.UCDeviceSettings.labSH;
      // wait time
      this.labWaitTime1.Text = this.labWaitTime2.Text = Localization.Texts.UCDeviceSettings.labWaitTime;
      // go time
      this.labGoTime1.Text = this.labGoTime2.Text = Localization.Texts.UCDeviceSettings.labGoTime;
      // zasílat SMS při alarmu
      this.chbAl1Notify.Text = this.chbAl2Notify.Text = Localization.Texts.UCDeviceSettings.chbAlXNotify;
      this.chbAl2Penzion.Text = Localization.Texts.UCDeviceSettings.chbAl2Penzion;
      // výchozí oprávnění:
      this.labPermissions.Text = Localization.Texts.UCDeviceSettings.labPermissions;
      // oprávnění pro:
      this.labOutputs.Text = Localization.Texts.UCDeviceSettings.labOutputs;
      this.labGroup.Text = Localization.Texts.UCDeviceSettings.labGroup;
      // The permission captions come from the phone list detail panel texts, so both pages use the
      // same wording.
      this.chbPerm0.Text = Localization.Texts.UCPhoneList.DetailPanel.Permissions.chbPerm0;
      this.chbPerm1.Text = Localization.Texts.UCPhoneList.DetailPanel.Permissions.chbPerm1;
      this.chbPerm2.Text = Localization.Texts.UCPhoneList.DetailPanel.Permissions.chbPerm2;
      this.chbPerm3.Text = Localization.Texts.UCPhoneList.DetailPanel.Permissions.chbPerm3;
      this.snudValidity.Caption = Localization.Texts.UCDeviceSettings.snudValidity;
      this.lbDays.Text = Localization.Texts.UCDeviceSettings.lbDays;
      
      // The group names are rebuilt here so they follow the current language.
      UpdateGroupList();

      this.labRe1.Text = Localization.Texts.UCDeviceSettings.labRe1;
      this.labRe2.Text = Localization.Texts.UCDeviceSettings.labRe2;
      this.labAlRecovery.Text = Localization.Texts.UCDeviceSettings.labAlRecovery;
      this.labAlRingBack.Text = Localization.Texts.UCDeviceSettings.labAlRingBack;
      this.butMP.Text = Localization.Texts.UCDeviceSettings.butMP;
      this.butSyncTime.Text = Localization.Texts.UCDeviceSettings.butSyncTime;
      // informovat vlastníka při odpojení napájení
      this.chbSMSOnPowerDown.Text = Localization.Texts.UCDeviceSettings.chbSMSOnPowerDown;
      this.chbRingOnPowerDown.Text = Localization.Texts.UCDeviceSettings.chbRingOnPowerDown;
      // při vypnutí
      this.chbSMSOnTurnOff.Text = Localization.Texts.UCDeviceSettings.chbSMSOnTurnOff;
      // informovat vlastníka při obnovení napájení
      this.chbSMSOnPowerRecovery.Text = Localization.Texts.UCDeviceSettings.chbSMSOnPowerRecovery;
      // informovat vlastníka při zapnutí
      this.chbSMSOnTurnOn.Text = Localization.Texts.UCDeviceSettings.chbSMSOnTurnOn;
      // informovat vlastníka po
      this.labPowerDownTimeout.Text = Localization.Texts.UCDeviceSettings.labPowerDownTimeout;
      // Interval zvonění při výpadku napájení
      this.labPowerDownRingInterval.Text = Localization.Texts.UCDeviceSettings.labPowerDownRingInterval;
      // Zamezit zapínání při podpětí po:
      this.labTurnOffTimeout.Text = Localization.Texts.UCDeviceSettings.labTurnOffTimeout;
      // Napětí podpětí (varuj před zapnutím)
      this.labTurnOffVoltage.Text = Localization.Texts.UCDeviceSettings.labTurnOffVoltage;
      // synchronizovat hodiny dle času v SMS
      this.chbTimeOnSMS.Text = Localization.Texts.UCDeviceSettings.chbTimeOnSMS;
      this.chbHostileMode.Text = Localization.Texts.UCDeviceSettings.chbHostileMode;
      this.chbDisarmAlarmByOpen.Text = Localization.Texts.UCDeviceSettings.chbDisarmAlarmByOpen;
      this.chbSafeRe2Only.Text = Localization.Texts.UCDeviceSettings.chbSafeRe2Only;

      //relé pulz
      foreach (Control UC in nudRe1.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttReX);
      // Tooltips go on each child of the spinner, its edit box and arrow buttons, because the
      // mouse is over those children rather than the spinner itself.
      foreach (Control UC in nudRe2.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttReX);

      //alarm 1 and 2 - enabled
      ttBase.SetToolTip(chbAl1Enabled, Localization.Texts.UCDeviceSettings.ToolTips.ttAlEnabled);
      ttBase.SetToolTip(chbAl2Enabled, Localization.Texts.UCDeviceSettings.ToolTips.ttAlEnabled);
      ttBase.SetToolTip(chbAl2Penzion, Localization.Texts.UCDeviceSettings.ToolTips.ttPenEnabled);

      //alarm 1-2 - cas cekani
      foreach (Control UC in nudAl1waitTime.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttAlWaitTime);
      foreach (Control UC in nudAl2waitTime.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttAlWaitTime);

      //alam 1-2 - cas sireni
      foreach (Control UC in nudAl1goTime.Controls)
        ttBase.SetToolTip(UC, string.Format(Localization.Texts.UCDeviceSettings.ToolTips.ttAlGoTime, 1));
      // The go-time tooltip is a format string filled with the alarm number, 1 or 2.
      foreach (Control UC in nudAl2goTime.Controls)
        ttBase.SetToolTip(UC, string.Format(Localization.Texts.UCDeviceSettings.ToolTips.ttAlGoTime, 2));

      //alarm 1-2 - SMS
      ttBase.SetToolTip(chbAl1Notify, Localization.Texts.UCDeviceSettings.ToolTips.ttNotify);
      ttBase.SetToolTip(chbAl2Notify, Localization.Texts.UCDeviceSettings.ToolTips.ttNotify);

      //alarm 2 - alarm 1
      ttBase.SetToolTip(chbAl2Al1, Localization.Texts.UCDeviceSettings.ToolTips.ttAl2Al1);

      //alarm 1 - ascent
      ttBase.SetToolTip(labAl1NH, Localization.Texts.UCDeviceSettings.ToolTips.ttAscent);
      // The rising-edge tooltip goes on the _on buttons and the falling-edge tooltip on the _off
      // buttons. This matches the bits that the getter reads from the _on buttons.
      ttBase.SetToolTip(rbAl1In1_on, Localization.Texts.UCDeviceSettings.ToolTips.ttAscent);
      ttBase.SetToolTip(rbAl1In2_on, Localization.Texts.UCDeviceSettings.ToolTips.ttAscent);
      ttBase.SetToolTip(rbAl1In3_on, Localization.Texts.UCDeviceSettings.ToolTips.ttAscent);

      //alarm 2 - ascent
      ttBase.SetToolTip(labAl2NH, Localization.Texts.UCDeviceSettings.ToolTips.ttAscent);
      ttBase.SetToolTip(rbAl2In1_on, Localization.Texts.UCDeviceSettings.ToolTips.ttAscent);
      ttBase.SetToolTip(rbAl2In2_on, Localization.Texts.UCDeviceSettings.ToolTips.ttAscent);

      //alarm 1 - descent
      ttBase.SetToolTip(labAl1SH, Localization.Texts.UCDeviceSettings.ToolTips.ttDescent);
      ttBase.SetToolTip(rbAl1In1_off, Localization.Texts.UCDeviceSettings.ToolTips.ttDescent);
      ttBase.SetToolTip(rbAl1In2_off, Localization.Texts.UCDeviceSettings.ToolTips.ttDescent);
      ttBase.SetToolTip(rbAl1In3_off, Localization.Texts.UCDeviceSettings.ToolTips.ttDescent);

      //alarm 2 - descent
      ttBase.SetToolTip(labAl2SH, Localization.Texts.UCDeviceSettings.ToolTips.ttDescent);
      ttBase.SetToolTip(rbAl2In1_off, Localization.Texts.UCDeviceSettings.ToolTips.ttDescent);
      ttBase.SetToolTip(rbAl2In2_off, Localization.Texts.UCDeviceSettings.ToolTips.ttDescent);

      //alarm common - alarm recovery and ringback
      foreach (Control UC in nudAlRecovery.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttAlRecovery);
      foreach (Control UC in nudAlRingBack.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttAlRingBack);

      //backup power - switch SMS
      ttBase.SetToolTip(chbSMSOnTurnOn, Localization.Texts.UCDeviceSettings.ToolTips.ttSMSOnTurnOn);
      ttBase.SetToolTip(chbSMSOnPowerDown, Localization.Texts.UCDeviceSettings.ToolTips.ttSMSOnPowerDown);
      ttBase.SetToolTip(chbRingOnPowerDown, Localization.Texts.UCDeviceSettings.ToolTips.ttRingOnPowerDown);
      ttBase.SetToolTip(chbSMSOnTurnOff, Localization.Texts.UCDeviceSettings.ToolTips.ttSMSOnTurnOff);
      ttBase.SetToolTip(chbSMSOnPowerRecovery, Localization.Texts.UCDeviceSettings.ToolTips.ttSMSOnPowerRecovery);
      foreach (Control UC in nudPowerDownTimeout.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttPowerDownTimeout);
      foreach (Control UC in nudPowerDownRingInterval.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttPowerDownRingInterval);
      foreach (Control UC in nudTurnOffTimeout.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttTurnOffTimeout);
      foreach (Control UC in nudTurnOffVoltage.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttVoltage);

      //powers - validity
      foreach (Control UC in snudValidity.Controls)
        ttBase.SetToolTip(UC, Localization.Texts.UCDeviceSettings.ToolTips.ttValidity);

      //other settings - mp, sync, sms
      ttBase.SetToolTip(butMP, Localization.Texts.UCDeviceSettings.ToolTips.ttMP);
      ttBase.SetToolTip(butSyncTime, Localization.Texts.UCDeviceSettings.ToolTips.ttSync);
      ttBase.SetToolTip(chbTimeOnSMS, Localization.Texts.UCDeviceSettings.ToolTips.ttSyncOnSMS);
      ttBase.SetToolTip(chbHostileMode, Localization.Texts.UCDeviceSettings.ToolTips.ttHostileMode);
      ttBase.SetToolTip(chbDisarmAlarmByOpen, Localization.Texts.UCDeviceSettings.ToolTips.ttDisarmAlarmByOpen);
      ttBase.SetToolTip(chbSafeRe2Only, Localization.Texts.UCDeviceSettings.ToolTips.ttSafeRe2Only);
    }

    /// <summary>
    /// Fills the combo with the four group names and keeps the previous selection index. Clearing
    /// the list resets the selection to -1, so the old index is saved first.
    /// </summary>
    public void UpdateGroupList()
    {
      int oldIndex = cbGroup.SelectedIndex;
      cbGroup.Items.Clear();
      for (int i = 0; i < Memory.Calendar.COUNT_GROUPS; ++i)
      {
        // Item i is the name for group index i, so the list index equals the group number packed
        // into PensionPermission.
        cbGroup.Items.Add(GetGroupName(i));
      }
      // The flag marks the reselection as coming from code, so handlers that check it can tell it
      // apart from a user change.
      ChangeBySystem = true;
      // On the first call oldIndex is -1, and setting -1 leaves the combo with no selection
      // instead of failing.
      cbGroup.SelectedIndex = oldIndex;
      ChangeBySystem = false;
    }

    public override void Save()
    {
      // The settings are written synchronously while the progress loader is shown, and an app
      // event is logged afterwards.
      Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.DeviceSettings_Save]);
      // Settings is read at this point, so the struct reflects the controls as they are now,
      // together with the bit byte kept from the last load.
      this.device.DeviceSettings_Set(this.Settings);
      Loader.Hide();
      OperationDone();
      AddAppEvent(Memory.Events.AppEventList.APP_DEVSETTINGS_CHANGED);
    }
    #endregion

    #region Methods
    /// <summary>
    /// Enables each panel from its controlling checkbox. This mirrors the individual CheckedChanged
    /// handlers, so if the rules change they must be kept in step in both places.
    /// </summary>
    private void SetFormDependency()
    {
      panAl1.Enabled = chbAl1Enabled.Checked;
      panAl2.Enabled = chbAl2Enabled.Checked;
      panPenzion.Enabled = chbAl2Penzion.Checked;
      
      // Alarm 2 can only follow alarm 1 while alarm 1 is enabled.
      chbAl2Al1.Enabled = chbAl1Enabled.Checked;

      pan1_1.Enabled = chbAl1In1.Checked;
      pan1_2.Enabled = chbAl1In2.Checked;
      pan1_3.Enabled = chbAl1In3.Checked;
      
      pan2_1.Enabled = chbAl2In1.Checked;
      pan2_2.Enabled = chbAl2In2.Checked;

      // Shared alarm times matter only while at least one alarm is enabled.
      gbAlarmCommon.Enabled = chbAl1Enabled.Checked || chbAl2Enabled.Checked;

    }

    /// <summary>
    /// Each populate reads the device again, so edits not yet saved are replaced.
    /// </summary>
    public override void Populate()
    {
      // Settings are read from the device before the base populate runs.
      LoadSettings();
      base.Populate();
    }

    /// <summary>
    /// Shared by Populate and the Reload button. It shows the loader around a single read call.
    /// </summary>
    private void LoadSettings()
    {
      Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.DeviceSettings_Load]);
      TelnoZo.GSMCommCore.Protocol.DeviceSettings ds = new TelnoZo.GSMCommCore.Protocol.DeviceSettings();
      // The device fills the struct passed by reference. It is assigned to the Settings property
      // only after the loader is hidden.
      this.device.DeviceSettings_Get(ref ds);
      Loader.Hide();
      // The setter also runs the CheckedChanged handlers and SetFormDependency, so the panel
      // states follow the loaded values.
      Settings = ds;
      OperationDone();
    }

    #endregion

    #region EventHandlers
    /// <summary>
    /// Drops unsaved edits by reading the device again. Unlike Populate, it skips base.Populate.
    /// </summary>
    private void butReload_Click(object sender, EventArgs e)
    {
      LoadSettings();
    }
        
    /// <summary>
    /// Shows FPassSet for the same device and loader and disposes it afterwards.
    /// </summary>
    private void butMP_Click(object sender, EventArgs e)
    {
      FPassSet fmp = new FPassSet(device, Loader);
      // The dialog opens only when the form reports that it initialized correctly. OperationDone
      // is called in either case.
      if (fmp.InitOK) fmp.ShowDialog();
      OperationDone();
      // Disposed here because a form shown with ShowDialog is not disposed when it closes.
      fmp.Dispose();
    }

    private void butSyncTime_Click(object sender, EventArgs e)
    {
      // Sends the local time of this PC.
      this.device.Time_Set(DateTime.Now);
      OperationDone();
    }

    /// <summary>
    /// Runs only the resets ticked in the dialog, in a fixed order. Each reset is its own device
    /// operation with its own progress caption.
    /// </summary>
    private void butFactory_Click(object sender, EventArgs e)
    {
      FFactoryReload fcr = new FFactoryReload();
      // Any result other than OK, such as Cancel or closing the dialog, ends here with nothing
      // reset.
      if (fcr.ShowDialog() != DialogResult.OK) return;
      if (fcr.ResetPermissions)
      {
        // Each selected reset gets its own loader display and OperationDone call, so one dialog
        // can trigger up to five device operations.
        Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Permissions_Save]);
        device.ResetPermissions();
        Loader.Hide();
        OperationDone();
      }
      if (fcr.ResetCredits)
      {
        Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Credit_Save]);
        device.ResetCredits();
        Loader.Hide();
        OperationDone();
      }
      if (fcr.ResetValidities)
      {
        Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Validity_Save]);
        device.ResetValidities();
        Loader.Hide();
        OperationDone();
      }
      if (fcr.ResetCalendar)
      {
        Loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Calendar_Save]);
        device.ResetCalendar();
        Loader.Hide();
        OperationDone();
      }
      if (fcr.ResetDeviceSettings)
      {
        // After the system values are reset on the device, the page loads the factory defaults and
        // saves them, so the device and the form end up with the same values.
        device.ResetSystemValues();
        // The defaults pass through the setter, which also runs the handlers and
        // SetFormDependency, so the panels match the defaults before they are saved.
        Settings = TelnoZo.GSMCommCore.Protocol.DeviceSettings.FactoryDefaults;
        // Save shows its own loader and logs the settings-changed event, so this branch needs no
        // loader of its own.
        Save();
      }
    }

    /// <summary>
    /// Each of the five input handlers enables the edge-choice panel of one input only while that
    /// input is used.
    /// </summary>
    private void chbAl1In1_CheckedChanged(object sender, EventArgs e)
    {
      pan1_1.Enabled = chbAl1In1.Checked;
    }

    private void chbAl1In2_CheckedChanged(object sender, EventArgs e)
    {
      pan1_2.Enabled = chbAl1In2.Checked;
    }

    private void chbAl1In3_CheckedChanged(object sender, EventArgs e)
    {
      pan1_3.Enabled = chbAl1In3.Checked;
    }

    private void chbAl2In1_CheckedChanged(object sender, EventArgs e)
    {
      pan2_1.Enabled = chbAl2In1.Checked;
    }

    private void chbAl2In2_CheckedChanged(object sender, EventArgs e)
    {
      pan2_2.Enabled = chbAl2In2.Checked;
    }

    private void chbAl1Enabled_CheckedChanged(object sender, EventArgs e)
    {
      panAl1.Enabled = chbAl1Enabled.Checked;
      gbAlarmCommon.Enabled = chbAl1Enabled.Checked || chbAl2Enabled.Checked;
      if (chbAl1Enabled.Checked)
      {
        // Only re-enables the link. A check that was cleared earlier is not restored.
        chbAl2Al1.Enabled = true;
      }
      else
      {
        // When alarm 1 is turned off, the link from alarm 2 is both cleared and locked, so the
        // 0x04 bit is never sent without alarm 1.
        chbAl2Al1.Checked = chbAl2Al1.Enabled = false;
      }
    }

    private void chbAl2Enabled_CheckedChanged(object sender, EventArgs e)
    {
      panAl2.Enabled = chbAl2Enabled.Checked;
      gbAlarmCommon.Enabled = chbAl1Enabled.Checked || chbAl2Enabled.Checked;
      // Alarm 2 and guest-house mode exclude each other. Either one takes over IN3, so alarm 1
      // loses IN3 while one of them is on.
      if (chbAl2Enabled.Checked)
      {
        // Unchecking guest-house mode runs its handler, whose else branch re-enables IN3. The next
        // line therefore runs after it and locks IN3 again.
        chbAl2Penzion.Checked = false;
        // The chained assignment runs right to left: pan1_3 is disabled, then IN3 is disabled,
        // then IN3 is unchecked. Unchecking also fires IN3's own handler, which disables pan1_3 as
        // well.
        chbAl1In3.Checked = chbAl1In3.Enabled = pan1_3.Enabled = false;
      }
      else
        chbAl1In3.Enabled = true;
    }

    private void chbAl2Penzion_CheckedChanged(object sender, EventArgs e)
    {
      panAl2.Enabled = chbAl2Enabled.Checked;
      panPenzion.Enabled = chbAl2Penzion.Checked;
      if (chbAl2Penzion.Checked)
      {
        // This is the reverse side of the mutual exclusion. Unchecking one box fires the other
        // box's handler, and because that call is an uncheck it does not cascade back.
        chbAl2Enabled.Checked = false;
        // If alarm 2 was on, unchecking it ran that handler's else branch and re-enabled IN3. This
        // line comes after that call, so IN3 ends cleared and locked.
        chbAl1In3.Checked = chbAl1In3.Enabled = pan1_3.Enabled = false;
      }
      else
        chbAl1In3.Enabled = true;
    }

    /// <summary>
    /// Ringing on power loss depends on the power-down SMS, so it is cleared when the SMS is turned
    /// off.
    /// </summary>
    private void chbSMSOnPowerDown_CheckedChanged(object sender, EventArgs e)
    {
      // Unchecking ringing here runs its handler, which zeroes the interval and disables the
      // interval panel.
      chbRingOnPowerDown.Enabled = chbSMSOnPowerDown.Checked;
      if (!chbSMSOnPowerDown.Checked)
        chbRingOnPowerDown.Checked = false;
    }

    /// <summary>
    /// Both branches keep Value at or above Minimum at every step, because NumericUpDown throws
    /// when Value is set below Minimum.
    /// </summary>
    private void chbRingOnPowerDown_CheckedChanged(object sender, EventArgs e)
    {
      if (chbRingOnPowerDown.Checked)
      {
        // The value is set before the minimum is raised. If the minimum were raised first, a value
        // of 0 could be below it at the moment of the change.
        nudPowerDownRingInterval.Value = 5;
        nudPowerDownRingInterval.Minimum = 5;
      }
      else
      {
        // The minimum is lowered before the value is set to 0, because a value of 0 is rejected
        // while the minimum is still 5.
        nudPowerDownRingInterval.Minimum = 0;
        nudPowerDownRingInterval.Value = 0;
      }
      // Disabling the panel stops the interval from being edited while ringing is off, so the
      // getter sends 0 for it then.
      panPowerDownRing.Enabled = chbRingOnPowerDown.Checked;
    }

    private void butSave_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Keystrokes on the Save button are collected. Typing the three-character sequence opens the
      // extra dialog. The buffer is never cleared, so the check looks only at the last three
      // characters.
      keyBuff += e.KeyChar;
      if (keyBuff.Length >= 3 && keyBuff.Substring(keyBuff.Length - 3, 3) == "dma")
      {
        //password for DMA
        fdma = new FDMA(device);
        // Shown modally. The field keeps the instance that was created last.
        fdma.ShowDialog();
      }
    }

    /// <summary>
    /// Assigned only in butSave_KeyPress, each time the sequence matches.
    /// </summary>
    private FDMA fdma;
    #endregion
  }

}
