/// <summary>
/// Every pair of nodes has a slot; -1 means no edge between them.
/// </summary>
public class Matrix 
{
	public decimal[][] 	paths;
	public int 		node;
	public int		edge;

	/**	Size is the number of nodes 
		Every node is connected with every node, so that the matrix x * x is defined */
	public Matrix(int size)
	{
		paths = new decimal[size][];
		for(int i = 0; i < size; i++)
		{
			paths[i] = new decimal[size];
		}

		for(int i = 0; i < size; i++)
		{
			// For every node
			for(int j = 0; j < size; j++)
			{
				paths[i][j] = -1;
			}
		}
	}
}
