/*
 * Holds a matrix as a list of double rows and deep-copies it: the public Clone defers to the
 * explicit ICloneable.Clone, which clones each row array so the copy shares no row storage with
 * the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenraBex
{
    public class ColorCompensationMatrix : List<double[]>, ICloneable
    {
        public ColorCompensationMatrix(int elements)
            : base (elements)
        {            
        }

        public object Clone()
        {
            return ((ICloneable)this).Clone();
        }

        object ICloneable.Clone()
        {
            ColorCompensationMatrix t1NewMtx = new ColorCompensationMatrix(this.Count);
            for (int i = 0; i < this.Count; i++)
            {
                t1NewMtx.Add((double[])this[i].Clone());
            }
            return t1NewMtx;
        }

    }
}
