/*
 * Square, bordered text box holding one matrix entry, starting at -1.
 */
using System.Windows.Forms;

public class Cell : TextBox
{
	public Cell()
	{
		this.Text = "-1";
		BorderStyle = BorderStyle.FixedSingle;

		this.Width = this.Height;
	}
}
