// Stand-in for Visio's VisOpenSaveArgs, with Visio's values.
namespace Microsoft.Office.Interop.Visio
{
    public enum VisOpenSaveArgs
    {
        visOpenRO = 2,
        visOpenDocked = 4,
        visOpenHidden = 64
    }
}
