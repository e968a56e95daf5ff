// Stand-in for a Visio master: only its name.
namespace Microsoft.Office.Interop.Visio
{
    public class Master
    {
        internal readonly string name;

        internal Master(string name)
        {
            this.name = name;
        }
    }
}
