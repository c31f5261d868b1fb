using System.Drawing;
using System.Windows.Forms;

namespace TelnoZo.GSMCommander.Controls
{
	/// <summary>
	/// Text column of the read-only grids whose cells never open an editor.
	/// </summary>
	public class DataGridNoActiveCellColumn : DataGridTextBoxColumn
	{
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
		}
	}
}
