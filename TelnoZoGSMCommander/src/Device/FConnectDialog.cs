/*
 * Modal dialog that chooses between online work on a COM port and offline work with the database
 * file. Port maps the port combobox to a 1-based port number, and Online maps to the pair of radio
 * buttons. One CheckedChanged handler, shared by both radio buttons, enables the port controls in
 * online mode and the database label in offline mode. Connect sets DialogResult to OK and closes;
 * Cancel returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Buttons = TelnoZo.GSMCommander.Localization.Texts.Buttons;
using Texts = TelnoZo.GSMCommander.Localization.Texts;
using TelnoZo.GSMCommander.Device.Database;

namespace TelnoZo.GSMCommander.Device
{
	/// <summary>
	/// Dialog choosing between online work on a COM port and offline work with the database file.
	/// </summary>
	public class FConnectDialog : FBaseForm
	{
		#region Designer
		private System.Windows.Forms.ComboBox cbCOM;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butConnect;
		private System.Windows.Forms.Label labPort;
		private System.Windows.Forms.RadioButton rbOnline;
		private System.Windows.Forms.RadioButton rbOffline;
		private System.Windows.Forms.Label labDB;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#endregion Designer
		/// <summary> Constructor </summary>
		public FConnectDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

        public override void Localize(bool localizeChildren)
        {
            this.Text = Texts.FGSMCommander.FConnectDialog.Title;
            labPort.Text = Texts.FGSMCommander.FConnectDialog.labPort;
            rbOffline.Text = Texts.FGSMCommander.FConnectDialog.rbOffline;
            rbOnline.Text = Texts.FGSMCommander.FConnectDialog.rbOnline;
            butConnect.Text = Buttons.butOK;
            butCancel.Text = Buttons.butCancel;
            // Shows the database file name built from DatabaseHandler's name and extension, joined
            // by a dot.
            labDB.Text = DatabaseHandler.DB_Filename + "." + DatabaseHandler.Ext;
            ttBase.SetToolTip(rbOnline, Texts.FGSMCommander.FConnectDialog.ToolTips.ttOnline);
            ttBase.SetToolTip(rbOffline, Texts.FGSMCommander.FConnectDialog.ToolTips.ttOffline);
            ttBase.SetToolTip(cbCOM, Texts.FGSMCommander.FConnectDialog.ToolTips.ttPort);
            ttBase.SetToolTip(labDB, Texts.FGSMCommander.FConnectDialog.ToolTips.ttDB);
            base.Localize(localizeChildren);
        } // Localize

		#endregion Methods

#region Properties
/// <summary>
/// 1-based port number: combobox index 2 gives port 3. With no selection, SelectedIndex is -1, so
/// this returns 0.
/// </summary>
public int Port
{
	get 
	{
		return cbCOM.SelectedIndex +1;
	}
	set 
	{
		// Values outside 1 to the item count are ignored and the current selection stays; with 8
		// items, 9 or 0 changes nothing.
		if (value >= 1 && value <= cbCOM.Items.Count ) cbCOM.SelectedIndex = value -1;
	}
}

public bool Online
{
	get 
	{
		return rbOnline.Checked ;
	}
	set 
	{
		// Checking one radio button unchecks the other, so Online is never true and false at once.
		if (value) 
		{
			rbOnline.Checked = true;
		}
		else
		{
			rbOffline.Checked = true;
		}
	}
}

#endregion

		#region Form Designer
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FConnectDialog));
			this.cbCOM = new System.Windows.Forms.ComboBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.butConnect = new System.Windows.Forms.Button();
			this.labPort = new System.Windows.Forms.Label();
			this.rbOnline = new System.Windows.Forms.RadioButton();
			this.rbOffline = new System.Windows.Forms.RadioButton();
			this.labDB = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.cbCOM.AccessibleDescription = resources.GetString("cbCOM.AccessibleDescription");
			this.cbCOM.AccessibleName = resources.GetString("cbCOM.AccessibleName");
			this.cbCOM.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbCOM.Anchor")));
			this.cbCOM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbCOM.BackgroundImage")));
			this.cbCOM.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbCOM.Dock")));
			this.cbCOM.Enabled = ((bool)(resources.GetObject("cbCOM.Enabled")));
			this.cbCOM.Font = ((System.Drawing.Font)(resources.GetObject("cbCOM.Font")));
			this.cbCOM.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbCOM.ImeMode")));
			this.cbCOM.IntegralHeight = ((bool)(resources.GetObject("cbCOM.IntegralHeight")));
			this.cbCOM.ItemHeight = ((int)(resources.GetObject("cbCOM.ItemHeight")));
			this.cbCOM.Items.AddRange(new object[] {
														 resources.GetString("cbCOM.Items"),
														 resources.GetString("cbCOM.Items1"),
														 resources.GetString("cbCOM.Items2"),
														 resources.GetString("cbCOM.Items3"),
														 resources.GetString("cbCOM.Items4"),
														 resources.GetString("cbCOM.Items5"),
														 resources.GetString("cbCOM.Items6"),
														 resources.GetString("cbCOM.Items7")});
			this.cbCOM.Location = ((System.Drawing.Point)(resources.GetObject("cbCOM.Location")));
			this.cbCOM.MaxDropDownItems = ((int)(resources.GetObject("cbCOM.MaxDropDownItems")));
			this.cbCOM.MaxLength = ((int)(resources.GetObject("cbCOM.MaxLength")));
			this.cbCOM.Name = "cbCOM";
			this.cbCOM.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbCOM.RightToLeft")));
			this.cbCOM.Size = ((System.Drawing.Size)(resources.GetObject("cbCOM.Size")));
			this.cbCOM.TabIndex = ((int)(resources.GetObject("cbCOM.TabIndex")));
			this.cbCOM.Text = resources.GetString("cbCOM.Text");
			this.ttBase.SetToolTip(this.cbCOM, resources.GetString("cbCOM.ToolTip"));
			this.cbCOM.Visible = ((bool)(resources.GetObject("cbCOM.Visible")));
			this.butCancel.AccessibleDescription = resources.GetString("butCancel.AccessibleDescription");
			this.butCancel.AccessibleName = resources.GetString("butCancel.AccessibleName");
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butCancel.Anchor")));
			this.butCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butCancel.BackgroundImage")));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butCancel.Dock")));
			this.butCancel.Enabled = ((bool)(resources.GetObject("butCancel.Enabled")));
			this.butCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butCancel.FlatStyle")));
			this.butCancel.Font = ((System.Drawing.Font)(resources.GetObject("butCancel.Font")));
			this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
			this.butCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butCancel.ImageAlign")));
			this.butCancel.ImageIndex = ((int)(resources.GetObject("butCancel.ImageIndex")));
			this.butCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butCancel.ImeMode")));
			this.butCancel.Location = ((System.Drawing.Point)(resources.GetObject("butCancel.Location")));
			this.butCancel.Name = "butCancel";
			this.butCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butCancel.RightToLeft")));
			this.butCancel.Size = ((System.Drawing.Size)(resources.GetObject("butCancel.Size")));
			this.butCancel.TabIndex = ((int)(resources.GetObject("butCancel.TabIndex")));
			this.butCancel.Text = resources.GetString("butCancel.Text");
			this.butCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butCancel.TextAlign")));
			this.ttBase.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.Visible = ((bool)(resources.GetObject("butCancel.Visible")));
			this.butConnect.AccessibleDescription = resources.GetString("butConnect.AccessibleDescription");
			this.butConnect.AccessibleName = resources.GetString("butConnect.AccessibleName");
			this.butConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butConnect.Anchor")));
			this.butConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butConnect.BackgroundImage")));
			this.butConnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butConnect.Dock")));
			this.butConnect.Enabled = ((bool)(resources.GetObject("butConnect.Enabled")));
			this.butConnect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butConnect.FlatStyle")));
			this.butConnect.Font = ((System.Drawing.Font)(resources.GetObject("butConnect.Font")));
			this.butConnect.Image = ((System.Drawing.Image)(resources.GetObject("butConnect.Image")));
			this.butConnect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butConnect.ImageAlign")));
			this.butConnect.ImageIndex = ((int)(resources.GetObject("butConnect.ImageIndex")));
			this.butConnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butConnect.ImeMode")));
			this.butConnect.Location = ((System.Drawing.Point)(resources.GetObject("butConnect.Location")));
			this.butConnect.Name = "butConnect";
			this.butConnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butConnect.RightToLeft")));
			this.butConnect.Size = ((System.Drawing.Size)(resources.GetObject("butConnect.Size")));
			this.butConnect.TabIndex = ((int)(resources.GetObject("butConnect.TabIndex")));
			this.butConnect.Text = resources.GetString("butConnect.Text");
			this.butConnect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butConnect.TextAlign")));
			this.ttBase.SetToolTip(this.butConnect, resources.GetString("butConnect.ToolTip"));
			this.butConnect.Visible = ((bool)(resources.GetObject("butConnect.Visible")));
			this.butConnect.Click += new System.EventHandler(this.butConnect_Click);
			this.labPort.AccessibleDescription = resources.GetString("labPort.AccessibleDescription");
			this.labPort.AccessibleName = resources.GetString("labPort.AccessibleName");
			this.labPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labPort.Anchor")));
			this.labPort.AutoSize = ((bool)(resources.GetObject("labPort.AutoSize")));
			this.labPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labPort.Dock")));
			this.labPort.Enabled = ((bool)(resources.GetObject("labPort.Enabled")));
			this.labPort.Font = ((System.Drawing.Font)(resources.GetObject("labPort.Font")));
			this.labPort.Image = ((System.Drawing.Image)(resources.GetObject("labPort.Image")));
			this.labPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labPort.ImageAlign")));
			this.labPort.ImageIndex = ((int)(resources.GetObject("labPort.ImageIndex")));
			this.labPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labPort.ImeMode")));
			this.labPort.Location = ((System.Drawing.Point)(resources.GetObject("labPort.Location")));
			this.labPort.Name = "labPort";
			this.labPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labPort.RightToLeft")));
			this.labPort.Size = ((System.Drawing.Size)(resources.GetObject("labPort.Size")));
			this.labPort.TabIndex = ((int)(resources.GetObject("labPort.TabIndex")));
			this.labPort.Text = resources.GetString("labPort.Text");
			this.labPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labPort.TextAlign")));
			this.ttBase.SetToolTip(this.labPort, resources.GetString("labPort.ToolTip"));
			this.labPort.Visible = ((bool)(resources.GetObject("labPort.Visible")));
			this.rbOnline.AccessibleDescription = resources.GetString("rbOnline.AccessibleDescription");
			this.rbOnline.AccessibleName = resources.GetString("rbOnline.AccessibleName");
			this.rbOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbOnline.Anchor")));
			this.rbOnline.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbOnline.Appearance")));
			this.rbOnline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbOnline.BackgroundImage")));
			this.rbOnline.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOnline.CheckAlign")));
			this.rbOnline.Checked = true;
			this.rbOnline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbOnline.Dock")));
			this.rbOnline.Enabled = ((bool)(resources.GetObject("rbOnline.Enabled")));
			this.rbOnline.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbOnline.FlatStyle")));
			this.rbOnline.Font = ((System.Drawing.Font)(resources.GetObject("rbOnline.Font")));
			this.rbOnline.Image = ((System.Drawing.Image)(resources.GetObject("rbOnline.Image")));
			this.rbOnline.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOnline.ImageAlign")));
			this.rbOnline.ImageIndex = ((int)(resources.GetObject("rbOnline.ImageIndex")));
			this.rbOnline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbOnline.ImeMode")));
			this.rbOnline.Location = ((System.Drawing.Point)(resources.GetObject("rbOnline.Location")));
			this.rbOnline.Name = "rbOnline";
			this.rbOnline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbOnline.RightToLeft")));
			this.rbOnline.Size = ((System.Drawing.Size)(resources.GetObject("rbOnline.Size")));
			this.rbOnline.TabIndex = ((int)(resources.GetObject("rbOnline.TabIndex")));
			this.rbOnline.TabStop = true;
			this.rbOnline.Text = resources.GetString("rbOnline.Text");
			this.rbOnline.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOnline.TextAlign")));
			this.ttBase.SetToolTip(this.rbOnline, resources.GetString("rbOnline.ToolTip"));
			this.rbOnline.Visible = ((bool)(resources.GetObject("rbOnline.Visible")));
			this.rbOnline.CheckedChanged += new System.EventHandler(this.rbOnline_CheckedChanged);
			this.rbOffline.AccessibleDescription = resources.GetString("rbOffline.AccessibleDescription");
			this.rbOffline.AccessibleName = resources.GetString("rbOffline.AccessibleName");
			this.rbOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbOffline.Anchor")));
			this.rbOffline.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbOffline.Appearance")));
			this.rbOffline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbOffline.BackgroundImage")));
			this.rbOffline.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOffline.CheckAlign")));
			this.rbOffline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbOffline.Dock")));
			this.rbOffline.Enabled = ((bool)(resources.GetObject("rbOffline.Enabled")));
			this.rbOffline.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbOffline.FlatStyle")));
			this.rbOffline.Font = ((System.Drawing.Font)(resources.GetObject("rbOffline.Font")));
			this.rbOffline.Image = ((System.Drawing.Image)(resources.GetObject("rbOffline.Image")));
			this.rbOffline.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOffline.ImageAlign")));
			this.rbOffline.ImageIndex = ((int)(resources.GetObject("rbOffline.ImageIndex")));
			this.rbOffline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbOffline.ImeMode")));
			this.rbOffline.Location = ((System.Drawing.Point)(resources.GetObject("rbOffline.Location")));
			this.rbOffline.Name = "rbOffline";
			this.rbOffline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbOffline.RightToLeft")));
			this.rbOffline.Size = ((System.Drawing.Size)(resources.GetObject("rbOffline.Size")));
			this.rbOffline.TabIndex = ((int)(resources.GetObject("rbOffline.TabIndex")));
			this.rbOffline.Text = resources.GetString("rbOffline.Text");
			this.rbOffline.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOffline.TextAlign")));
			this.ttBase.SetToolTip(this.rbOffline, resources.GetString("rbOffline.ToolTip"));
			this.rbOffline.Visible = ((bool)(resources.GetObject("rbOffline.Visible")));
			this.rbOffline.CheckedChanged += new System.EventHandler(this.rbOnline_CheckedChanged);
			this.labDB.AccessibleDescription = resources.GetString("labDB.AccessibleDescription");
			this.labDB.AccessibleName = resources.GetString("labDB.AccessibleName");
			this.labDB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labDB.Anchor")));
			this.labDB.AutoSize = ((bool)(resources.GetObject("labDB.AutoSize")));
			this.labDB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labDB.Dock")));
			this.labDB.Enabled = ((bool)(resources.GetObject("labDB.Enabled")));
			this.labDB.Font = ((System.Drawing.Font)(resources.GetObject("labDB.Font")));
			this.labDB.Image = ((System.Drawing.Image)(resources.GetObject("labDB.Image")));
			this.labDB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labDB.ImageAlign")));
			this.labDB.ImageIndex = ((int)(resources.GetObject("labDB.ImageIndex")));
			this.labDB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labDB.ImeMode")));
			this.labDB.Location = ((System.Drawing.Point)(resources.GetObject("labDB.Location")));
			this.labDB.Name = "labDB";
			this.labDB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labDB.RightToLeft")));
			this.labDB.Size = ((System.Drawing.Size)(resources.GetObject("labDB.Size")));
			this.labDB.TabIndex = ((int)(resources.GetObject("labDB.TabIndex")));
			this.labDB.Text = resources.GetString("labDB.Text");
			this.labDB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labDB.TextAlign")));
			this.ttBase.SetToolTip(this.labDB, resources.GetString("labDB.ToolTip"));
			this.labDB.Visible = ((bool)(resources.GetObject("labDB.Visible")));
			this.AcceptButton = this.butConnect;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.butCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butConnect);
			this.Controls.Add(this.labDB);
			this.Controls.Add(this.cbCOM);
			this.Controls.Add(this.labPort);
			this.Controls.Add(this.rbOffline);
			this.Controls.Add(this.rbOnline);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FConnectDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ttBase.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
		}
		
		#endregion Form Designer

		#region Events

		/// <summary>
		/// butConnect has no DialogResult set in InitializeComponent, so OK is set here before
		/// closing.
		/// </summary>
		private void butConnect_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The handler is attached after rbOnline.Checked is set in InitializeComponent, so the
		/// first enabled states come from the resources, not from this method.
		/// </summary>
		private void rbOnline_CheckedChanged(object sender, System.EventArgs e)
		{
			labDB.Enabled = rbOffline.Checked;
			cbCOM.Enabled = rbOnline.Checked;
			labPort.Enabled = rbOnline.Checked;
		}

		#endregion

	}
}
