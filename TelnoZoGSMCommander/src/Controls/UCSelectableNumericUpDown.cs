/*
 * Pairs a checkbox with a numeric spinner to hold an optional integer: while unchecked, Value
 * reads back UncheckedValue, and while checked it reads the spinner. Writing UncheckedValue clears
 * the box, and any other value checks it and loads the spinner. MultiplicatedValue works the same
 * way in scaled units, dividing by Multiplicator on write and multiplying on read. The spinner is
 * enabled only while the box is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelnoZo.GSMCommander.Controls {
	/// <summary>
	/// Summary description for UCSelectableNumericUpDown.
	/// </summary>
	public class UCSelectableNumericUpDown : System.Windows.Forms.UserControl {
		private System.ComponentModel.Container components;
		private System.Windows.Forms.CheckBox chb;
		private System.Windows.Forms.NumericUpDown nud;
		private int uchValue;
		/// <summary>
		/// Starts at 1 so MultiplicatedValue equals Value until set; zero makes the
		/// MultiplicatedValue setter divide by zero.
		/// </summary>
		private int multiplicator = 1;

		public UCSelectableNumericUpDown() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.chb = new System.Windows.Forms.CheckBox();
            this.nud = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nud)).BeginInit();
            this.SuspendLayout();
            // 
            // chb
            // 
            this.chb.Location = new System.Drawing.Point(4, 0);
            this.chb.Name = "chb";
            this.chb.Size = new System.Drawing.Size(116, 20);
            this.chb.TabIndex = 0;
            this.chb.Text = "chb";
            this.chb.CheckedChanged += new System.EventHandler(this.chb_CheckedChanged);
            // 
            // nud
            // 
            this.nud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nud.Location = new System.Drawing.Point(124, 0);
            this.nud.Name = "nud";
            this.nud.Size = new System.Drawing.Size(64, 20);
            this.nud.TabIndex = 1;
            // 
            // UCSelectableNumericUpDown
            // 
            this.Controls.Add(this.nud);
            this.Controls.Add(this.chb);
            this.Name = "UCSelectableNumericUpDown";
            this.Size = new System.Drawing.Size(192, 20);
            this.Resize += new System.EventHandler(this.UCSelectableNumericUpDown_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.nud)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		public string Caption {
			get { return chb.Text; }
			set { chb.Text = value; }
		}

		public decimal MinValue {
			get { return nud.Minimum; }
			set { nud.Minimum = value; }
		}

		public decimal MaxValue {
			get { return nud.Maximum; }
			set { nud.Maximum = value; }
		}

		public int UncheckedValue {
			get { return uchValue; }
			set { uchValue = value; }
		}

		public bool Hexadecimal {
			get { return nud.Hexadecimal; }
			set { nud.Hexadecimal = value; }
		}

		public int Multiplicator {
			get { return multiplicator; }
			set { multiplicator = value; }
		}

		public int Value {
			get { return chb.Checked ? (int)nud.Value : uchValue; }
			set {	if(value == uchValue)
						chb.Checked = false;
					else {
						// An out-of-range value falls back to Minimum and still checks the box;
						// for example, with range 1 to 10, writing 15 shows 1.
						nud.Value = (decimal)value <= nud.Maximum && (decimal)value >= nud.Minimum ? value : nud.Minimum;
						chb.Checked = true;
					}
					// CheckedChanged fires only when Checked actually changes, so this keeps the
					// spinner's state in sync in every case.
					nud.Enabled = chb.Checked;
				}
		}

		public int MultiplicatedValue {
			get { return chb.Checked ? (int)nud.Value * multiplicator : uchValue; }
			set {	if(value == uchValue)
						chb.Checked = false;
					else {
						// Integer division drops the remainder: with Multiplicator 60, writing 150
						// stores 2, which reads back as 120.
						nud.Value = (decimal)(value / multiplicator) <= nud.Maximum && (decimal)(value / multiplicator) >= nud.Minimum ? value / multiplicator : nud.Minimum;
						chb.Checked = true;
					}
					nud.Enabled = chb.Checked;
				}
		}

		private void UCSelectableNumericUpDown_Resize(object sender, System.EventArgs e) {
			// The spinner is anchored to the right, so the checkbox takes the remaining width less
			// an 8-pixel gap.
			chb.Width = this.Width - nud.Width - 8;
		}

		private void chb_CheckedChanged(object sender, System.EventArgs e) {
			nud.Enabled = chb.Checked;
		}
	}

}
