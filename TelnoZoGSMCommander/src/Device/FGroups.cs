/*
 * Provides a dialog for editing four phonebook group names, with each text box and label paired by
 * index 0 to 3 with an entry of Localization.Texts.FGroups.labGroups. A caller sets GroupNames,
 * shows the form and reads GroupNames back after Save. Save is the AcceptButton, so Enter also
 * triggers it. Cancel is the CancelButton, so Escape or a click closes the form with
 * DialogResult.Cancel without any handler here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TelnoZo.GSMCommander;

namespace TelnoZo.GSMCommander.Device
{
	/// <summary>
	/// Zmeny nazvov skupin telefonnych knih.
	/// </summary>
	public class FGroups : TelnoZo.GSMCommander.FBaseForm
	{
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Label labGroup0;
		private System.Windows.Forms.Label labGroup1;
		private System.Windows.Forms.Label labGroup2;
		private System.Windows.Forms.Label labGroup3;
		/// <summary>
		/// The digit in each text box name is its index in the GroupNames array, in both the getter
		/// and the setter.
		/// </summary>
		private System.Windows.Forms.TextBox tbGroup0;
		private System.Windows.Forms.TextBox tbGroup1;
		private System.Windows.Forms.TextBox tbGroup2;
		private System.Windows.Forms.TextBox tbGroup3;
		private System.Windows.Forms.Button butSave;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FGroups()
		{
			InitializeComponent();

			// Runs after InitializeComponent so the localized texts replace the designer resource
			// texts set there.
			Localize(false);
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer code assigns it, so the null check guards
			// against disposing nothing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Nazvy skupin telefonneho zoznamu.
		/// </summary>
		public string[] GroupNames
		{
			get
			{
				// Returns the box texts as typed, with no fallback, so a box the user cleared
				// comes back as an empty string.
				string[] groupNames = new string[4];
				groupNames[0] = this.tbGroup0.Text;
				groupNames[1] = this.tbGroup1.Text;
				groupNames[2] = this.tbGroup2.Text;
				groupNames[3] = this.tbGroup3.Text;

				return groupNames;
			}
			set
			{
				// An empty or null entry shows the localized default name for that slot, so the
				// setter never leaves a box blank; value must hold at least four entries or
				// indexing throws.
				if (value[0] == null || value[0] == "")
				{
					// For example, value {"Work", "", null, "X"} fills the boxes with Work,
					// default 1, default 2 and X. Reading GroupNames right after returns those
					// shown texts, so the substituted defaults come back as real names rather than
					// empty strings.
					this.tbGroup0.Text = Localization.Texts.FGroups.labGroups[0];
				}
				else
				{
					this.tbGroup0.Text = value[0];
				}
				if (value[1] == null || value[1] == "")
				{
					this.tbGroup1.Text = Localization.Texts.FGroups.labGroups[1];
				}
				else
				{
					this.tbGroup1.Text = value[1];
				}
				if (value[2] == null || value[2] == "")
				{
					this.tbGroup2.Text = Localization.Texts.FGroups.labGroups[2];
				}
				else
				{
					this.tbGroup2.Text = value[2];
				}
				if (value[3] == null || value[3] == "")
				{
					this.tbGroup3.Text = Localization.Texts.FGroups.labGroups[3];
				}
				else
				{
					this.tbGroup3.Text = value[3];
				}
			}
		}

		/// <summary>
		/// Group labels use the same localized texts as the default names the setter falls back to.
		/// </summary>
		public override void Localize(bool localizeChildren)
		{
			// Reads labGroups at indexes 0 to 3, so that text array must hold at least four
			// entries or these lines throw.
			this.Text = Localization.Texts.FGroups.Title;
			this.labGroup0.Text = Localization.Texts.FGroups.labGroups[0];
			this.labGroup1.Text = Localization.Texts.FGroups.labGroups[1];
			this.labGroup2.Text = Localization.Texts.FGroups.labGroups[2];
			this.labGroup3.Text = Localization.Texts.FGroups.labGroups[3];
			
			// The button captions come from the shared Buttons texts rather than from this form's
			// own text set.
			this.butSave.Text = Localization.Texts.Buttons.butSave;
			this.butCancel.Text = Localization.Texts.Buttons.butCancel;

			// The base call comes last so this form's own texts are set before children are
			// handled.
			base.Localize (localizeChildren);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FGroups));
			this.butCancel = new System.Windows.Forms.Button();
			this.tbGroup0 = new System.Windows.Forms.TextBox();
			this.tbGroup1 = new System.Windows.Forms.TextBox();
			this.tbGroup2 = new System.Windows.Forms.TextBox();
			this.tbGroup3 = new System.Windows.Forms.TextBox();
			this.labGroup0 = new System.Windows.Forms.Label();
			this.labGroup1 = new System.Windows.Forms.Label();
			this.labGroup2 = new System.Windows.Forms.Label();
			this.labGroup3 = new System.Windows.Forms.Label();
			this.butSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// butCancel
			// 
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
			// 
			// tbGroup0
			// 
			this.tbGroup0.AccessibleDescription = resources.GetString("tbGroup0.AccessibleDescription");
			this.tbGroup0.AccessibleName = resources.GetString("tbGroup0.AccessibleName");
			this.tbGroup0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbGroup0.Anchor")));
			this.tbGroup0.AutoSize = ((bool)(resources.GetObject("tbGroup0.AutoSize")));
			this.tbGroup0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbGroup0.BackgroundImage")));
			this.tbGroup0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbGroup0.Dock")));
			this.tbGroup0.Enabled = ((bool)(resources.GetObject("tbGroup0.Enabled")));
			this.tbGroup0.Font = ((System.Drawing.Font)(resources.GetObject("tbGroup0.Font")));
			this.tbGroup0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbGroup0.ImeMode")));
			this.tbGroup0.Location = ((System.Drawing.Point)(resources.GetObject("tbGroup0.Location")));
			this.tbGroup0.MaxLength = ((int)(resources.GetObject("tbGroup0.MaxLength")));
			this.tbGroup0.Multiline = ((bool)(resources.GetObject("tbGroup0.Multiline")));
			this.tbGroup0.Name = "tbGroup0";
			this.tbGroup0.PasswordChar = ((char)(resources.GetObject("tbGroup0.PasswordChar")));
			this.tbGroup0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbGroup0.RightToLeft")));
			this.tbGroup0.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbGroup0.ScrollBars")));
			this.tbGroup0.Size = ((System.Drawing.Size)(resources.GetObject("tbGroup0.Size")));
			this.tbGroup0.TabIndex = ((int)(resources.GetObject("tbGroup0.TabIndex")));
			this.tbGroup0.Text = resources.GetString("tbGroup0.Text");
			this.tbGroup0.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbGroup0.TextAlign")));
			this.ttBase.SetToolTip(this.tbGroup0, resources.GetString("tbGroup0.ToolTip"));
			this.tbGroup0.Visible = ((bool)(resources.GetObject("tbGroup0.Visible")));
			this.tbGroup0.WordWrap = ((bool)(resources.GetObject("tbGroup0.WordWrap")));
			// 
			// tbGroup1
			// 
			this.tbGroup1.AccessibleDescription = resources.GetString("tbGroup1.AccessibleDescription");
			this.tbGroup1.AccessibleName = resources.GetString("tbGroup1.AccessibleName");
			this.tbGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbGroup1.Anchor")));
			this.tbGroup1.AutoSize = ((bool)(resources.GetObject("tbGroup1.AutoSize")));
			this.tbGroup1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbGroup1.BackgroundImage")));
			this.tbGroup1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbGroup1.Dock")));
			this.tbGroup1.Enabled = ((bool)(resources.GetObject("tbGroup1.Enabled")));
			this.tbGroup1.Font = ((System.Drawing.Font)(resources.GetObject("tbGroup1.Font")));
			this.tbGroup1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbGroup1.ImeMode")));
			this.tbGroup1.Location = ((System.Drawing.Point)(resources.GetObject("tbGroup1.Location")));
			this.tbGroup1.MaxLength = ((int)(resources.GetObject("tbGroup1.MaxLength")));
			this.tbGroup1.Multiline = ((bool)(resources.GetObject("tbGroup1.Multiline")));
			this.tbGroup1.Name = "tbGroup1";
			this.tbGroup1.PasswordChar = ((char)(resources.GetObject("tbGroup1.PasswordChar")));
			this.tbGroup1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbGroup1.RightToLeft")));
			this.tbGroup1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbGroup1.ScrollBars")));
			this.tbGroup1.Size = ((System.Drawing.Size)(resources.GetObject("tbGroup1.Size")));
			this.tbGroup1.TabIndex = ((int)(resources.GetObject("tbGroup1.TabIndex")));
			this.tbGroup1.Text = resources.GetString("tbGroup1.Text");
			this.tbGroup1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbGroup1.TextAlign")));
			this.ttBase.SetToolTip(this.tbGroup1, resources.GetString("tbGroup1.ToolTip"));
			this.tbGroup1.Visible = ((bool)(resources.GetObject("tbGroup1.Visible")));
			this.tbGroup1.WordWrap = ((bool)(resources.GetObject("tbGroup1.WordWrap")));
			// 
			// tbGroup2
			// 
			this.tbGroup2.AccessibleDescription = resources.GetString("tbGroup2.AccessibleDescription");
			this.tbGroup2.AccessibleName = resources.GetString("tbGroup2.AccessibleName");
			this.tbGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbGroup2.Anchor")));
			this.tbGroup2.AutoSize = ((bool)(resources.GetObject("tbGroup2.AutoSize")));
			this.tbGroup2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbGroup2.BackgroundImage")));
			this.tbGroup2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbGroup2.Dock")));
			this.tbGroup2.Enabled = ((bool)(resources.GetObject("tbGroup2.Enabled")));
			this.tbGroup2.Font = ((System.Drawing.Font)(resources.GetObject("tbGroup2.Font")));
			this.tbGroup2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbGroup2.ImeMode")));
			this.tbGroup2.Location = ((System.Drawing.Point)(resources.GetObject("tbGroup2.Location")));
			this.tbGroup2.MaxLength = ((int)(resources.GetObject("tbGroup2.MaxLength")));
			this.tbGroup2.Multiline = ((bool)(resources.GetObject("tbGroup2.Multiline")));
			this.tbGroup2.Name = "tbGroup2";
			this.tbGroup2.PasswordChar = ((char)(resources.GetObject("tbGroup2.PasswordChar")));
			this.tbGroup2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbGroup2.RightToLeft")));
			this.tbGroup2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbGroup2.ScrollBars")));
			this.tbGroup2.Size = ((System.Drawing.Size)(resources.GetObject("tbGroup2.Size")));
			this.tbGroup2.TabIndex = ((int)(resources.GetObject("tbGroup2.TabIndex")));
			this.tbGroup2.Text = resources.GetString("tbGroup2.Text");
			this.tbGroup2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbGroup2.TextAlign")));
			this.ttBase.SetToolTip(this.tbGroup2, resources.GetString("tbGroup2.ToolTip"));
			this.tbGroup2.Visible = ((bool)(resources.GetObject("tbGroup2.Visible")));
			this.tbGroup2.WordWrap = ((bool)(resources.GetObject("tbGroup2.WordWrap")));
			// 
			// tbGroup3
			// 
			this.tbGroup3.AccessibleDescription = resources.GetString("tbGroup3.AccessibleDescription");
			this.tbGroup3.AccessibleName = resources.GetString("tbGroup3.AccessibleName");
			this.tbGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbGroup3.Anchor")));
			this.tbGroup3.AutoSize = ((bool)(resources.GetObject("tbGroup3.AutoSize")));
			this.tbGroup3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbGroup3.BackgroundImage")));
			this.tbGroup3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbGroup3.Dock")));
			this.tbGroup3.Enabled = ((bool)(resources.GetObject("tbGroup3.Enabled")));
			this.tbGroup3.Font = ((System.Drawing.Font)(resources.GetObject("tbGroup3.Font")));
			this.tbGroup3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbGroup3.ImeMode")));
			this.tbGroup3.Location = ((System.Drawing.Point)(resources.GetObject("tbGroup3.Location")));
			this.tbGroup3.MaxLength = ((int)(resources.GetObject("tbGroup3.MaxLength")));
			this.tbGroup3.Multiline = ((bool)(resources.GetObject("tbGroup3.Multiline")));
			this.tbGroup3.Name = "tbGroup3";
			this.tbGroup3.PasswordChar = ((char)(resources.GetObject("tbGroup3.PasswordChar")));
			this.tbGroup3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbGroup3.RightToLeft")));
			this.tbGroup3.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbGroup3.ScrollBars")));
			this.tbGroup3.Size = ((System.Drawing.Size)(resources.GetObject("tbGroup3.Size")));
			this.tbGroup3.TabIndex = ((int)(resources.GetObject("tbGroup3.TabIndex")));
			this.tbGroup3.Text = resources.GetString("tbGroup3.Text");
			this.tbGroup3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbGroup3.TextAlign")));
			this.ttBase.SetToolTip(this.tbGroup3, resources.GetString("tbGroup3.ToolTip"));
			this.tbGroup3.Visible = ((bool)(resources.GetObject("tbGroup3.Visible")));
			this.tbGroup3.WordWrap = ((bool)(resources.GetObject("tbGroup3.WordWrap")));
			// 
			// labGroup0
			// 
			this.labGroup0.AccessibleDescription = resources.GetString("labGroup0.AccessibleDescription");
			this.labGroup0.AccessibleName = resources.GetString("labGroup0.AccessibleName");
			this.labGroup0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labGroup0.Anchor")));
			this.labGroup0.AutoSize = ((bool)(resources.GetObject("labGroup0.AutoSize")));
			this.labGroup0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labGroup0.Dock")));
			this.labGroup0.Enabled = ((bool)(resources.GetObject("labGroup0.Enabled")));
			this.labGroup0.Font = ((System.Drawing.Font)(resources.GetObject("labGroup0.Font")));
			this.labGroup0.Image = ((System.Drawing.Image)(resources.GetObject("labGroup0.Image")));
			this.labGroup0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup0.ImageAlign")));
			this.labGroup0.ImageIndex = ((int)(resources.GetObject("labGroup0.ImageIndex")));
			this.labGroup0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labGroup0.ImeMode")));
			this.labGroup0.Location = ((System.Drawing.Point)(resources.GetObject("labGroup0.Location")));
			this.labGroup0.Name = "labGroup0";
			this.labGroup0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labGroup0.RightToLeft")));
			this.labGroup0.Size = ((System.Drawing.Size)(resources.GetObject("labGroup0.Size")));
			this.labGroup0.TabIndex = ((int)(resources.GetObject("labGroup0.TabIndex")));
			this.labGroup0.Text = resources.GetString("labGroup0.Text");
			this.labGroup0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup0.TextAlign")));
			this.ttBase.SetToolTip(this.labGroup0, resources.GetString("labGroup0.ToolTip"));
			this.labGroup0.Visible = ((bool)(resources.GetObject("labGroup0.Visible")));
			// 
			// labGroup1
			// 
			this.labGroup1.AccessibleDescription = resources.GetString("labGroup1.AccessibleDescription");
			this.labGroup1.AccessibleName = resources.GetString("labGroup1.AccessibleName");
			this.labGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labGroup1.Anchor")));
			this.labGroup1.AutoSize = ((bool)(resources.GetObject("labGroup1.AutoSize")));
			this.labGroup1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labGroup1.Dock")));
			this.labGroup1.Enabled = ((bool)(resources.GetObject("labGroup1.Enabled")));
			this.labGroup1.Font = ((System.Drawing.Font)(resources.GetObject("labGroup1.Font")));
			this.labGroup1.Image = ((System.Drawing.Image)(resources.GetObject("labGroup1.Image")));
			this.labGroup1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup1.ImageAlign")));
			this.labGroup1.ImageIndex = ((int)(resources.GetObject("labGroup1.ImageIndex")));
			this.labGroup1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labGroup1.ImeMode")));
			this.labGroup1.Location = ((System.Drawing.Point)(resources.GetObject("labGroup1.Location")));
			this.labGroup1.Name = "labGroup1";
			this.labGroup1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labGroup1.RightToLeft")));
			this.labGroup1.Size = ((System.Drawing.Size)(resources.GetObject("labGroup1.Size")));
			this.labGroup1.TabIndex = ((int)(resources.GetObject("labGroup1.TabIndex")));
			this.labGroup1.Text = resources.GetString("labGroup1.Text");
			this.labGroup1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup1.TextAlign")));
			this.ttBase.SetToolTip(this.labGroup1, resources.GetString("labGroup1.ToolTip"));
			this.labGroup1.Visible = ((bool)(resources.GetObject("labGroup1.Visible")));
			// 
			// labGroup2
			// 
			this.labGroup2.AccessibleDescription = resources.GetString("labGroup2.AccessibleDescription");
			this.labGroup2.AccessibleName = resources.GetString("labGroup2.AccessibleName");
			this.labGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labGroup2.Anchor")));
			this.labGroup2.AutoSize = ((bool)(resources.GetObject("labGroup2.AutoSize")));
			this.labGroup2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labGroup2.Dock")));
			this.labGroup2.Enabled = ((bool)(resources.GetObject("labGroup2.Enabled")));
			this.labGroup2.Font = ((System.Drawing.Font)(resources.GetObject("labGroup2.Font")));
			this.labGroup2.Image = ((System.Drawing.Image)(resources.GetObject("labGroup2.Image")));
			this.labGroup2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup2.ImageAlign")));
			this.labGroup2.ImageIndex = ((int)(resources.GetObject("labGroup2.ImageIndex")));
			this.labGroup2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labGroup2.ImeMode")));
			this.labGroup2.Location = ((System.Drawing.Point)(resources.GetObject("labGroup2.Location")));
			this.labGroup2.Name = "labGroup2";
			this.labGroup2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labGroup2.RightToLeft")));
			this.labGroup2.Size = ((System.Drawing.Size)(resources.GetObject("labGroup2.Size")));
			this.labGroup2.TabIndex = ((int)(resources.GetObject("labGroup2.TabIndex")));
			this.labGroup2.Text = resources.GetString("labGroup2.Text");
			this.labGroup2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup2.TextAlign")));
			this.ttBase.SetToolTip(this.labGroup2, resources.GetString("labGroup2.ToolTip"));
			this.labGroup2.Visible = ((bool)(resources.GetObject("labGroup2.Visible")));
			// 
			// labGroup3
			// 
			this.labGroup3.AccessibleDescription = resources.GetString("labGroup3.AccessibleDescription");
			this.labGroup3.AccessibleName = resources.GetString("labGroup3.AccessibleName");
			this.labGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labGroup3.Anchor")));
			this.labGroup3.AutoSize = ((bool)(resources.GetObject("labGroup3.AutoSize")));
			this.labGroup3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labGroup3.Dock")));
			this.labGroup3.Enabled = ((bool)(resources.GetObject("labGroup3.Enabled")));
			this.labGroup3.Font = ((System.Drawing.Font)(resources.GetObject("labGroup3.Font")));
			this.labGroup3.Image = ((System.Drawing.Image)(resources.GetObject("labGroup3.Image")));
			this.labGroup3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup3.ImageAlign")));
			this.labGroup3.ImageIndex = ((int)(resources.GetObject("labGroup3.ImageIndex")));
			this.labGroup3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labGroup3.ImeMode")));
			this.labGroup3.Location = ((System.Drawing.Point)(resources.GetObject("labGroup3.Location")));
			this.labGroup3.Name = "labGroup3";
			this.labGroup3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labGroup3.RightToLeft")));
			this.labGroup3.Size = ((System.Drawing.Size)(resources.GetObject("labGroup3.Size")));
			this.labGroup3.TabIndex = ((int)(resources.GetObject("labGroup3.TabIndex")));
			this.labGroup3.Text = resources.GetString("labGroup3.Text");
			this.labGroup3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labGroup3.TextAlign")));
			this.ttBase.SetToolTip(this.labGroup3, resources.GetString("labGroup3.ToolTip"));
			this.labGroup3.Visible = ((bool)(resources.GetObject("labGroup3.Visible")));
			// 
			// butSave
			// 
			this.butSave.AccessibleDescription = resources.GetString("butSave.AccessibleDescription");
			this.butSave.AccessibleName = resources.GetString("butSave.AccessibleName");
			this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butSave.Anchor")));
			this.butSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butSave.BackgroundImage")));
			this.butSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butSave.Dock")));
			this.butSave.Enabled = ((bool)(resources.GetObject("butSave.Enabled")));
			this.butSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butSave.FlatStyle")));
			this.butSave.Font = ((System.Drawing.Font)(resources.GetObject("butSave.Font")));
			this.butSave.Image = ((System.Drawing.Image)(resources.GetObject("butSave.Image")));
			this.butSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSave.ImageAlign")));
			this.butSave.ImageIndex = ((int)(resources.GetObject("butSave.ImageIndex")));
			this.butSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butSave.ImeMode")));
			this.butSave.Location = ((System.Drawing.Point)(resources.GetObject("butSave.Location")));
			this.butSave.Name = "butSave";
			this.butSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butSave.RightToLeft")));
			this.butSave.Size = ((System.Drawing.Size)(resources.GetObject("butSave.Size")));
			this.butSave.TabIndex = ((int)(resources.GetObject("butSave.TabIndex")));
			this.butSave.Text = resources.GetString("butSave.Text");
			this.butSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSave.TextAlign")));
			this.ttBase.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
			this.butSave.Visible = ((bool)(resources.GetObject("butSave.Visible")));
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// FGroups
			// 
			this.AcceptButton = this.butSave;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.butCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.labGroup0);
			this.Controls.Add(this.tbGroup3);
			this.Controls.Add(this.tbGroup2);
			this.Controls.Add(this.tbGroup1);
			this.Controls.Add(this.tbGroup0);
			this.Controls.Add(this.labGroup1);
			this.Controls.Add(this.labGroup2);
			this.Controls.Add(this.labGroup3);
			this.Controls.Add(this.butCancel);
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
			this.Name = "FGroups";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ttBase.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		private void butSave_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult lets ShowDialog callers tell Save from Cancel, which gets its
			// result from the designer settings.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
