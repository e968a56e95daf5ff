// Stand-in for Visio's Application, which cannot run here: it holds the open documents and the
// page and window of the drawing that Documents.AddEx made last.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Visio
{
    public class Application
    {
        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }

        public Page ActivePage { get; internal set; }

        public Window ActiveWindow { get; internal set; }

        /// <summary>
        /// Dropping the connector tool drops a dynamic connector.
        /// </summary>
        public Master ConnectorToolDataObject => new Master("Dynamic Connector");

        /// <summary>
        /// The stand-in's own stencil file for the type, beside the program: visBuiltInStencilContainers
        /// gives Containers.vss.
        /// </summary>
        public string GetBuiltInStencilFile(VisBuiltInStencilTypes stencilType, VisMeasurementSystem units)
        {
            return InContentFolder(stencilType.ToString().Substring("visBuiltInStencil".Length) + ".vss");
        }

        /// <summary>
        /// A relative file name is looked up beside the program, as Visio looks in its content folder.
        /// </summary>
        internal static string InContentFolder(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }
    }
}
