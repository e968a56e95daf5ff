/*
 * Holds one shape's data from the input XML; after drawing, shape holds the dropped Visio shape
 * and id keys it for connector lookup.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using System.Drawing;

namespace SimpleVisio.Model
{
    public class Component
    {
        public int id { get; set; }
        public dynamic index { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public List<Connector> connectors { get; set; }
        public Microsoft.Office.Interop.Visio.Shape shape { get; set; }
        public Point myPoint { get; set; }
    }
}
