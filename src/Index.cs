/*
 * Square, bordered, steel-blue text box used as a grid label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public class Index : TextBox
{
	public Index()
	{
		BorderStyle = BorderStyle.FixedSingle;
		BackColor = Color.LightSteelBlue;

		Width = Height;
	}
}
