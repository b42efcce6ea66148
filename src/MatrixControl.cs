/*
 * Panel that lays out a size-by-size grid of Cell boxes with numbered labels along the top and
 * right side, plus an Apply button. Apply parses every cell into a decimal, copies the result into
 * pathContainer and raises OnApply with that array. pathContainer starts with -1 in every entry
 * until the first successful Apply.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public delegate void OnApplyHandler(decimal[,] m);

public class MatrixControl : Panel
{
	public decimal[,] pathContainer;
	private Cell[][] Cells;
	private OnApplyHandler f;

	/// <summary>
	/// Explicit accessors lock on the control so adding and removing handlers are serialized.
	/// </summary>
	public event OnApplyHandler OnApply 
	{
	    add 
            {
                lock (this) { f += value; }
            }
            remove 
            {
                lock (this) { f -= value; }    
            }
	}

	public MatrixControl(int size)
	{
		pathContainer = new decimal[size, size];

		// Defaulting the pathContainer
		for(int i = 0; i < size; i++)
		{
			for(int j = 0; j < size; j++)
			{
				pathContainer[i, j] = -1;
			}
		}

		// Top Index
		Index top = null;
		int y = 0;
		for(int i = 0; i < size; i++)
		{
			top = new Index();
			if(i == 0)
			{
				// Only the first top label sets y, the vertical offset that pushes the cell grid
				// below the label row.
				y = (top.Height + 1);
			}
			top.Text = (i).ToString();
			top.Left = i*(top.Width+1) + 1;
			top.Top  = 1;
			this.Controls.Add(top);
		}

		// Left Index
		for(int j = 0; j < size; j++)
		{
			top = new Index();

			top.Text = (j).ToString();
			top.BorderStyle = BorderStyle.FixedSingle;
			top.IsAccessible = false;
			top.BackColor = Color.LightSteelBlue;
			
			top.Width = top.Height;

			// These row labels sit to the right of the grid, in the column after the last cell.
			top.Left = size*(top.Width+1) + 1;
			// Width equals Height here. With a height of 20, row j lands at j*21 + 22, one step
			// below the top label row, matching the cell rows.
			top.Top  = j*(top.Width+1) + 1 + top.Width + 1;
			this.Controls.Add(top);
		}

		top = new Index();
		// Top corner
		top.Text = "Start / Dest";
		top.Left = size*(top.Width+1) + 1;
		top.Top  = 1;
		top.Width = 80;
		this.Controls.Add(top);


		this.Cells = new Cell[size][];
		for(int l = 0; l < size; l++)
		{
			this.Cells[l] = new Cell[size];
		}





		// Cells
		for(int i = 0; i < size; i++)
		{
			for(int j = 0; j < size; j++)
			{
				this.Cells[i][j] = new Cell();

				// Cells[i][j] sits in column i and row j, so the first index follows the top
				// labels and the second follows the side labels.
				this.Cells[i][j].Left = i*(this.Cells[i][j].Width+1) + 1;
				this.Cells[i][j].Top  = j*(this.Cells[i][j].Height+1) + 1 + y;

				this.Controls.Add(this.Cells[i][j]);
			}
		}

		Button b = new Button();
		// The button starts one column right of the row labels and spans the last two rows. Its
		// width fills the rest of the 80-pixel corner label's column.
		b.Left = (size+1)*(this.Cells[0][0].Width + 1) + 1;
		b.Top  = (size-1)*(this.Cells[0][0].Width + 1) + 1;
		b.Width = 80 - this.Cells[0][0].Width - 2;
		b.Height = this.Cells[0][0].Width * 2 + 1;
		b.Text = "Apply";

		// Whenever this button is clicked, try to update
		b.Click += new System.EventHandler(this.ApplyNewPath);

		this.Controls.Add(b);

		this.Width = (this.Cells[0][0].Height + 1) * size + y + 85;
		this.Height = this.Width - 80;
	}

	private void ApplyNewPath(object sender, System.EventArgs e)
	{
		// Parsing goes into a separate array, so pathContainer stays unchanged when any cell
		// fails.
		decimal[,] parsed = new decimal[this.Cells.Length, this.Cells.Length];
		for(int i = 0; i < this.Cells.Length; i++)
		{
			for(int j = 0; j < this.Cells.Length; j++)
			{
				// A cell without a number gets the focus, and nothing is applied.
				if(!decimal.TryParse(this.Cells[i][j].Text, out parsed[i, j]))
				{
					this.Cells[i][j].Focus();
					return;
				}
			}
		}
		// Both arrays have the same shape, so copying in row-major order reproduces parsed entry
		// for entry.
		Array.Copy(parsed, pathContainer, parsed.Length);

		// Listeners receive the pathContainer array itself rather than a copy.
		if(f != null) f(pathContainer);
	}

	// Don't draw anything
	protected override void OnPaint(PaintEventArgs e)
	{
	}
}
