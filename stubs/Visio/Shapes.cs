// Stand-in for Visio's Shapes: the shapes of a page, numbered from 1 in the order dropped.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public class Shapes
    {
        private readonly List<Shape> shapes = new List<Shape>();

        public Shape get_ItemFromID16(short id)
        {
            return shapes.First(shape => shape.Index == id);
        }

        internal Shape Add()
        {
            Shape shape = new Shape((short)(shapes.Count + 1));
            shapes.Add(shape);
            return shape;
        }
    }
}
