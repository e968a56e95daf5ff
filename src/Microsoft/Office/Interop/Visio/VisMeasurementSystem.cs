/*
 * Embeddable interop enum of measurement-system choices, carrying its own COM GUID.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Visio
{
    [TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.VisMeasurementSystem")]
    [Guid("000D0C3E-0000-0000-C000-000000000046")]
    public enum VisMeasurementSystem
    {
        /// <summary>
        /// Implicitly 0, the value AddEx uses by default; member order fixes the numbers sent to
        /// COM.
        /// </summary>
        visMSDefault,
        visMSMetric,
        visMSUS
    }
}
