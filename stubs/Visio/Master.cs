// Stand-in for a Visio master: its name and its place in its file, from 1.
namespace Microsoft.Office.Interop.Visio
{
    public class Master
    {
        internal readonly string name;

        internal Master(string name, short index)
        {
            this.name = name;
            Index = index;
        }

        public short Index { get; }
    }
}
