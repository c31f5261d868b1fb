/*
 * Shows a week as a grid of 7 rows (days) by 24 columns (hours) of UCCalendarHour cells, each
 * holding two flags, First and Second. Set_Hours and Get_Hours copy those flags to and from one
 * group of a CalendarDataArray. Cells are stored in the hours list in row order, so GetIndex turns
 * a day and hour into a list position. A plain click makes a cell the anchor, and a later
 * Shift+click fills every cell between the anchor and the target. ChangePerformed is raised after
 * each click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using TelnoZo.GSMCommCore.Protocol;

namespace TelnoZo.GSMCommander.Device.Calendar
{
    public class UCWeek : System.Windows.Forms.UserControl
    {
		#region define

		public delegate void ChangePerformedDelegate();

		/// <summary>
		/// Pixel spacing between rows (vertical) and between columns (horizontal), used when the
		/// constructor lays out the cells.
		/// </summary>
		public const int GAP_VERTICAL = 2;
        public const int GAP_HORIZONTAL = 1;

        public const int OFFSET_VERTICAL = 0;
        public const int OFFSET_HORIZONTAL = 0;

		#endregion
		#region private members
		#region GUI
		/// <summary>
		/// Anchor for Shift+click range filling, plus whether the click landed on its First half;
		/// null when no anchor is pending.
		/// </summary>
		private TelnoZo.GSMCommander.Device.Calendar.UCCalendarHour lastClicked = null;
		private bool lastClickedIsFirst = false;
		#endregion
	    #endregion
	    #region Events

	    /// <summary>
	    /// Raised with no arguments, so listeners learn that something changed but not which cell.
	    /// </summary>
	    public event ChangePerformedDelegate ChangePerformed;

		#endregion

		/// <summary>
		/// All 168 cells in creation order: day 0 hours 0..23, then day 1, and so on; GetIndex
		/// relies on this order.
		/// </summary>
		private System.Collections.ArrayList hours = new System.Collections.ArrayList();


		public UCWeek()
		{
			InitializeComponent();

			this.SuspendLayout();

			UCCalendarHour hour = null;

			// Days form rows and hours form columns; with GAP_HORIZONTAL 1, hour 3 lands at x = 3
			// * (width + 1). The constructor flag is true for even hours.
			for ( int i = 0; i < 7; i++ )
				for ( int h = 0; h < 24; h++ )
				{
					hour = new UCCalendarHour ( (h%2 == 0) );
					hour.Location = new System.Drawing.Point(h * (hour.Size.Width + GAP_HORIZONTAL), 
						i * (hour.Size.Height + GAP_VERTICAL));
					hours.Add ( hour );

					hour.HourClick += new UCCalendarHour.HourClickDelegate(hours_HourClick);
					
					hour.Hour_Set ( this.ttTime, h );

					this.Controls.Add ( hour );
				}
			
			// The last cell created is day 6, hour 23, at the bottom right, so its Right and
			// Bottom give the size of the whole grid, replacing the designer size.
			this.Size = new Size ( hour.Right, hour.Bottom );
			this.ResumeLayout();
		}

		public void Set_Hours ( TelnoZo.GSMCommCore.Protocol.CalendarDataArray data, int group )
		{
			for ( int j = 0; j < 7; j++ )
				for ( int h = 0; h < 24; h++ )
				{
					( ( UCCalendarHour ) hours [ GetIndex ( j, h ) ] ).First = data.GetValue ( j, h, group, true );
					( ( UCCalendarHour ) hours [ GetIndex ( j, h ) ] ).Second = data.GetValue ( j, h, group, false );
				}
		}

		/// <summary>
		/// Writes back in the same day/hour layout that Set_Hours reads, with true selecting the
		/// First flag and false the Second.
		/// </summary>
		public void Get_Hours ( ref TelnoZo.GSMCommCore.Protocol.CalendarDataArray data, int group )
		{
			for ( int j = 0; j < 7; j++ )
				for ( int h = 0; h < 24; h++ )
				{
					data.SetValue ( j, h, group, true, ( ( UCCalendarHour ) hours [ GetIndex ( j, h ) ] ).First );
					data.SetValue ( j, h, group, false, ( ( UCCalendarHour ) hours [ GetIndex ( j, h ) ] ).Second );
				}
		}

		/// <summary>
		/// First flags sit in the low four bits and Second flags in the high four: for group 2,
		/// First tests mask 1 &lt;&lt; 2 = 4 and Second tests 16 &lt;&lt; 2 = 64.
		/// </summary>
		private bool GetGroupBit ( byte data, int group, bool isFirst )
		{
			if ( isFirst )
				return ( data & ( 1 << group ) ) == 0 ? false : true;
			return ( data & ( 16 << group ) ) == 0 ? false : true;
		}

		private void SetGroupBit ( ref byte data, int group, bool isFirst, bool val )
		{
			if ( isFirst )
				// prvni 4 bity v datech
				if ( val )
					data = ( byte ) ( data | ( byte ) ( 1 << group ) );
				else 
					data = ( byte ) ( data & ( byte ) ~( 1 << group ) );
			
			else
				// druhe 4 bity v datech
				if ( val )
					data = ( byte ) ( data | ( byte ) ( 16 << group ) );
				else
					data = ( byte ) ( data & ( byte ) ~( 16 << group ) );
		}

		/// <summary>
		/// Example: day 1, hour 3 gives 1 * 24 + 3 = 27.
		/// </summary>
		private int GetIndex ( int days, int hours )
		{
			return days * 24 + hours;
		}

		#region Generated code

		#region Standard stuff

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

		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolTip ttTime;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ttTime = new System.Windows.Forms.ToolTip(this.components);
			this.ttTime.AutomaticDelay = 200;
			this.BackColor = System.Drawing.Color.DimGray;
			this.Name = "UCWeek";
			this.Size = new System.Drawing.Size(648, 328);
		}
		#endregion


		#region EventHandling

		private void hours_HourClick(object sender, bool isFirst, bool newVal, System.Windows.Forms.Keys modifiers)
		{
			// pokud je pritomen shift, jedu z posledniho klikaciho objektu do newVal
			if ( ( modifiers & Keys.Shift ) == Keys.Shift && lastClicked != null )
			{
				// postup od posledniho
				int startIdx = hours.IndexOf ( lastClicked );
				// koncovy index
				int endIdx = hours.IndexOf ( sender );

				// Forward range: cells strictly between the two get both halves. The target always
				// gets First, and gets Second only when its Second half was clicked. The anchor
				// gets Second only when its First half was clicked, so the fill covers halves in
				// reading order.
				if ( endIdx > startIdx )
				{
					for ( int i = startIdx + 1; i < endIdx; i++ )
					{
						( ( UCCalendarHour ) hours [ i ] ).First = newVal;
						( ( UCCalendarHour ) hours [ i ] ).Second = newVal;
					}

					// nastaveni klikaciho objektu
					( ( UCCalendarHour ) hours [ endIdx ] ).First = newVal;
					if ( !isFirst )
						( ( UCCalendarHour ) hours [ endIdx ] ).Second = newVal;

					if ( lastClickedIsFirst )
						lastClicked.Second = newVal;
				}
				else if ( endIdx < startIdx )
				{
					// Backward range mirrors the forward case: the target always gets Second, and
					// gets First only when First was clicked. The anchor gets First when its
					// Second half was clicked. Equal indexes change nothing but still clear the
					// anchor.
					for ( int i = startIdx - 1; i > endIdx; i-- )
					{
						( ( UCCalendarHour ) hours [ i ] ).First = newVal;
						( ( UCCalendarHour ) hours [ i ] ).Second = newVal;
					}

					// nastaveni klikaciho objektu
					( ( UCCalendarHour ) hours [ endIdx ] ).Second = newVal;
					if ( isFirst )
						( ( UCCalendarHour ) hours [ endIdx ] ).First = newVal;
					if ( !lastClickedIsFirst ) 
						lastClicked.First = newVal;
				}
				// With no anchor left, the next Shift+click acts like a plain click and sets a new
				// anchor.
				lastClicked = null;
			}
			else 
			{
				lastClicked = ( UCCalendarHour ) sender;
				lastClickedIsFirst = isFirst;
			}

			// Raised for anchor clicks as well, not only after range fills.
			if ( ChangePerformed != null )
				ChangePerformed();
		}

		#endregion
	}
}
