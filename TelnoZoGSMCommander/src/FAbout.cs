/*
 * Shows a fixed-size, centred about box: InitializeComponent lays out a top image, three labels
 * and an OK button with placeholder texts, and Localize then fills the title and labels from
 * Texts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelnoZo.GSMCommander.Localization;

namespace TelnoZo.GSMCommander
{
	/// <summary>
	/// Summary for FAbout.
	/// </summary>
	public class FAbout : FBaseForm, ILocalizable
	{
		#region control constructor, dispose
		/// <summary>
		/// Stays null unless something assigns it, which is why Dispose checks it first.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.PictureBox pbTop;
		private System.Windows.Forms.Label lbProduct;
		private System.Windows.Forms.Label lbCopyright;
		private System.Windows.Forms.Label lbWWW;

		public FAbout()
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Localize must run after InitializeComponent, because it overwrites the designer's
			// placeholder texts.
			Localize();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region protected methods
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FAbout));
			this.btnOK = new System.Windows.Forms.Button();
			this.pbTop = new System.Windows.Forms.PictureBox();
			this.lbProduct = new System.Windows.Forms.Label();
			this.lbCopyright = new System.Windows.Forms.Label();
			this.lbWWW = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Location = new System.Drawing.Point(388, 220);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// pbTop
			// 
			this.pbTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pbTop.Image = ((System.Drawing.Image)(resources.GetObject("pbTop.Image")));
			this.pbTop.Location = new System.Drawing.Point(0, 0);
			this.pbTop.Name = "pbTop";
			this.pbTop.Size = new System.Drawing.Size(478, 164);
			this.pbTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTop.TabIndex = 5;
			this.pbTop.TabStop = false;
			// 
			// lbProduct
			// 
			this.lbProduct.Location = new System.Drawing.Point(20, 168);
			this.lbProduct.Name = "lbProduct";
			this.lbProduct.Size = new System.Drawing.Size(352, 16);
			this.lbProduct.TabIndex = 6;
			this.lbProduct.Text = "lbProduct";
			// 
			// lbCopyright
			// 
			this.lbCopyright.Location = new System.Drawing.Point(20, 184);
			this.lbCopyright.Name = "lbCopyright";
			this.lbCopyright.Size = new System.Drawing.Size(352, 16);
			this.lbCopyright.TabIndex = 7;
			this.lbCopyright.Text = "lbCopyright";
			// 
			// lbWWW
			// 
			this.lbWWW.Location = new System.Drawing.Point(20, 200);
			this.lbWWW.Name = "lbWWW";
			this.lbWWW.Size = new System.Drawing.Size(352, 16);
			this.lbWWW.TabIndex = 8;
			this.lbWWW.Text = "lbWWW";
			// 
			// FAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(478, 251);
			this.Controls.Add(this.lbWWW);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lbCopyright);
			this.Controls.Add(this.lbProduct);
			this.Controls.Add(this.pbTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FAbout";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Each Texts entry converts to a string on assignment using the current ActiveLanguage, so
		/// calling this again after a language change re-reads every text.
		/// </summary>
		public void Localize()
		{
            Text = Texts.FGSMCommander.FAbout.Title;
            // The Product text receives the product name as {0} and the version as {1}.
            lbProduct.Text = String.Format(Texts.FGSMCommander.FAbout.Product, Application.ProductName, Application.ProductVersion);
            lbCopyright.Text = Texts.FGSMCommander.FAbout.Copy;
            lbWWW.Text = Texts.FGSMCommander.FAbout.WWW;
		}
        #endregion

		#region private methods
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// btnOK also has DialogResult set to Cancel, so a modal caller sees Cancel.
			this.Close();	
		}
		#endregion
	}
}
