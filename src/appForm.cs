/*
 * Main window wiring the three panels together. Apply in the matrix redraws the network view, and
 * Get Path runs Dijkstra.CreateRoute on the matrix and hands the route, or null, back to the
 * finder panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public class appForm : System.Windows.Forms.Form
{
	private MatrixControl mc;
	private View v;
	private PathFinderControl pfc;

	public appForm()
	{
		Size = new Size(430, 650);
		Text = "Dijkstra";
		Name = "appForm";

		mc = new MatrixControl(16);
		mc.Dock = DockStyle.Top;

		v = new View();
		v.Top = mc.Height;
		Anchor = AnchorStyles.Top | AnchorStyles.Left;
		v.Dock = DockStyle.Fill;

		pfc = new PathFinderControl();
		pfc.Dock = DockStyle.Right;

		// The Fill view is added first so that the Top and Right panels claim their edges before
		// it takes the remaining space.
		Controls.Add(v);
		Controls.Add(pfc);
		Controls.Add(mc);

		mc.OnApply += new OnApplyHandler(v.ShowPathNetwork);
		pfc.QueryForPath += new QueryForPathHandler(this.QueryForPath);
	}

	[STAThread]
	static void Main()
	{
		Application.Run(new appForm());
	}

	private void QueryForPath(int start, int dest, int[] stopovers)
	{
		// This reads the values from the last successful Apply. Before any Apply every entry is
		// -1, which CreateRoute does not count as an edge.
		int[] points = Dijkstra.CreateRoute(mc.pathContainer, start, dest, stopovers);

		pfc.ReceivePath(points);
	}
			
}
