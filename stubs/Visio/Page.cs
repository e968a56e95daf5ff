// Stand-in for a Visio page: drops shapes and prints a line for each one.
using System;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public class Page
    {
        public Shapes Shapes { get; } = new Shapes();

        /// <summary>
        /// Drops each master at its x/y pair and gives back the new shapes' IDs in the same order.
        /// </summary>
        public void DropManyU(object[] masters, double[] xys, out Array shapeIDs)
        {
            short[] ids = new short[masters.Length];
            for (int i = 0; i < masters.Length; i++)
                ids[i] = Drop(masters[i], xys[2 * i], xys[2 * i + 1]).Index;
            shapeIDs = ids;
        }

        public Shape Drop(object master, double x, double y)
        {
            Shape shape = Shapes.Add();
            Console.WriteLine("Shape {0} dropped: {1} at ({2}, {3})", shape.Index, ((Master)master).name, x, y);
            return shape;
        }

        /// <summary>
        /// Drops a container shape that holds the shapes of the selection.
        /// </summary>
        public Shape DropContainer(Master master, Selection selection)
        {
            Shape shape = Shapes.Add();
            Console.WriteLine("Shape {0} container: {1} holding {2}", shape.Index, master.name, string.Join(", ", selection.shapes.Select(held => held.Index)));
            return shape;
        }
    }
}
