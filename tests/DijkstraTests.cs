using Xunit;

public class DijkstraTests
{
	// A 16-node matrix with no edges but the given (from, to, weight) triples.
	private static decimal[,] Graph(params int[] edges)
	{
		decimal[,] m = new decimal[16, 16];
		for(int i = 0; i < 16; i++)
			for(int j = 0; j < 16; j++)
				m[i, j] = -1;
		for(int k = 0; k < edges.Length; k += 3)
			m[edges[k], edges[k+1]] = edges[k+2];
		return m;
	}

	[Fact]
	public void NoRouteGivesNull()
	{
		decimal[,] m = Graph(0, 1, 1, 1, 2, 1);

		// Edges are one-way: 2 cannot reach 0.
		Assert.Null(Dijkstra.CreateRoute(m, 2, 0));
		Assert.Null(Dijkstra.CreateRoute(m, 1, 1));
		// The legs 0→1 and 3→2 exist, but 1→3 does not.
		Assert.Null(Dijkstra.CreateRoute(Graph(0, 1, 1, 3, 2, 1), 0, 2, new int[] { 1, 3 }));
	}

	[Fact]
	public void StopoverLegsAreJoinedAtTheirSharedPoints()
	{
		decimal[,] m = Graph(0, 1, 1, 1, 2, 1, 2, 3, 1, 3, 4, 1, 4, 5, 1, 0, 5, 1);

		// Legs {0, 1, 2}, {2, 3} and {3, 4, 5}, past the direct edge 0→5.
		Assert.Equal(new int[] { 0, 1, 2, 3, 4, 5 }, Dijkstra.CreateRoute(m, 0, 5, new int[] { 2, 3 }));
	}
}
