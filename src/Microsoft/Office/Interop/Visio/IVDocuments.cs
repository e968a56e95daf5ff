/*
 * Declares an enumerable COM document-collection interface for opening or creating a Document;
 * calls go to the underlying COM object, matched by GUID through TypeIdentifier.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Visio
{
    [DefaultMember("Item")]
    [TypeIdentifier]
    [ComImport]
    [Guid("000D0706-0000-0000-C000-000000000046")]
    public interface IVDocuments : IEnumerable
    {
        /// <summary>
        /// FileName is sent as a BSTR and Flags as a 16-bit value.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document OpenEx([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] short Flags);

        /// <summary>
        /// Omitted arguments become visMSDefault, 0 and 0, constants that are compiled into each
        /// caller.
        /// </summary>
        [DispId(0x6002000E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document AddEx([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] VisMeasurementSystem MeasurementSystem = VisMeasurementSystem.visMSDefault, [In] int Flags = 0, [In] int LangID = 0);
    }
}
