// Stand-in for Visio's Masters: the master names of one stand-in stencil or template file.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Visio
{
    public class Masters
    {
        private readonly string[] names;

        internal Masters(string file)
        {
            names = File.ReadAllLines(file);
        }

        /// <summary>
        /// Throws when the file holds no master of that name, as Visio does.
        /// </summary>
        public Master this[string name]
        {
            get
            {
                if (Array.IndexOf(names, name) < 0)
                    throw new ArgumentException("No master named " + name);
                return new Master(name);
            }
        }
    }
}
