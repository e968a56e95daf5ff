using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using System.Drawing;

namespace SimpleVisio.Model
{
    /// <summary>
    /// shape is set only for enabled containers; index ends up as the container shape's index, or
    /// the last component's index when disabled.
    /// </summary>
    public class Container
    {
        public int id { get; set; }
        public dynamic index { get; set; }
        public string name { get; set; }
        public List<Component> components { get; set; }
        public List<Connector> connectors { get; set; }
        public bool enabled { get; set; }
        public Microsoft.Office.Interop.Visio.Shape shape { get; set; }
        public Point myPoint { get; set; }
        public Microsoft.Office.Interop.Visio.Master myMaster { get; set; }
    }
}
