/// <summary>
/// Edge holds no data and is not used by the program yet.
/// </summary>
public class Edge
{
	public Edge()
	{

	}
	
}
