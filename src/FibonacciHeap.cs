/// <summary>
/// Min-heap over decimal keys where -1 means infinite and sorts after all other keys.
/// </summary>
class FibonacciHeap 
{
   private int nrOfNodes;
   private FibonacciNode min; // minimum element in the heap
   public FibonacciNode root;

   public FibonacciHeap() { }

    // nodes at infinite are being assigned "(-1)" instead of "Infinite"
    // Achieves a sort of "order": [(-1) -A- => B] (-1) < A < B
    // (-1) is element of: [(-1) -A- => B];
    // (-1) not element of [A -B- => (-1)]
    public int Compare(FibonacciNode a, FibonacciNode b)
    {
        if(a.key == -1 && b.key != -1)
        {
            return 1;
        }
        else if(a.key != -1 && b.key == -1)
        {
            return -1;
        }
        else
        {
            return a.key == b.key ? 0 : (a.key < b.key ? -1 : 1);
        }
    }

    /// <summary>
    /// Builds a throwaway node so a key not yet stored in the heap can be compared under the same
    /// -1 rule.
    /// </summary>
    public int CompareData(decimal key, object data ,FibonacciNode b)
    {
        FibonacciNode a = new FibonacciNode();

        a.key = key;
        a.data = data;
        
        return Compare(a, b);
    }

    /// <summary>
    /// New nodes only join the root list; trees are merged later by Consolidate.
    /// </summary>
    public FibonacciNode Insert(decimal key, int id, object data)
    {
        FibonacciNode node = new FibonacciNode(key, id, data);

        InsertRoot(node);
        
        // A -1 minimum is replaced by any new node, and a real key replaces a larger real minimum.
        if (min == null || min.key == (-1) || (node.key != -1 && node.key < min.key))
        {
            min = node;
        }

        nrOfNodes++;
        
        return node;
    }

    public object MinData()
    {
        return min != null ? min.data : null;
    }

    public decimal MinKey()
    {
        // An empty heap reports 0, which cannot be told apart from a real key of 0.
        return min != null ? min.key : 0;
    }

   /*
    * ExtractMinData: Removes the node with the minimum key in the heap.
    * Returns the data stored in this node or NULL if the heap is empty
    */
    public object ExtractMinData()
    {
        object data = null;

        if (min != null)
        {
            FibonacciNode node = ExtractMinNode();
            data = node.data;
        }

        return data;
    }

   /*
    * ReplaceKeyData: Changes the user-data of the node and the given key.
    * It is also possible to set both user data and key to the same new values.
    * The actual user data stored in the node is returned or NULL is returned if the user tried
    * to increase the key.
    */
    public object ReplaceKeyData(FibonacciNode node, decimal key, object data)
    {
        // Raising a key, including to -1 from a real value, is refused and leaves the node as it
        // was.
        if (CompareData(key, data, node) > 0) 
            return (null);

        object oldData = node.data;
        decimal oldkey = node.key;
        node.data = data;
        node.key = key;

        FibonacciNode parent = node.parent;

        if (oldkey == key)
        {
            return (oldData);
        }
        else if (( parent != null ) && ( Compare(node, parent) <= 0 ))
        {
            Cut(node, parent);
            CascadingCut(parent);
        }

        // Compare with a null min would throw, so this needs a non-empty heap.
        if (Compare(node, min) <= 0) 
            min = node;

        return (oldData);
    }

    public object ReplaceData(FibonacciNode node, object data)
    {
        return (ReplaceKeyData(node, node.key, data));
    }

    public decimal ReplaceKey(FibonacciNode node, decimal key)
    {
        decimal oldKey = node.key;
        ReplaceKeyData(node, key, node.data);
        return oldKey;
    }

   /*
    * DeleteNode: Deletes a node from the heap given the reference to the node.
    * The node is first moved to the top of the heap (by cutting it from
    * its parent, if necessary and setting the key to -2, which is user's
    * responsibility to keep that low) and is then removed.
    * The node's data is returned.
    */

    public object DeleteNode(FibonacciNode node)
    {
        object data = node.data;
        // -2 is meant to sort ahead of every real key, but Compare orders by value, so any stored
        // key below -2 would be extracted in its place.
        ReplaceKey(node, -2);
        ExtractMinData();

        return data;
    }

    public bool Empty()
    {
        return (nrOfNodes == 0);
    }

