using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelnoZo.GSMCommander.Device
{
	/// <summary>
	/// Progress window shown over its owner while a device operation runs on the UI thread.
	/// </summary>
	public class FLoader : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.Label labCaption;
		private Form ownerForm;

		/// <summary>
		/// FLoader - konstruktor
		/// </summary>
		/// <param name="owner">okno, nad kterým se ukazuje</param>
		public FLoader(Form owner)
		{
			InitializeComponent();
			this.ownerForm = owner;
		}

		/// <summary>
		/// Shows the window without blocking and paints it at once.
		/// </summary>
		public void Show(int min, int max, int value, string caption)
		{
			this.pbProgress.Minimum = min;
			this.pbProgress.Maximum = max;
			this.Value = value;
			this.labCaption.Text = caption;
			if (!this.Visible)
			{
				this.Location = new Point(ownerForm.Left + (ownerForm.Width - this.Width) / 2, ownerForm.Top + (ownerForm.Height - this.Height) / 2);
				this.Show(ownerForm);
			}
			this.Refresh();
		}

		/// <summary>
		/// Progress value, kept within the range given to Show.
		/// </summary>
		public int Value
		{
			get { return this.pbProgress.Value; }
			set
			{
				this.pbProgress.Value = Math.Max(this.pbProgress.Minimum, Math.Min(this.pbProgress.Maximum, value));
				this.pbProgress.Refresh();
			}
		}

		public string Caption
		{
			get { return this.labCaption.Text; }
			set
			{
				this.labCaption.Text = value;
				this.labCaption.Refresh();
			}
		}

		public void PerformStep()
		{
			this.Value = this.pbProgress.Value + 1;
		}

		private void InitializeComponent()
		{
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.labCaption = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//labCaption
			//
			this.labCaption.Location = new System.Drawing.Point(12, 12);
			this.labCaption.Name = "labCaption";
			this.labCaption.Size = new System.Drawing.Size(296, 16);
			this.labCaption.TabIndex = 0;
			//
			//pbProgress
			//
			this.pbProgress.Location = new System.Drawing.Point(12, 36);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(296, 20);
			this.pbProgress.TabIndex = 1;
			//
			//FLoader
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 68);
			this.ControlBox = false;
			this.Controls.Add(this.labCaption);
			this.Controls.Add(this.pbProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FLoader";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
	}
}
