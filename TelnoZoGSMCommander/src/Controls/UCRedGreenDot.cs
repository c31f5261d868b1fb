using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelnoZo.GSMCommander.Controls {
	/// <summary>
	/// Summary description for UCRedGreenDot.
	/// </summary>
	public class UCRedGreenDot : System.Windows.Forms.UserControl {
		public delegate void CustomClickDelegate(object sender, Keys modifiers);
    
		private System.Windows.Forms.Panel panGreen;
		private System.Windows.Forms.Panel panRed;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Delegate
		/// </summary>
		private CustomClickDelegate d;

		/// <summary>
		/// Value
		/// </summary>
		private bool val;

		/// <summary>
		/// Occur, when user click on object.
		/// </summary>
		public event CustomClickDelegate CustomClick {
			add {d += value;}
			remove {d-= value;}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public UCRedGreenDot() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region CodeGen
  
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.panGreen = new System.Windows.Forms.Panel();
            this.panRed = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panGreen
            // 
            this.panGreen.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.panGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panGreen.Location = new System.Drawing.Point(0, 0);
            this.panGreen.Name = "panGreen";
            this.panGreen.Size = new System.Drawing.Size(16, 16);
            this.panGreen.TabIndex = 0;
            this.panGreen.Click += new System.EventHandler(this.Dot_Click);
            this.panGreen.MouseEnter += new System.EventHandler(this.UCRedGreenDot_MouseEnter);
            // 
            // panRed
            // 
            this.panRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRed.Location = new System.Drawing.Point(0, 0);
            this.panRed.Name = "panRed";
            this.panRed.Size = new System.Drawing.Size(16, 16);
            this.panRed.TabIndex = 0;
            this.panRed.Click += new System.EventHandler(this.Dot_Click);
            this.panRed.MouseEnter += new System.EventHandler(this.UCRedGreenDot_MouseEnter);
            // 
            // UCRedGreenDot
            // 
            this.Controls.Add(this.panGreen);
            this.Controls.Add(this.panRed);
            this.Name = "UCRedGreenDot";
            this.Size = new System.Drawing.Size(16, 16);
            this.Click += new System.EventHandler(this.Dot_Click);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Toggles before raising CustomClick so handlers see the new Value. ModifierKeys tells
		/// them whether Shift or Ctrl was held.
		/// </summary>
		private void Dot_Click(object sender, System.EventArgs e) {
			Value = !Value;
			if(d != null)
				d(this, ModifierKeys);
		}

		private void UCRedGreenDot_MouseEnter(object sender, System.EventArgs e) {
			// The panels fill the control and take the mouse, so their MouseEnter is re-raised as
			// the control's own.
			this.OnMouseEnter(e);
		}

		/// <summary>
		/// Sets the time span of the given half-hour as the tool tip
		/// </summary>
		/// <param name="tt">Tool tip</param>
		/// <param name="val">Hour</param>
		public void Hour_Set(ToolTip tt, double val) {
			// val counts hours in half-hour steps. 7 gives "7:00 - 7:30", 7.5 gives "7:30 - 8:00",
			// and 23.5 wraps to "23:30 - 0:00". Any fraction is taken as the second half.
			int tmp = (int)Math.Floor(val);
			if(tmp == val) {
				// Both panels get the tip because whichever one is shown covers the whole control.
				tt.SetToolTip(panGreen, tmp.ToString() + @":00 - " + tmp.ToString() + @":30");
				tt.SetToolTip(panRed, tmp.ToString() + @":00 - " + tmp.ToString() + @":30");
			} else {
				tt.SetToolTip(panGreen, tmp.ToString() + @":30 - " + ((val > 23) ? 0 : tmp + 1).ToString() + @":00");
				tt.SetToolTip(panRed, tmp.ToString() + @":30 - " + ((val > 23) ? 0 : tmp + 1).ToString() + @":00");
			}
		}
        
		/// <summary>
		/// Value
		/// </summary>
		public bool Value {
			get { return val; }
			// Until Value is first set, both panels are visible even though val is false.
			set {	val = value;
					panGreen.Visible = value;
					panRed.Visible = !value; }
		}
	}
}
