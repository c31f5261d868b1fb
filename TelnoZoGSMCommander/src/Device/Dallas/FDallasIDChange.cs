/*
 * Edits one Dallas chip entry, made of an index, an ID and a name, in a modal dialog. The
 * ChipItemData setter fills the fields, and ChipID converts between the 12 hex digits shown in
 * tbNumber and the stored ID string, whose bytes run in reverse order with FF padding. Save checks
 * field lengths, then, if a device is present, asks its database about duplicates before closing
 * with OK. ActivateReadingFeature starts a 2 s timer whose ticks replace the ID with any chip the
 * device reads, and closing the form stops it. ChipItemData must be set before reading starts or
 * Save is pressed, because both parse tbIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.GSMCommander.Controls;
using TelnoZo.GSMCommander.Localization;
using Buttons = TelnoZo.GSMCommander.Localization.Texts.Buttons;
using FDallasIDChangeTexts = TelnoZo.GSMCommander.Localization.Texts.UCDallas.FDallasIDChange;

namespace TelnoZo.GSMCommander.Device.Dallas {
    /// <summary>
    /// Summary description for FDallasIDChange.
    /// </summary>
    public class FDallasIDChange : FBaseForm, ILocalizable {
        private Button butCancel;
        private Button butSave;
        private PictureBox pictureBox1;
        /// <summary>
        /// Disabled, and ChipID never reads its text: the getter always writes FF for the family
        /// byte.
        /// </summary>
        private TBNumber tbFamily;
        /// <summary>
        /// Disabled; its default "xx" passes the length check, and ChipID writes FF in its place.
        /// </summary>
        private TBNumber tbCRC;
        private TBNumber tbNumber;
        private Label labName;
        private TextBox tbName;
        /// <summary>
        /// Disabled; holds the entry index as decimal text, filled only by the ChipItemData setter.
        /// </summary>
        private TextBox tbIndex;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Polls the device every 2000 ms while enabled; only ActivateReadingFeature turns it on.
        /// </summary>
        private System.Timers.Timer timerReadChip;
        private System.ComponentModel.Container components;
        
        /// <summary>
        /// Default form constructor
        /// </summary>
        public FDallasIDChange() {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into the controls created there.
            Localize(false);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="device">GSMDevice ownership</param>
        /// <param name="loader">Window ownership</param>
        public FDallasIDChange(GSMDevice device, FLoader loader) : base(device, loader) {
            InitializeComponent();
            // Same order as the parameterless constructor: controls first, then localized texts.
            Localize(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FDallasIDChange));
            this.butCancel = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbFamily = new TelnoZo.GSMCommander.Controls.TBNumber();
            this.tbCRC = new TelnoZo.GSMCommander.Controls.TBNumber();
            this.tbNumber = new TelnoZo.GSMCommander.Controls.TBNumber();
            this.labName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbIndex = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.timerReadChip = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.timerReadChip)).BeginInit();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
            this.butCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butCancel.Location = new System.Drawing.Point(120, 216);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(84, 26);
            this.butCancel.TabIndex = 600;
            this.butCancel.Text = "butCancel";
            // 
            // butSave
            // 
            this.butSave.Image = ((System.Drawing.Image)(resources.GetObject("butSave.Image")));
            this.butSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butSave.Location = new System.Drawing.Point(24, 216);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(84, 26);
            this.butSave.TabIndex = 500;
            this.butSave.Text = "butSave";
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(24, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(184, 176);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // tbFamily
            // 
            this.tbFamily.AllowHex = true;
            this.tbFamily.Enabled = false;
            this.tbFamily.ErrorMessage = "Pole musí obsahovat čísla v rozsahu 0-F";
            this.tbFamily.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbFamily.Location = new System.Drawing.Point(140, 80);
            this.tbFamily.Max = 0;
            this.tbFamily.MaxLength = 2;
            this.tbFamily.Min = 0;
            this.tbFamily.Name = "tbFamily";
            this.tbFamily.Size = new System.Drawing.Size(32, 26);
            this.tbFamily.TabIndex = 7;
            this.tbFamily.Text = "01";
            this.tbFamily.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbCRC
            // 
            this.tbCRC.AllowHex = true;
            this.tbCRC.Enabled = false;
            this.tbCRC.ErrorMessage = "Pole musí obsahovat čísla v rozsahu 0-F";
            this.tbCRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCRC.Location = new System.Drawing.Point(60, 80);
            this.tbCRC.Max = 0;
            this.tbCRC.MaxLength = 2;
            this.tbCRC.Min = 0;
            this.tbCRC.Name = "tbCRC";
            this.tbCRC.Size = new System.Drawing.Size(32, 26);
            this.tbCRC.TabIndex = 7;
            this.tbCRC.Text = "xx";
            this.tbCRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbNumber
            // 
            this.tbNumber.AllowHex = true;
            this.tbNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbNumber.ErrorMessage = "Pole musí obsahovat čísla v rozsahu 0-F";
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNumber.Location = new System.Drawing.Point(60, 112);
            this.tbNumber.Max = 0;
            this.tbNumber.MaxLength = 12;
            this.tbNumber.Min = 0;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(112, 22);
            this.tbNumber.TabIndex = 7;
            this.tbNumber.Text = "000005A0347D";
            this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labName
            // 
            this.labName.Location = new System.Drawing.Point(8, 192);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(52, 20);
            this.labName.TabIndex = 601;
            this.labName.Text = "labName";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(60, 188);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(156, 20);
            this.tbName.TabIndex = 602;
            this.tbName.Text = "";
            // 
            // tbIndex
            // 
            this.tbIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIndex.Enabled = false;
            this.tbIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbIndex.Location = new System.Drawing.Point(8, 8);
            this.tbIndex.Name = "tbIndex";
            this.tbIndex.Size = new System.Drawing.Size(36, 21);
            this.tbIndex.TabIndex = 603;
            this.tbIndex.Text = "";
            this.tbIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timerReadChip
            // 
            this.timerReadChip.Interval = 2000;
            this.timerReadChip.SynchronizingObject = this;
            this.timerReadChip.Elapsed += new System.Timers.ElapsedEventHandler(this.timerReadChip_Elapsed);
            // 
            // FDallasIDChange
            // 
            this.AcceptButton = this.butSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(226, 247);
            this.Controls.Add(this.tbIndex);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbFamily);
            this.Controls.Add(this.tbCRC);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FDallasIDChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FDallasIDChange";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FDallasIDChange_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.timerReadChip)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Dallas chip ID property
        /// </summary>
        public string ChipID {
            // Reverses the byte order of the 12 hex digits and appends FFFF. For example,
            // "000005A0347D" gives "7D34A0050000FFFF". Substring throws if tbNumber holds fewer
            // than 12 characters, so CheckFormData must pass first.
            get { 
                // The loop walks tbNumber from its last byte to its first, so i = 0 takes
                // characters 10-11.
                string tmp = "";
                for(int i = 0; i < 6; i++)
                    tmp += tbNumber.Text.Substring((5-i)*2,2);
                tmp += "FF"; // CRC
                tmp += "FF"; // Dallas family code
                return tmp;
            }
            set {
                // Cleared first because the loop below appends with +=.
                tbNumber.Text = "";
                // Takes the first six bytes in reverse order and ignores the rest, so
                // "7D34A0050000FFFF" gives back "000005A0347D". value needs at least 12
                // characters.
                for(int i = 10; i >= 0; i -= 2)
                    tbNumber.Text  += value.Substring(i, 2);
            }
        }

        /// <summary>
        /// Dallas chip data structure propery
        /// </summary>
        public DallasChipItem ChipItemData {
            get {
                DallasChipItem tmp = new DallasChipItem();
                // tbIndex starts empty, and Convert.ToInt32 throws FormatException on an empty
                // string, so the setter must fill it first.
                tmp.Index = Convert.ToInt32(tbIndex.Text);
                // Goes through the ChipID getter, so tbNumber must hold exactly 12 characters
                // here.
                tmp.ChipID = ChipID;
                tmp.Name = tbName.Text;
                return tmp;
            }
            set {
                // Written first; the getter and the timer tick both parse this text back with
                // Convert.ToInt32.
                tbIndex.Text = value.Index.ToString();
                ChipID = value.ChipID;
                tbName.Text = value.Name;
            }
        }

        /// <summary>
        /// Check data on form
        /// </summary>
        private bool CheckFormData {
            get {
                // Clears old markers first. Checks stop at the first failing field, so only one
                // error shows at a time.
                errorProvider1.SetError(tbCRC, "");
                errorProvider1.SetError(tbFamily, "");
                errorProvider1.SetError(tbNumber, "");
                
                // Only lengths are checked here, not which characters the fields contain.
                if(tbCRC.Text.Length != 2) {
                    errorProvider1.SetError(tbCRC, FDallasIDChangeTexts.errLen);
                    return false;
                }

                if(tbFamily.Text.Length != 2) {
                    errorProvider1.SetError(tbFamily, FDallasIDChangeTexts.errLen);
                    return false;
                }

                if(tbNumber.Text.Length != 12) {
                    errorProvider1.SetError(tbNumber, FDallasIDChangeTexts.errLen);
                    return false;
                }
                
                return true;
            }
        }

        #region ILocalizable Members

        /// <summary>
        /// Localize resources
        /// </summary>
        /// <param name="localizeChildren">Localize for child controls</param>
        public override void Localize(bool localizeChildren) {
            // Replaces designer placeholder texts such as "butSave" and "labName" with localized
            // strings; localizeChildren is not consulted.
            Text = FDallasIDChangeTexts.FormName;
            labName.Text = FDallasIDChangeTexts.LabName;
            butCancel.Text = Buttons.butCancel;
            butSave.Text = Buttons.butSave;
        }

        #endregion

        #region FBaseForm Members

        /// <summary>
        /// Tab control title
        /// </summary>
        public override string Title {
            // Returns the caption, so after Localize the title is the localized FormName.
            get { return Text; }
        }
        #endregion

        /// <summary>
        /// Save chip data
        /// </summary>
        private void butSave_Click(object sender, EventArgs e) {
            // This must run before ChipItemData, because the ChipID getter needs 12 digits.
            if(!CheckFormData)
                return;
   
            // The duplicate check is skipped without a device. On a duplicate the dialog stays
            // open, since butSave has no DialogResult of its own.
            if(device != null  && device.Database.CheckForDuplicity(ChipItemData)) {
                // The message box is owned by this dialog, so it stays in front of it.
                MessageBox.Show(this, FDallasIDChangeTexts.DuplicityCheckDialog.Message, FDallasIDChangeTexts.DuplicityCheckDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Setting DialogResult to OK is what lets the caller's ShowDialog report a save;
            // Cancel comes from butCancel's own DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void timerReadChip_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            byte[] ID;
            // SynchronizingObject is this form, so this runs on the UI thread. It keeps the
            // current index and name and replaces only the ID.
            if(device != null && device.Mode == EMode.Online && device.DallasRead_GetChip(out ID) > 0) {
                // Parsing tbIndex throws if ChipItemData was never set before reading was
                // activated.
                ChipItemData = new DallasChipItem(Convert.ToInt32(tbIndex.Text), ID, tbName.Text);
                // Re-arms reading so the next 2 s tick can pick up another chip.
                device.DallasRead_Enable();
            }
        }

        /// <summary>
        /// Activate feature for reading dallas chip IDs
        /// </summary>
        public void ActivateReadingFeature() {
            // Without a device, or when not online, nothing happens and no polling starts.
            if(device != null && device.Mode == EMode.Online) {
                int ret = device.DallasRead_Enable();
                // Errors.IsError judges the return code of DallasRead_Enable; on an error
                // OperationDone is called.
                if(Errors.IsError(ret))
                    OperationDone();
                timerReadChip.Enabled = true;
            }
        }

        /// <summary>
        /// Wired to Closing, so it also runs when the dialog closes through Cancel or Save.
        /// </summary>
        private void FDallasIDChange_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stops polling so no tick reaches the device or the controls after the dialog closes.
            timerReadChip.Enabled = false;
        }
    }
}
