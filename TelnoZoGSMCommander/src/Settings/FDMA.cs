/*
 * Form for reading and writing device memory directly. Read fetches 128 bytes at the hexadecimal
 * address in nudAdrR and shows them as hex pairs, nudBytes per line. Write parses the edited text
 * back into bytes and stores them at the address shown at that moment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommander.Localization;

namespace TelnoZo.GSMCommander.Settings 
{
	/// <summary>
	/// Přímý přístup do paměti.
	/// </summary>
	public class FDMA : FBaseForm 
	{
		private System.Windows.Forms.TextBox tbMemory;
		private System.Windows.Forms.Label labBytes;
		private System.Windows.Forms.NumericUpDown nudBytes;
		private System.Windows.Forms.NumericUpDown nudAdrR;
		private System.Windows.Forms.Label labAdrR;
		private System.Windows.Forms.Button butRead;
		private System.Windows.Forms.GroupBox gbRead;
		private System.Windows.Forms.Button butWrite;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// FDMA - konstruktor
		/// </summary>
		/// <param name="dev">načtená instance GSMDevice</param>
		public FDMA (GSMDevice dev) 
		{
			InitializeComponent ();
			device = dev;
			Text = "Přímý přístup do paměti";
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tbMemory = new System.Windows.Forms.TextBox();
            this.nudAdrR = new System.Windows.Forms.NumericUpDown();
            this.labAdrR = new System.Windows.Forms.Label();
            this.labBytes = new System.Windows.Forms.Label();
            this.nudBytes = new System.Windows.Forms.NumericUpDown();
            this.butRead = new System.Windows.Forms.Button();
            this.gbRead = new System.Windows.Forms.GroupBox();
            this.butWrite = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAdrR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBytes)).BeginInit();
            this.gbRead.SuspendLayout();
            this.SuspendLayout();
            //
            //tbMemory
            //
            this.tbMemory.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.tbMemory.Location = new System.Drawing.Point(104, 16);
            this.tbMemory.Multiline = true;
            this.tbMemory.Name = "tbMemory";
            this.tbMemory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMemory.Size = new System.Drawing.Size(384, 140);
            this.tbMemory.TabIndex = 0;
            this.tbMemory.Text = "";
            //
            //nudAdrR
            //
            this.nudAdrR.Hexadecimal = true;
            this.nudAdrR.Increment = new decimal(new int[] {128, 0, 0, 0});
            this.nudAdrR.Location = new System.Drawing.Point(28, 32);
            this.nudAdrR.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudAdrR.Name = "nudAdrR";
            this.nudAdrR.Size = new System.Drawing.Size(68, 20);
            this.nudAdrR.TabIndex = 1;
            //
            //labAdrR
            //
            this.labAdrR.Location = new System.Drawing.Point(8, 16);
            this.labAdrR.Name = "labAdrR";
            this.labAdrR.Size = new System.Drawing.Size(88, 16);
            this.labAdrR.TabIndex = 2;
            this.labAdrR.Text = "Adresa:";
            //
            //labBytes
            //
            this.labBytes.Location = new System.Drawing.Point(8, 60);
            this.labBytes.Name = "labBytes";
            this.labBytes.Size = new System.Drawing.Size(88, 16);
            this.labBytes.TabIndex = 3;
            this.labBytes.Text = "Bytů na řádek:";
            //
            //nudBytes
            //
            this.nudBytes.Increment = new decimal(new int[] {8, 0, 0, 0});
            this.nudBytes.Location = new System.Drawing.Point(28, 76);
            this.nudBytes.Maximum = new decimal(new int[] {16, 0, 0, 0});
            this.nudBytes.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudBytes.Name = "nudBytes";
            this.nudBytes.Size = new System.Drawing.Size(68, 20);
            this.nudBytes.TabIndex = 4;
            this.nudBytes.Value = new decimal(new int[] {16, 0, 0, 0});
            //
            //butRead
            //
            this.butRead.Location = new System.Drawing.Point(16, 104);
            this.butRead.Name = "butRead";
            this.butRead.Size = new System.Drawing.Size(80, 23);
            this.butRead.TabIndex = 5;
            this.butRead.Text = "Načíst";
            this.butRead.Click += new System.EventHandler(this.butRead_Click);
            //
            //gbRead
            //
            this.gbRead.Controls.Add(this.butRead);
            this.gbRead.Controls.Add(this.tbMemory);
            this.gbRead.Controls.Add(this.nudAdrR);
            this.gbRead.Controls.Add(this.labBytes);
            this.gbRead.Controls.Add(this.labAdrR);
            this.gbRead.Controls.Add(this.nudBytes);
            this.gbRead.Controls.Add(this.butWrite);
            this.gbRead.Location = new System.Drawing.Point(4, 4);
            this.gbRead.Name = "gbRead";
            this.gbRead.Size = new System.Drawing.Size(496, 164);
            this.gbRead.TabIndex = 6;
            this.gbRead.TabStop = false;
            //
            //butWrite
            //
            this.butWrite.Location = new System.Drawing.Point(16, 132);
            this.butWrite.Name = "butWrite";
            this.butWrite.Size = new System.Drawing.Size(80, 23);
            this.butWrite.TabIndex = 6;
            this.butWrite.Text = "Zapsat";
            this.butWrite.Click += new System.EventHandler(this.butWrite_Click);
            //
            //FDMA
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(504, 175);
            this.Controls.Add(this.gbRead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FDMA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.nudAdrR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBytes)).EndInit();
            this.gbRead.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		private void butRead_Click(object sender, System.EventArgs e) 
		{
			byte[] b = new byte[128];
			try 
			{
				// The read size is fixed at 128, the same as the address step, so each arrow step
				// moves one whole block.
				device.RawData_Get((int)nudAdrR.Value, 128, out b);
			
				tbMemory.Clear();
				
				for (int i = 0; i < b.Length; i++) 
				{
					tbMemory.Text += b[i].ToString("X2") + " ";
					// A line break goes after every nudBytes-th byte: with 16 it falls after
					// indexes 15, 31 and so on; with 8, after 7, 15 and so on.
					if (i % nudBytes.Value == nudBytes.Value - 1)
						tbMemory.Text += "\r\n";
				}
			} 
			catch 
			{
				MessageBox.Show ("Nelze přešíst.");
			}
		}

		private void butWrite_Click(object sender, System.EventArgs e) 
		{
			string s = "";

			try 
			{
				// Spaces and line breaks are removed, so the layout of the text does not affect
				// what is written.
				foreach (char c in tbMemory.Text)
					if (c != ' ' && c != '\r' && c != '\n')
						s += c;

				// An odd trailing digit is dropped: "ABC" becomes the single byte 0xAB. A non-hex
				// pair throws before RawData_Set, so nothing is written.
				byte[] b = new byte[s.Length/2];
				for (int i = 0; i < b.Length; i++)
					b[i] = Convert.ToByte(s.Substring(i*2, 2), 16);

				// The address is read now, not at the time of the last read, so changing it after
				// Read writes the data somewhere else.
				device.RawData_Set((int)nudAdrR.Value, b);
			}
			catch 
			{
				MessageBox.Show ("Nelze zapsat.");
			}
		}
	}
}
