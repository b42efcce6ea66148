/// <summary>
/// Node is not used by the program yet; a weight of -1 marks it as unweighted.
/// </summary>
public class Node
{
    public string       name;
    public bool         visited;
    public int          weight;

    public Node()
    {
        visited = false;
        weight = -1;
    }
}
