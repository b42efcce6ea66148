#pragma warning disable 

using System.Collections;

public class Dijkstra
{
    private Dijkstra(){}

    /// <summary>
    /// With stopovers a, b the route is start→a, a→b, b→dest, joined at the shared points.
    /// </summary>
    public static int[] CreateRoute(decimal[,] m, int start, int dest, int[] stopovers)
    {
        if(stopovers == null || stopovers.Length == 0)
        {
            return CreateRoute(m, start, dest);
        }

        // stopovers exist, so create the subroutes

        int[][] routes = new int[stopovers.Length + 1][];
        routes[0] = CreateRoute(m, start, stopovers[0]);
        for(int i = 1; i < stopovers.Length; i++)
        {
            routes[i] = CreateRoute(m, stopovers[i-1], stopovers[i]);
        }
        routes[stopovers.Length] = CreateRoute(m, stopovers[stopovers.Length-1], dest);

        // Have we some failed subroutes?
        for(int i = 0; i < routes.Length; i++)
        {
            // If any leg is unreachable the whole route is null.
            if(routes[i] == null) return null;
        }

        int complete = 0;
        for(int i = 0; i < routes.Length; i++)
        {
            complete += routes[i].Length;
        }
        // Each leg ends where the next begins, so one point per stopover is counted twice; legs of
        // 3, 2 and 4 points with two stopovers give 9-2=7.
        complete -= stopovers.Length;

        // allocate the complete route
        int[] toReturn = new int[complete];

        int k = 0;
        for(int i = 0; i < routes.Length; i++)
        {
            // The last point of each leg is dropped, and dest is written once at the end.
            for(int j = 0; j < routes[i].Length - 1; j++)
            {
                toReturn[k++] = routes[i][j];
            }
        }
        
        toReturn[k] = dest;

        return toReturn;

    }

    /// <summary>
    /// Returns start followed by each point up to dest, or null if dest cannot be reached or equals
    /// start.
    /// </summary>
    public static int[] CreateRoute(decimal[,] m, int start, int dest)
    {
        FibonacciNode[] q = new FibonacciNode[m.GetLength(0)];
        FibonacciHeap heap = new FibonacciHeap();

        for(int i = 0; i < m.GetLength(0); i++)
        {
            // -1 stands for infinite distance; the heap orders -1 after every real key.
            int initVal = i == start ? 0 : -1;

            q[i] = heap.Insert(initVal, i, null);
        }

        FibonacciNode act = null;
        while(!heap.Empty())
        {
            act = heap.ExtractMinNode();

            // If act's key is smaller than 0, then there is no way to it (startnode included)
            if(act.key < 0) return null;

            // break, if we have arrived
            if(act.id == dest) break;

            for(int i = 0; i < m.GetLength(0); i++)
            {
                // If an edge exists
                if(m[act.id, i] > 0)
                {
                    // If the node wasn't visited yet, or if the length is smaller than the earlier one
                    if(q[i].key == -1 || q[i].key > act.key + m[act.id, i])
                    {
                        // We have to replace the key
                        decimal newKey = act.key + m[act.id, i];
                        // Note: This work, because the object containing the data and the FibonacciNode-object
                        // are identical! Be aware to rewrite FibonacciNode-references for every object in
                        // the case you want to modify data only!
                        heap.ReplaceKey(q[i], newKey);

                        q[i].predessor = act;
                    }
                }
            }

        }

        // Create a list and add all nodes from finish to start
        ArrayList totalPath = new ArrayList();

        if(act == null) return null;
        
        // The walk stops at start or at a node with no predecessor.
        for(; act.predessor != null && act.id != start; act = act.predessor)
        {
            totalPath.Add(act);
        }

        // If there were no possibilities to get from start to dest?
        if(totalPath.Count == 0) return null;

        // store an array holding the start and all nodes of the path.
        int[] toReturn = new int[totalPath.Count+1];
        
        toReturn[0] = start;
        for(int i = 1, k = totalPath.Count-1; i <= totalPath.Count; i++, k--)
        {
            toReturn[i] = ((FibonacciNode)totalPath[k]).id;
        }

        return toReturn;
    }
}
