/*
 * Identified item whose Weight setter stores the value and then raises WeightChanged with it every
 * time, even when the value is unchanged. Clone copies only the id, so the copy has weight -1, no
 * name or parent and no handlers.
 */
using System;
using System.Windows.Forms;

public delegate void WeightChangedHandler(int weight);

public class TrackItem : ICloneable
{
    public string		name;
    public int			id;
    private int         weight;
    public TrackItem    parent;

    // Event raised whenever weight is set 
    private WeightChangedHandler c;
    public event WeightChangedHandler WeightChanged 
    {
        add 
        {
            lock (this) { c += value; }
        }
        remove 
        {
            lock (this) { c -= value; }    
        }
    }

    public int Weight 
    {
        set
        {
            weight = value;
            if (c != null)
            {
                c(weight);
            }
        }
        get
        {
            return weight;
        }
    }

    public TrackItem(int id)
    {
        this.id = id;
        weight  = -1;
    }

    public object Clone()
    {
        return new TrackItem(id);
    }
}
