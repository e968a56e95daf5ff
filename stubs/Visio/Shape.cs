// Stand-in for a Visio shape: its ID and Index are its number on the page; setting its text prints it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public class Shape
    {
        internal Shape(short index)
        {
            Index = index;
            Cells = new[] { "PinX", "BeginX", "EndX" }.ToDictionary(name => name, name => new Cell(this, name));
        }

        public short Index { get; }

        public Dictionary<string, Cell> Cells { get; }

        public string Text
        {
            set { Console.WriteLine("Shape {0} text: {1}", Index, value); }
        }
    }
}
