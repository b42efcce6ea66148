/*
 * Tests a Fibonacci min-heap through its public calls: keys are inserted, then replaced or
 * deleted, and the heap is drained by repeated minimum extraction so the key order can be
 * compared. A key of -1 comes out after every other key.
 */
using System.Collections.Generic;
using Xunit;

public class FibonacciHeapTests
{
	/// <summary>
	/// Drain empties the heap, so each test can check it only once.
	/// </summary>
	private static decimal[] Drain(FibonacciHeap heap)
	{
		List<decimal> keys = new List<decimal>();
		while(!heap.Empty())
			keys.Add(heap.ExtractMinNode().key);
		return keys.ToArray();
	}

	// Keys 100, 101, ... with ids 0, 1, ...
	private static FibonacciNode[] Fill(FibonacciHeap heap, int count)
	{
		FibonacciNode[] nodes = new FibonacciNode[count];
		for(int i = 0; i < count; i++)
			nodes[i] = heap.Insert(100 + i, i, null);
		return nodes;
	}

	[Fact]
	public void InfiniteKeysComeOutAfterEveryRealKey()
	{
		FibonacciHeap heap = new FibonacciHeap();
		foreach(decimal key in new decimal[] { -1, 5, -1, 0, 2 })
			heap.Insert(key, 0, null);

		Assert.Equal(new decimal[] { 0, 2, 5, -1, -1 }, Drain(heap));
	}

	[Fact]
	public void ReplaceKeyRefusesToRaiseAKey()
	{
		FibonacciHeap heap = new FibonacciHeap();
		FibonacciNode[] nodes = Fill(heap, 2);

		heap.ReplaceKey(nodes[0], 102);
		heap.ReplaceKey(nodes[0], -1);

		// Both raises were ignored, so node 0 keeps 100.
		Assert.Equal(new decimal[] { 100, 101 }, Drain(heap));
	}

	[Fact]
	public void DecreasedKeysComeOutInOrderAfterExtractions()
	{
		FibonacciHeap heap = new FibonacciHeap();
		FibonacciNode[] nodes = Fill(heap, 16);
		heap.ExtractMinNode();

		// Consolidate has built the tree 1{2, 3{4}, 5{6, 7{8}}}: going down from 15 cuts 8 from 7,
		// 7 and 6 from 5, and then 5, which has lost two children, from 1.
		for(int i = 15; i > 1; i--)
			heap.ReplaceKey(nodes[i], i);

		// Key 100 is gone, nodes 2 to 15 now carry keys 2 to 15, and node 1 keeps 101, so it comes
		// out last.
		Assert.Equal(new decimal[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 101 }, Drain(heap));
	}

	[Fact]
	public void DeleteNodeRemovesThatNodeAndNoOther()
	{
		FibonacciHeap heap = new FibonacciHeap();
		FibonacciNode[] nodes = Fill(heap, 8);
		// This extraction consolidates the roots, so node 5 (key 105) sits inside a tree when it
		// is deleted.
		heap.ExtractMinNode();

		heap.DeleteNode(nodes[5]);

		Assert.Equal(new decimal[] { 101, 102, 103, 104, 106, 107 }, Drain(heap));
	}
}
