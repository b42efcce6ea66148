/*
 * Panel where the user picks a start node, a destination node and any number of stopovers. Get
 * Path raises QueryForPath with these choices. ReceivePath then shows the returned route as a
 * brace-enclosed list, or "{}" when the route is null.
 */
using System;
using System.Windows.Forms;
using System.IO;

public delegate void QueryForPathHandler(int start, int dest, int[] stopovers);

public class PathFinderControl : Panel
{
	private ComboBox start_Node;
	private ComboBox end_Node;
	private ListBox stopovers;
	private Label msg;

	private QueryForPathHandler d;
	public event QueryForPathHandler QueryForPath 
	{
	    add 
            {
                lock (this) { d += value; }
            }
            remove 
            {
                lock (this) { d -= value; }    
            }
	}

	public PathFinderControl()
	{
		start_Node = new ComboBox();
		start_Node.Location = new System.Drawing.Point(5, 5);
		start_Node.Text = "Start";

		end_Node = new ComboBox();
		end_Node.Location = new System.Drawing.Point(5, 35);
		end_Node.Text = "Ziel";

		stopovers = new ListBox();
		stopovers.Location = new System.Drawing.Point(5, 65);
		stopovers.Height = 100;
		stopovers.SelectionMode = SelectionMode.MultiSimple;

		// The items are the numbers 0 to 15 in order, so each index equals its node number, and
		// SelectedIndex can be passed on directly as a node.
		for(int i = 0; i < 16; i++)
		{
			start_Node.Items.Add(i);
			end_Node.Items.Add(i);
			stopovers.Items.Add(i);
		}

		Button show = new Button();
		show.Location = new System.Drawing.Point(5,170);
		show.Text = "Get Path";

		msg = new Label();
		msg.Location = new System.Drawing.Point(5,200);
		msg.Size = new System.Drawing.Size(150,60);

		this.Controls.Add(start_Node);
		this.Controls.Add(end_Node);
		this.Controls.Add(stopovers);
		this.Controls.Add(show);
		this.Controls.Add(msg);


		// On click, send query and event up the tree
		show.Click += new System.EventHandler(SendQuery);
	}

	private void SendQuery(object sender, System.EventArgs e)
	{
		// The stopovers are sent in the order SelectedIndices lists them, and the route visits
		// them in that array order.
		int[] selectedStopovers = new int[stopovers.SelectedIndices.Count];
		for(int i = 0; i < selectedStopovers.Length; i++)
		{
			selectedStopovers[i] = stopovers.SelectedIndices[i];
		}

		if(d != null)
		{
			// SelectedIndex is -1 when no item is chosen in that box.
			d(start_Node.SelectedIndex, end_Node.SelectedIndex, selectedStopovers);			
		}
	}

	/// <summary>
	/// For example, points 0, 3, 7 show as "{0, 3, 7}", and null shows as "{}".
	/// </summary>
	public void ReceivePath(int[] points)
	{
		string message = "";
		message += '{';
		if(points != null)
		{
			for(int i = 0; i < points.Length; i++)
			{
				message += points[i].ToString();
				if(i < points.Length - 1) message += ", ";
			}
		}
		message += '}';


		msg.Text = message;
	}

}
