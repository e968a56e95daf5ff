// Stand-in for a Visio cell of a shape; gluing prints the connector end and the shape it is glued to.
using System;

namespace Microsoft.Office.Interop.Visio
{
    public class Cell
    {
        private readonly Shape shape;
        private readonly string name;

        internal Cell(Shape shape, string name)
        {
            this.shape = shape;
            this.name = name;
        }

        public void GlueTo(Cell other)
        {
            Console.WriteLine("Shape {0} {1} glued to shape {2}", shape.Index, name, other.shape.Index);
        }
    }
}
