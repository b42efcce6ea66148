using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The program as a user meets it: the form is shown, weights are typed into its cells and its
// buttons are clicked.
public class AppFormTests : IDisposable
{
	private appForm form = new appForm();
	private MatrixControl mc;
	private View view;
	private PathFinderControl pfc;

	public AppFormTests()
	{
		form.Show();
		mc = form.Controls.OfType<MatrixControl>().Single();
		view = form.Controls.OfType<View>().Single();
		pfc = form.Controls.OfType<PathFinderControl>().Single();
	}

	public void Dispose()
	{
		form.Dispose();
	}

	// Cells are added column by column, so the cell for from→to is the (from*16+to)-th one.
	private void Type(int from, int to, string weight)
	{
		mc.Controls.OfType<Cell>().ElementAt(from * 16 + to).Text = weight;
	}

	private static void Click(Control c)
	{
		c.Controls.OfType<Button>().Single().PerformClick();
	}

	// A point on the line between the labels of nodes 0 (5, 110) and 2 (40, 110), clear of both
	// circles.
	private Color PixelBetweenNodes0And2()
	{
		using(Bitmap b = new Bitmap(view.Width, view.Height))
		{
			view.DrawToBitmap(b, new Rectangle(0, 0, view.Width, view.Height));
			return b.GetPixel(30, 110);
		}
	}

	[Fact]
	public void ApplyStoresTheWeightsAndDrawsTheEdge()
	{
		Assert.NotEqual(Color.Black.ToArgb(), PixelBetweenNodes0And2().ToArgb());

		// A fractional weight is kept; an empty cell stops the whole apply, with no cell stored.
		Type(0, 2, (2.5m).ToString());
		Type(3, 3, "");
		Click(mc);
		Assert.Equal(-1m, mc.pathContainer[0, 2]);

		Type(3, 3, "-1");
		Click(mc);

		Assert.Equal(2.5m, mc.pathContainer[0, 2]);
		Assert.Equal(-1m, mc.pathContainer[2, 0]);
		Assert.Equal(Color.Black.ToArgb(), PixelBetweenNodes0And2().ToArgb());
	}

	[Fact]
	public void GetPathShowsTheShortestRoute()
	{
		// 0→4 costs 10 directly, 4 through 2 and 5, and 7 through 2 and 6.
		Type(0, 4, "10");
		Type(0, 2, "1");
		Type(2, 5, "2");
		Type(5, 4, "1");
		Type(2, 6, "1");
		Type(6, 4, "5");
		Click(mc);

		ComboBox[] ends = pfc.Controls.OfType<ComboBox>().ToArray();
		Label msg = pfc.Controls.OfType<Label>().Single();
		ends[0].SelectedIndex = 0;
		ends[1].SelectedIndex = 4;
		Click(pfc);
		Assert.Equal("{0, 2, 5, 4}", msg.Text);

		pfc.Controls.OfType<ListBox>().Single().SetSelected(6, true);
		Click(pfc);
		Assert.Equal("{0, 2, 6, 4}", msg.Text);

		ends[0].SelectedIndex = -1;
		Click(pfc);
		Assert.Equal("{}", msg.Text);
	}
}
