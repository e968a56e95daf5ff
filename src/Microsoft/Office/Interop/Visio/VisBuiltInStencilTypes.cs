/*
 * Names the built-in stencil kinds in an interop enum that TypeIdentifier ties to the library type
 * by scope GUID and full name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Visio
{
    [TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.VisBuiltInStencilTypes")]
    public enum VisBuiltInStencilTypes
    {
        visBuiltInStencilBackgrounds,
        visBuiltInStencilBorders,
        visBuiltInStencilContainers,
        visBuiltInStencilCallouts,
        visBuiltInStencilLegends
    }
}
