/*
 * Panel that draws 16 node circles at fixed positions in six columns, each labelled with its
 * number. ShowPathNetwork stores a matrix and triggers a repaint. OnPaint then draws a line
 * between two nodes for each matrix entry that is not -1.
 */
using System.Drawing;
using System.Windows.Forms;

public class View : Panel
{
	/// <summary>
	/// Label origins for nodes 0 to 15. They equal the top-left corners of the circles drawn in
	/// OnPaint; for example, with radius 15, p[4] is (80, 5).
	/// </summary>
	System.Drawing.Point[] p;

	private int radius = 15;
	private decimal[,] m;

	public View()
	{
		// Only 16 points exist, so every index of a matrix passed to ShowPathNetwork must be below
		// 16 to have a position.
		p = new System.Drawing.Point[16];

		p[0] = new System.Drawing.Point(5, 5 + 7*radius);
		p[1] = new System.Drawing.Point(radius*2+10, 5+2*radius);
		p[2] = new System.Drawing.Point(radius*2+10, 5+7*radius);
		p[3] = new System.Drawing.Point(radius*2+10, 5+12*radius);
		p[4] = new System.Drawing.Point(radius*4+20, 5);
		p[5] = new System.Drawing.Point(radius*4+20, 5+5*radius);
		p[6] = new System.Drawing.Point(radius*4+20, 5+10*radius);
		p[7] = new System.Drawing.Point(radius*4+20, 5+15*radius);
		p[8] = new System.Drawing.Point(radius*6+30, 5);
		p[9] = new System.Drawing.Point(radius*6+30, 5+5*radius);
		p[10] = new System.Drawing.Point(radius*6+30, 5+10*radius);
		p[11] = new System.Drawing.Point(radius*6+30, 5+15*radius);
		p[12] = new System.Drawing.Point(radius*8+40, 5+2*radius);
		p[13] = new System.Drawing.Point(radius*8+40, 5+7*radius);
		p[14] = new System.Drawing.Point(radius*8+40, 5+12*radius);
		p[15] = new System.Drawing.Point(radius*10+50, 5+7*radius);
	}

	public void ShowPathNetwork(decimal[,] m)
	{
		this.m = m;
		// Invalidate only schedules the repaint; the drawing happens later in OnPaint.
		this.Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);

		Pen p1 = Pens.Black;
		// Each circle's bounding box is radius by radius pixels, placed at the same corner as its
		// label point.
		e.Graphics.DrawEllipse(p1, 5,  5+7*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*2+10, 5+2*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*2+10, 5+7*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*2+10, 5+12*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*4+20, 5, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*4+20, 5+5*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*4+20, 5+10*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*4+20, 5+15*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*6+30, 5, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*6+30, 5+5*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*6+30, 5+10*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*6+30, 5+15*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*8+40, 5+2*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*8+40, 5+7*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*8+40, 5+12*radius, radius, radius);
		e.Graphics.DrawEllipse(p1, radius*10+50, 5+7*radius, radius, radius);
		
		for(int i = 0; i < p.Length; i++)
			e.Graphics.DrawString(i.ToString(), Font, Brushes.Black, p[i]);

		if(m == null) return;
		
		for(int i = 0; i < m.GetLength(0); i++)
		{
			for(int j = 0; j < m.GetLength(0); j++)
			{
				// Any value other than -1 draws a line, including 0. The line joins the two
				// top-left corners, and entries for both directions draw over the same segment.
				if(m[j, i] != -1)
					e.Graphics.DrawLine(p1, p[i], p[j]);
			}
		}
	}
}