    /* 
    * ExtractMin: Removes the node with the minimum key in the heap.
    * Returns the node containing the minimum key.
    */
    public FibonacciNode ExtractMinNode()
    {
        // Calling this on an empty heap throws, since min is null; check Empty first.
        FibonacciNode y = min;

        /* Move all the child nodes of the minimum node to the root,
         * adding them to the root list.
         */
        {
            FibonacciNode x = y.child;
            FibonacciNode next;
            FibonacciNode firstChild = null;

            // Child lists are circular, so the loop stops when it comes back to the first child.
            while (x != firstChild && x != null)
            {
                if (firstChild == null)
                    firstChild = x;
        
                next = x.right;                // Save the next child, because InsertRoot messes 
                // with the right pointer.
                x.parent = null;
                InsertRoot(x);
                x = next;
            }
        }

        RemoveRoot(y);
        nrOfNodes--;

        if (nrOfNodes == 0)
        {
            min = null;
        }
        else
        {
            // This min is only a placeholder; Consolidate rescans the roots and sets the real
            // minimum.
            min = y.right; // Just take the right node. It will be consolidated later!
            Consolidate();
        }

        return y;
    }

    /* InsertRoot: inserts a node into the root list of the heap.
     * Because a Fibonacci heap is represented as a doubly linked list
     * it is possible to simply cut the node from a child list and
     * insert it into the root list.
     */
    private void InsertRoot(FibonacciNode node)
    {
        if (root == null)
        {
            root = node;
            node.left = node;
            node.right = node;
        }
        else
        {
            InsertAfter(root, node);
        }
    }

    /* RemoveRoot: removes a node from the root list of the heap.
     * The rest of the nodes stay in the root list.
     */
    private void RemoveRoot(FibonacciNode node)
    {
        if (node.left == node)
        {
            root = null;
        }
        else
        {
            root = Remove(node);
        }
    }

    /* Consolidate: consolidates the trees in the heap by joining together
     * trees of equal degree until there are no more trees of equal degree
     * in the root list.
     */
    private void Consolidate()
    {
        int i, d;
        int max_degree;

        // Degrees are assumed to stay under 33; a higher degree would overrun this table.
        FibonacciNode[] deg_nodes = new FibonacciNode[33];
        FibonacciNode w = new FibonacciNode();
        FibonacciNode x = new FibonacciNode();
        FibonacciNode y = new FibonacciNode();
        max_degree = 33;
    
        for (i = 0; i < max_degree; i++)
        {
            deg_nodes[i] = null;
        }

        while ((w = root) != null)
        {
            x = w;

            RemoveRoot(w);

            d = x.degree;
            while (deg_nodes[d] != null)
            {
                y = deg_nodes[d];

                // x is kept as the smaller key so it becomes the parent in Link.
                if (Compare(x, y) > 0)
                {
                    FibonacciNode tmp = x;
                    x = y;
                    y = tmp;
                }

                Link(y, x);

                deg_nodes[d] = null;
                d++;
            }
            deg_nodes[d] = x;
        }

        // The root list was emptied above, so it is rebuilt here and min found again.
        min = null;

        /* Reconstruct the root list from the degree table */
        for (i = 0; i < max_degree; i++)
        {
            if (deg_nodes[i] != null)
            {
                InsertRoot(deg_nodes[i]);

                if (min == null || Compare(deg_nodes[i], min) < 0)
                {
                    min = deg_nodes[i];
                }
            }
        }
    }

    private void Link(FibonacciNode node, FibonacciNode parent)
    {
        if (parent.child == null)
            parent.child = node;
        else
            InsertBefore(parent.child, node);
        // Link expects node to be out of every list already, as Consolidate has removed it from
        // the roots.
        node.parent = parent;
        parent.degree++;
        node.mark = 0;
    }

    private void Cut(FibonacciNode node, FibonacciNode parent)
    {
        Remove(node);

        parent.degree--;

        InsertRoot(node);

        // Remove has already cleared parent; setting it again keeps the node a root even if Remove
        // changes.
        node.parent = null;

        node.mark = 0;
    }

    private void CascadingCut(FibonacciNode y)
    {
        FibonacciNode parent;
        while ((parent = y.parent) != null)
        {
            // A node's first lost child only marks it; a second loss cuts it too and moves up the
            // tree.
            if (y.mark == 0)
            {
                y.mark = 1;
                break;
            }
            else
            {
                Cut(y, parent);
                y = parent;
            }
        }
    }

    private void InsertAfter(FibonacciNode a, FibonacciNode b)
    {
        // A single-node ring needs both links set to the new node to form a ring of two.
        if (a == a.right)
        {
            a.right = b;
            a.left = b;
            b.right = a;
            b.left = a;
        }
        else
        {
            b.right = a.right;
            a.right.left = b;
            a.right = b;
            b.left = a;
        }
    }

    public FibonacciNode Remove(FibonacciNode node)
    {
        FibonacciNode next;

        // Returns a neighbour still in the list, or null if the node was alone, so callers can
        // move root or child onto it.
        if (node == node.left) 
            next = null;
        else 
            next = node.left;

        if (node.parent != null && node.parent.child == node)
        {
            node.parent.child = next;
        }

        node.right.left = node.left;
        node.left.right = node.right;
        node.parent = null;
        node.left = node;
        node.right = node; // Make it an orphan

        return next;
    }

    private void InsertBefore(FibonacciNode a, FibonacciNode b)
    {
        InsertAfter(a.left, b);
    }
}
