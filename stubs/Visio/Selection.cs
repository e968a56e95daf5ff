// Stand-in for a Visio selection: the shapes selected in a window.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
    public class Selection
    {
        internal readonly List<Shape> shapes = new List<Shape>();
    }
}
