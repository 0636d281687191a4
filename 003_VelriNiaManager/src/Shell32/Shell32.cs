/*
 * Managed views of Windows shell COM interfaces. A Folder hands out its contents as a FolderItems
 * collection, and each FolderItem exposes a name, a path and whether it is itself a folder. The
 * methods have no managed bodies: every call is dispatched to the COM object through the DispId on
 * each member. TypeIdentifier with a fixed Guid marks each interface for type equivalence, so the
 * runtime matches it by Guid to other declarations of the same interface.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport]
    [Guid("744129E0-CBE5-11CE-8350-444553540000")]
    [TypeIdentifier]
    public interface FolderItems : IEnumerable
    {
        /// <summary>
        /// Item takes an optional index that is marshalled as a COM VARIANT, because object is
        /// paired with UnmanagedType.Struct.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderItem Item([In][MarshalAs(UnmanagedType.Struct)][Optional] object index);
        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the returned
        /// COM enumerator so that foreach can walk the items.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Title")]
    [Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    public interface Folder
    {
        /// <summary>
        /// DispId 0 matches DefaultMember, which makes Title the folder's COM default property.
        /// </summary>
        [DispId(0)]
        string Title
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FolderItems Items();
    }

    [DefaultMember("Name")]
    [Guid("FAC32C80-CBE4-11CE-8350-444553540000")]
    [TypeIdentifier]
    [ComImport]
    public interface FolderItem
    {
        [DispId(0)]
        string Name
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        string Path
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743816)]
        bool IsFolder
        {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
