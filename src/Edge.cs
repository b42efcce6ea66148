/// <summary>
/// Edge holds no data and is not used by the shown code.
/// </summary>
public class Edge
{
	public Edge()
	{

	}
	
}
