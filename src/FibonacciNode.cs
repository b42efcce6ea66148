/// <summary>
/// Holds one Fibonacci heap entry. Left and right link it into a circular sibling list, and parent
/// and child link it into the tree; every constructor starts it as a one-node ring pointing at
/// itself. Dijkstra reads id as the matrix index and follows predessor back to the start.
/// </summary>
class FibonacciNode 
{
   public FibonacciNode parent;

   public FibonacciNode child;

   public FibonacciNode left;

   public FibonacciNode right;
    
    public FibonacciNode predessor;

   public decimal key;

    public int id;

   public object data;

   public int degree; // number of children 

   public int mark = 0; // true if parent has already lost a child

   public FibonacciNode()
   {
      left = right = this;
      key = 0;
      id = 0;

      data = null;
   }

   public FibonacciNode(decimal key, object data)
   {
      left = right = this;
      this.key = key;
      this.id = 0;
      this.data = data;
   }

   public FibonacciNode(decimal key, int id, object data)
   {
      left = right = this;
      this.key = key;
      this.id = id;
      this.data = data;
   }
}
